<%@ Page Title="Sale Transactions" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="transactions.aspx.cs" Inherits="Garnodex.view.sales.transactions" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Sale Transactions</h2>
</asp:Content>
