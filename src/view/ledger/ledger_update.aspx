<%@ Page Title="Ledger Update" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="ledger_update.aspx.cs" Inherits="Garnodex.view.ledger.ledgerupdate" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Ledger Update</h2>
    <span id="lbl_success" runat="server" class="text-success" visible="false"></span>
    <span id="lbl_error" runat="server" class="text-danger" visible="false"></span>
    <p>
        <label>User Type</label>
        <asp:DropDownList ID="account_type" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="account_type_SelectedIndexChanged" />
        <label>Account</label>
        <asp:DropDownList ID="existedUser" runat="server" OnSelectedIndexChanged="existedUser_SelectedIndexChanged" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="existedUser" ErrorMessage="Select Account" Display="Dynamic" />
    </p>
    <p>
        <label>Gold In</label>
        <asp:TextBox ID="gold_in" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="gold_in" ErrorMessage="Enter Gold In" Display="Dynamic" />
    </p>
    <p>
        <label>Gold Out</label>
        <asp:TextBox ID="gold_out" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="gold_out" ErrorMessage="Enter Gold Out" Display="Dynamic" />
    </p>
    <p>
        <label>Cash In</label>
        <asp:TextBox ID="cash_in" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="cash_in" ErrorMessage="Enter Cash In" Display="Dynamic" />
    </p>
    <p>
        <label>Cash Out</label>
        <asp:TextBox ID="cash_out" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="cash_out" ErrorMessage="Enter Cash Out" Display="Dynamic" />
    </p>
    <p>
        <label>Transaction Detail</label>
        <asp:TextBox ID="transaction_detail" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="transaction_detail" ErrorMessage="Enter Transaction Detail" Display="Dynamic" />
    </p>
    <asp:Button ID="save" runat="server" Text="Save" OnClick="save_Click" />
</asp:Content>
