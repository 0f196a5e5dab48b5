<%@ Page Title="Dashboard" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="dashboard.aspx.cs" Inherits="Garnodex.dashboard" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Dashboard</h2>
</asp:Content>
