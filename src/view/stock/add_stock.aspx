<%@ Page Title="Add Stock" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="add_stock.aspx.cs" Inherits="Garnodex.view.stock.add_stock" %>
<%-- Mono's RadioButton.LoadPostData validates a radio group that the browser did not post, so a post-back before a contract type is chosen would fail. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Add Stock</h2>
    <span id="lbl_ErrorMessage" runat="server" class="text-danger" visible="false"></span>
    <span id="lbl_Message" runat="server" class="text-success" visible="false"></span>
    <p>
        <label>Supplier</label>
        <asp:DropDownList ID="DDL_Supplier" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="DDL_Supplier" ErrorMessage="Select Supplier" Display="Dynamic" ValidationGroup="AddToList" />
        <asp:RadioButton ID="rbtn_Purchase" runat="server" GroupName="ContractType" Text="Purchased" />
        <asp:RadioButton ID="rbtn_Approval" runat="server" GroupName="ContractType" Text="Approval" />
    </p>
    <p>
        <label>Total Weight</label>
        <asp:TextBox ID="txt_TotalWeight" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txt_TotalWeight" ErrorMessage="Enter Weight" Display="Dynamic" ValidationGroup="AddToList" />
        <label>Category</label>
        <asp:DropDownList ID="DDL_Category" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="DDL_Category_SelectedIndexChanged" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="DDL_Category" InitialValue="0" ErrorMessage="Select Category" Display="Dynamic" ValidationGroup="AddToList" />
        <label>Product</label>
        <asp:DropDownList ID="DDL_Product" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="DDL_Product" InitialValue="0" ErrorMessage="Select Product" Display="Dynamic" ValidationGroup="AddToList" />
    </p>
    <p>
        <label>Diamond Weight</label> <asp:TextBox ID="txt_DiamondWeight" runat="server" Text="0" />
        <label>Diamond Price</label> <asp:TextBox ID="txt_DiamondPrice" runat="server" Text="0" />
        <label>Moti Weight</label> <asp:TextBox ID="txt_motiWeight" runat="server" Text="0" />
        <label>Moti Price</label> <asp:TextBox ID="txt_motiPrice" runat="server" Text="0" />
        <label>Stone Weight</label> <asp:TextBox ID="txt_stoneWeight" runat="server" Text="0" />
        <label>Stone Price</label> <asp:TextBox ID="txt_stonePrice" runat="server" Text="0" />
        <label>Ratti</label> <asp:TextBox ID="txt_RatiKaat" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txt_RatiKaat" ErrorMessage="Enter Ratti" Display="Dynamic" ValidationGroup="AddToList" />
        <label>Description</label> <asp:TextBox ID="txt_Desc" runat="server" />
    </p>
    <asp:Button ID="btn_AddToList" runat="server" Text="Add to list" CssClass="btn btn-primary" ValidationGroup="AddToList" OnClick="btn_AddToList_Click" />
    <asp:GridView ID="dgv_ProductReceivedDetail" runat="server" AutoGenerateColumns="false"
        OnRowCommand="dgv_ProductReceivedDetail_RowCommand" OnRowDataBound="dgv_ProductReceivedDetail_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Barcode" HeaderText="Tag No" />
            <asp:TemplateField HeaderText="Product">
                <ItemTemplate><asp:Label ID="ProductName" runat="server" Text='<%# Eval("ProductName") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Weight" HeaderText="Weight" />
            <asp:BoundField DataField="NetWeight" HeaderText="Net Weight" />
            <asp:BoundField DataField="StoneWeight" HeaderText="Stone Weight" />
            <asp:BoundField DataField="StonePrice" HeaderText="Stone Price" />
            <asp:BoundField DataField="MotiWeight" HeaderText="Moti Weight" />
            <asp:BoundField DataField="MotiPrice" HeaderText="Moti Price" />
            <asp:BoundField DataField="DiamondWeight" HeaderText="Diamond Weight" />
            <asp:BoundField DataField="DiamondPrice" HeaderText="Diamond Price" />
            <asp:BoundField DataField="Ratti" HeaderText="Ratti" />
            <asp:BoundField DataField="Pure" HeaderText="Pure" />
            <asp:BoundField DataField="Description" HeaderText="Description" />
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btnEdit" runat="server" Text="Edit" CommandName="EditCommand" CommandArgument='<%# Eval("PRD_Id") %>' CausesValidation="false" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p>
        <label>Return Date</label>
        <asp:TextBox ID="txt_ReturnDate" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txt_ReturnDate" ErrorMessage="Enter Return Date" Display="Dynamic" ValidationGroup="Save" />
        <label>Gold Rate</label>
        <asp:TextBox ID="txt_GoldRate" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txt_GoldRate" ErrorMessage="Enter Gold Rate" Display="Dynamic" ValidationGroup="Save" />
        <asp:CheckBox ID="chk_StoneToGold" runat="server" Text="Stone to Gold" />
    </p>
    <asp:Button ID="btn_Save" runat="server" Text="Save" ValidationGroup="Save" OnClick="btn_Save_Click" />
    <asp:Button ID="btn_TempPrint" runat="server" Text="Print" CausesValidation="false" OnClientClick="window.print(); return false;" />
    <asp:Button ID="btn_Refresh" runat="server" Text="Refresh" CausesValidation="false" OnClick="btn_Refresh_Click" />
</asp:Content>
