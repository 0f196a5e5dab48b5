<%@ Page Title="Wholesale Return" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="wholesale_return.aspx.cs" Inherits="Garnodex.view.sales.wholesale_return" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Wholesale Return</h2>
</asp:Content>
