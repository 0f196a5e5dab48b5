<%@ Page Title="Retail" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="retail.aspx.cs" Inherits="Garnodex.view.sales.retail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <script type="text/javascript">
        function expandCollapsePanel(id, action) {
            var panel = document.getElementById(id);
            if (panel) panel.style.display = action == 'collapse' ? 'none' : '';
        }
        function toggleAccordion() {
            expandCollapsePanel('collapseThree', 'expand');
        }
    </script>
    <h2>Retail</h2>
    <asp:Button ID="btn_NewInvoice" runat="server" Text="New Invoice" CausesValidation="false" OnClientClick="window.location.href = 'retail.aspx'; return false;" />
    <asp:Button ID="btn_SaveInvoice" runat="server" Text="Save Invoice" OnClick="btn_SaveInvoice_Click" />
    <span id="lbl_ErrorMessage" runat="server" class="text-danger" visible="false"></span>
    <div id="collapseOne">
        <p>
            <asp:RadioButton ID="rdoCustomer" runat="server" GroupName="CustomerType" Text="Customer" AutoPostBack="true" OnCheckedChanged="rdoCustomer_CheckedChanged" />
            <asp:RadioButton ID="rdoNonCustomer" runat="server" GroupName="CustomerType" Text="Walk-in" Checked="true" AutoPostBack="true" OnCheckedChanged="rdoNonCustomer_CheckedChanged" />
        </p>
        <div id="nonCustomerSection" runat="server">
            <label>Name</label> <asp:TextBox ID="txtName" runat="server" />
        </div>
        <div id="customerSection" runat="server">
            <label>Customer</label> <asp:DropDownList ID="ddlRetailer" runat="server" />
        </div>
        <p>
            <label>Mobile</label> <asp:TextBox ID="txtMobile" runat="server" />
            <label>Email</label> <asp:TextBox ID="txtEmail" runat="server" />
        </p>
    </div>
    <div id="collapseTwo">
        <p>
            <label>Article No</label> <asp:TextBox ID="txtArticle" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
            <label>Product</label> <asp:TextBox ID="txtcategory" runat="server" />
            <asp:HiddenField ID="Category_Id" runat="server" />
            <label>Karat</label> <asp:TextBox ID="txt_karat" runat="server" Text="0" />
        </p>
        <p>
            <label>Weight</label> <asp:TextBox ID="txtWeight" runat="server" Text="0" />
            <label>Stone Weight</label> <asp:TextBox ID="txtStoneWeight" runat="server" Text="0" />
            <label>Diamond Weight</label> <asp:TextBox ID="txtDiamondweight" runat="server" Text="0" />
            <label>Moti Weight</label> <asp:TextBox ID="txtMotiWeight" runat="server" Text="0" />
            <label>Net Weight</label> <asp:TextBox ID="txt_Netweight" runat="server" Text="0" />
            <label>Polish</label> <asp:TextBox ID="txtWastage" runat="server" Text="0" />
            <label>Polish %</label> <asp:TextBox ID="txtwastageP" runat="server" Text="0" />
            <label>Final Weight</label> <asp:TextBox ID="txt_FinalWeight" runat="server" Text="0" />
        </p>
        <p>
            <label>Image</label> <asp:FileUpload ID="fileUpload" runat="server" />
            <asp:Label ID="lbl_Image" runat="server" />
        </p>
        <p>
            <label>Rate Per Gram</label> <asp:TextBox ID="txt_RatePerGram" runat="server" Text="0" />
            <label>Gold Cost</label> <asp:TextBox ID="txtGoldCost" runat="server" Text="0" />
            <label>Stone Price</label> <asp:TextBox ID="txtStonePrice" runat="server" Text="0" />
            <label>Diamond Price</label> <asp:TextBox ID="txtDiamondPrice" runat="server" Text="0" />
            <label>Moti Price</label> <asp:TextBox ID="txtMotiPrice" runat="server" Text="0" />
            <label>Making Charges</label> <asp:TextBox ID="txtMakingCharges" runat="server" Text="0" />
            <label>Total Price</label> <asp:TextBox ID="txt_TotalPrice" runat="server" Text="0" />
            <label>Discount</label> <asp:TextBox ID="txtDiscount" runat="server" Text="0" />
            <label>Final Price</label> <asp:TextBox ID="txt_FinalPrice" runat="server" Text="0" />
        </p>
        <p>
            <label>Description</label> <asp:TextBox ID="txtDescription" runat="server" />
        </p>
        <asp:Button ID="btnAddToList" runat="server" Text="Add to list" OnClick="btnAddToList_Click" />
    </div>
    <div id="collapseThree">
        <asp:GridView ID="dgv" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="ArticleNumber" HeaderText="Article No" />
                <asp:BoundField DataField="ProductName" HeaderText="Product" />
                <asp:BoundField DataField="Karat" HeaderText="Karat" />
                <asp:BoundField DataField="Weight" HeaderText="Weight" />
                <asp:BoundField DataField="NetWeight" HeaderText="Net Weight" />
                <asp:BoundField DataField="RatePerGram" HeaderText="Rate Per Gram" />
                <asp:BoundField DataField="GoldCost" HeaderText="Gold Cost" />
                <asp:BoundField DataField="MakingCharges" HeaderText="Making Charges" />
                <asp:BoundField DataField="Discount" HeaderText="Discount" />
                <asp:BoundField DataField="NetPrice" HeaderText="Net Price" />
            </Columns>
        </asp:GridView>
        <p>
            <label>Total Weight</label> <asp:TextBox ID="txtTotalWeight" runat="server" Text="0" />
            <label>Amount</label> <asp:TextBox ID="txtAmount" runat="server" Text="0" />
            <label>Cash Received</label> <asp:TextBox ID="txtCashReceive" runat="server" Text="0" />
            <label>Balance</label> <asp:TextBox ID="txtBalCash" runat="server" Text="0" />
        </p>
    </div>
</asp:Content>
