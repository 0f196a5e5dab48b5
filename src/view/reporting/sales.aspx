<%@ Page Title="Sales Report" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="sales.aspx.cs" Inherits="Garnodex.view.reporting.sales" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Sales Report</h2>
</asp:Content>
