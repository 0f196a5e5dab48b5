<%@ Page Title="Ledger Report" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="ledger.aspx.cs" Inherits="Garnodex.view.reporting.ledger" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Ledger Report</h2>
</asp:Content>
