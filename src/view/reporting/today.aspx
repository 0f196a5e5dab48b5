<%@ Page Title="Today's Report" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="today.aspx.cs" Inherits="Garnodex.view.reporting.today" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Today's Report</h2>
</asp:Content>
