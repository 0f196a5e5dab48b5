<%@ Page Title="Allow Jewellers" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="Allow_Jewellers.aspx.cs" Inherits="Garnodex.View.Account.Allow_Jewellers" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Allow Jewellers</h2>
    <span id="lbl_success" runat="server" class="text-success" visible="false"></span>
    <p>
        <label>Sales Person</label>
        <asp:DropDownList ID="ddlSaleman" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSaleman_SelectedIndexChanged" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlSaleman" ErrorMessage="Select Sales Person" Display="Dynamic" />
    </p>
    <p>
        <label>Jeweller</label>
        <asp:DropDownList ID="ddlJeweller" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlJeweller" ErrorMessage="Select Jeweller" Display="Dynamic" />
        <asp:Button ID="add" runat="server" Text="Assign" OnClick="add_Click" />
    </p>
    <asp:GridView ID="rolegrid" runat="server" AutoGenerateColumns="false" OnRowCommand="rolegrid_RowCommand" OnRowDataBound="rolegrid_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="Jeweller" />
            <asp:BoundField DataField="Status" HeaderText="Status" />
            <asp:TemplateField HeaderText="Action">
                <ItemTemplate>
                    <asp:Button ID="btnActive" runat="server" Text="Activate" CommandName="Active" CommandArgument='<%# Eval("AllowJeweller_Id") %>' CausesValidation="false" />
                    <asp:Button ID="btnDeactive" runat="server" Text="Deactivate" CommandName="Deactive" CommandArgument='<%# Eval("AllowJeweller_Id") %>' CausesValidation="false" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
