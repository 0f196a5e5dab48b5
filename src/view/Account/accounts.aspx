<%@ Page Title="Accounts" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="accounts.aspx.cs" Inherits="Garnodex.view.accounts" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Accounts</h2>
    <span id="lbl_error" runat="server" class="text-danger" visible="false"></span>
    <span id="lbl_success" runat="server" class="text-success" visible="false"></span>
    <p>
        <label>User Type</label>
        <asp:DropDownList ID="DDL_UserType" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="DDL_UserType_SelectedIndexChanged" />
        <span id="lbl_existingaccount" runat="server">Existing Account</span>
        <asp:DropDownList ID="ddl_existAccount" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddl_existAccount_SelectedIndexChanged" />
    </p>
    <div id="namecol" runat="server">
        <label>Name</label>
        <asp:TextBox ID="txt_Name" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txt_Name" ErrorMessage="Enter Name" Display="Dynamic" />
    </div>
    <div id="mobilecol" runat="server">
        <label>Mobile</label>
        <asp:TextBox ID="txt_Mobile" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txt_Mobile" ErrorMessage="Enter Mobile Number" Display="Dynamic" />
    </div>
    <div id="landlinecol" runat="server">
        <label>Landline</label>
        <asp:TextBox ID="txt_Landline" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txt_Landline" ErrorMessage="Enter Landline Number" Display="Dynamic" />
    </div>
    <div id="shopnamecol" runat="server">
        <label>Shop Name</label>
        <asp:TextBox ID="txt_ShopName" runat="server" />
    </div>
    <div id="citycol" runat="server">
        <label>City</label>
        <asp:DropDownList ID="DDL_City" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="DDL_City" InitialValue="0" ErrorMessage="Select City" Display="Dynamic" />
    </div>
    <div id="careofcol" runat="server">
        <label>Care Of</label>
        <asp:TextBox ID="txt_careof" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txt_careof" ErrorMessage="Enter Care Of" Display="Dynamic" />
    </div>
    <div id="addrcol" runat="server">
        <label>Address</label>
        <asp:TextBox ID="txt_address" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txt_address" ErrorMessage="Enter Address" Display="Dynamic" />
    </div>
    <div id="shortname" runat="server">
        <label>Short Name</label>
        <asp:TextBox ID="txt_shortname" runat="server" />
    </div>
    <div id="agent_ID_col" runat="server">
        <label>Agent</label>
        <asp:DropDownList ID="DDl_Agent" runat="server" />
    </div>
    <div id="Commision_col" runat="server">
        <label>Commission</label>
        <asp:TextBox ID="txt_commission" runat="server" />
    </div>
    <div id="referenceIMG_col" runat="server">
        <label>Reference Image</label>
        <asp:FileUpload ID="image" runat="server" />
    </div>
    <div id="Account_Status_col" runat="server">
        <input id="formCheck" runat="server" type="checkbox" />
        <label>Active</label>
    </div>
    <asp:Button ID="btn_updateAccount" runat="server" Text="Update" OnClick="btn_updateAccount_Click" />
    <asp:Button ID="btn_CreateAccount" runat="server" Text="Create Account" OnClick="btn_CreateAccount_Click" />
</asp:Content>
