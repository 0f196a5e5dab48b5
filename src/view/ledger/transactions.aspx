<%@ Page Title="Ledger Transactions" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="transactions.aspx.cs" Inherits="Garnodex.view.ledger.transactions" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Ledger Transactions</h2>
</asp:Content>
