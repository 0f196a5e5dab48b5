<%@ Page Title="Profit and Loss" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="profitloss.aspx.cs" Inherits="Garnodex.view.reporting.profitloss" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Profit and Loss</h2>
</asp:Content>
