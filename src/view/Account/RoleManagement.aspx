<%@ Page Title="Role Management" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="RoleManagement.aspx.cs" Inherits="Garnodex.View.Account.RoleManagement" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Role Management</h2>
    <span id="lbl_success" runat="server" class="text-success" visible="false"></span>
    <p>
        <label>User Type</label>
        <asp:DropDownList ID="Category" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Category_SelectedIndexChanged" />
        <label>User</label>
        <asp:DropDownList ID="existuser" runat="server" AutoPostBack="true" OnSelectedIndexChanged="existuser_SelectedIndexChanged" />
    </p>
    <p>
        <label>Page</label>
        <asp:DropDownList ID="role" runat="server" />
        <asp:Button ID="add" runat="server" Text="Assign" OnClick="add_Click" />
    </p>
    <asp:GridView ID="rolegrid" runat="server" AutoGenerateColumns="false" OnRowCommand="rolegrid_RowCommand" OnRowDataBound="rolegrid_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Page" HeaderText="Page" />
            <asp:BoundField DataField="Section" HeaderText="Section" />
            <asp:BoundField DataField="Status" HeaderText="Status" />
            <asp:TemplateField HeaderText="Action">
                <ItemTemplate>
                    <asp:Button ID="btnActive" runat="server" Text="Activate" CommandName="Active" CommandArgument='<%# Eval("RoleMember_Id") %>' />
                    <asp:Button ID="btnDeactive" runat="server" Text="Deactivate" CommandName="Deactive" CommandArgument='<%# Eval("RoleMember_Id") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
