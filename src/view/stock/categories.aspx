<%@ Page Title="Categories" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="categories.aspx.cs" Inherits="Garnodex.view.stock.categories" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Categories</h2>
    <p>
        <label>Category Name</label>
        <asp:TextBox ID="quantity" runat="server" />
        <asp:Button ID="add" runat="server" Text="Add" OnClick="add_Click" />
    </p>
    <p>
        <label>Categories</label>
        <asp:DropDownList ID="category" runat="server" />
    </p>
    <asp:GridView ID="category_grid" runat="server" AutoGenerateColumns="false" Visible="false"
        OnRowDataBound="category_grid_RowDataBound" OnRowCommand="category_grid_RowCommand">
        <Columns>
            <asp:BoundField DataField="PC_Id" HeaderText="Id" />
            <asp:BoundField DataField="Name" HeaderText="Name" />
        </Columns>
    </asp:GridView>
</asp:Content>
