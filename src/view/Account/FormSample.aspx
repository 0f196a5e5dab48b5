<%@ Page Title="Form Sample" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="FormSample.aspx.cs" Inherits="Garnodex.View.Account.FormSample" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Form Sample</h2>
</asp:Content>
