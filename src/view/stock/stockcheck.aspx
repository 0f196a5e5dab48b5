<%@ Page Title="Stock Check" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="stockcheck.aspx.cs" Inherits="Garnodex.view.stock.stockcheck" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Stock Check</h2>
</asp:Content>
