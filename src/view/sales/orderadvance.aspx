<%@ Page Title="Order Advance" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="orderadvance.aspx.cs" Inherits="Garnodex.view.sales.orderadvance" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Order Advance</h2>
</asp:Content>
