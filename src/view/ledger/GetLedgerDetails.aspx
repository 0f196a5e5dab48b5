<%@ Page Title="Ledger Details" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="GetLedgerDetails.aspx.cs" Inherits="Garnodex.View.Ledger.GetLedgerDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Ledger Details</h2>
    <span id="lbl_success" runat="server" class="text-success" visible="false"></span>
    <p>
        <label>User Type</label>
        <asp:DropDownList ID="account_type" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="account_type_SelectedIndexChanged" />
        <label>Account</label>
        <asp:DropDownList ID="existedUser" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="existedUser_SelectedIndexChanged" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="existedUser" InitialValue="0" ErrorMessage="Select Account" Display="Dynamic" />
    </p>
    <asp:GridView ID="ledgerDetailgrid" runat="server" AutoGenerateColumns="false" OnRowDataBound="ledgerDetailgrid_RowDataBound" OnRowCommand="ledgerDetailgrid_RowCommand">
        <Columns>
            <asp:BoundField DataField="Date" HeaderText="Date" />
            <asp:BoundField DataField="Description" HeaderText="Description" />
            <asp:BoundField DataField="Cash_In" HeaderText="Cash In" />
            <asp:BoundField DataField="Cash_Out" HeaderText="Cash Out" />
            <asp:BoundField DataField="Gold_In" HeaderText="Gold In" />
            <asp:BoundField DataField="Gold_Out" HeaderText="Gold Out" />
        </Columns>
    </asp:GridView>
</asp:Content>
