<%@ Page Title="Stock Details" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="details.aspx.cs" Inherits="Garnodex.view.stock.details" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Stock Details</h2>
</asp:Content>
