<%@ Page Title="Stock Report" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="stock.aspx.cs" Inherits="Garnodex.view.reporting.stock" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Stock Report</h2>
</asp:Content>
