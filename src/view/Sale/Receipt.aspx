<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Receipt.aspx.cs" Inherits="Garnodex.View.Sale.Receipt" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Receipt - Garnodex</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Receipt</h1>
        <p>
            Invoice No: <asp:Label ID="txt_SaleNo" runat="server" />
            Article No: <asp:Label ID="txt_Article" runat="server" />
            Printed: <asp:Label ID="txtPrintedDate" runat="server" />
        </p>
        <p>
            Name: <asp:Label ID="txtName" runat="server" />
            Contact: <asp:Label ID="txtContact" runat="server" />
            Email: <asp:Label ID="txtAddress" runat="server" />
        </p>
        <p>
            <asp:Image ID="ViewImage" runat="server" Width="200" />
        </p>
        <table>
            <tr><td>Item</td><td><asp:Label ID="lbl_ItemName" runat="server" /></td></tr>
            <tr><td>Karat</td><td><asp:Label ID="lbl_Karat" runat="server" /></td></tr>
            <tr><td>Rate Per Gram</td><td><asp:Label ID="lbl_RatePerGram" runat="server" /></td></tr>
            <tr><td>Quantity</td><td><asp:Label ID="lbl_Quantity" runat="server" /></td></tr>
            <tr><td>Description</td><td><asp:TextBox ID="txtDesc" runat="server" /></td></tr>
            <tr><td>Total Weight</td><td><asp:Label ID="txtTotalWeight" runat="server" /></td></tr>
            <tr><td>Stone Weight</td><td><asp:Label ID="txtStoneWeight" runat="server" /></td></tr>
            <tr><td>Moti Weight</td><td><asp:Label ID="txtMotiWeight" runat="server" /></td></tr>
            <tr><td>Diamond Weight</td><td><asp:Label ID="txtDiamondWeight" runat="server" /></td></tr>
            <tr><td>Polish</td><td><asp:Label ID="txtWastage" runat="server" /></td></tr>
            <tr><td>Net Weight</td><td><asp:Label ID="txtNetWeight" runat="server" /></td></tr>
            <tr><td>Gold Cost</td><td><asp:Label ID="txtGoldCost" runat="server" /></td></tr>
            <tr><td>Making Charges</td><td><asp:Label ID="lbl_Making" runat="server" /></td></tr>
            <tr><td>Stone Price</td><td><asp:Label ID="lbl_StonePrice" runat="server" /></td></tr>
            <tr><td>Moti Price</td><td><asp:Label ID="lbl_MotiPrice" runat="server" /></td></tr>
            <tr><td>Diamond Price</td><td><asp:Label ID="lbl_DiamondPrice" runat="server" /></td></tr>
            <tr><td>Sub Total</td><td><asp:Label ID="lbl_SubTotal" runat="server" /></td></tr>
            <tr><td>Discount</td><td><asp:Label ID="lbl_Discount" runat="server" /></td></tr>
            <tr><td>Total Amount</td><td><asp:Label ID="lbl_TotalAmount" runat="server" /></td></tr>
            <tr><td>Received</td><td><asp:Label ID="lbl_ReceiveAmount" runat="server" /></td></tr>
            <tr><td>Balance</td><td><asp:Label ID="lbl_BalCash" runat="server" /></td></tr>
            <tr><td>Paid Amount</td><td><asp:Label ID="paidamount_alpha" runat="server" /></td></tr>
        </table>
        <input type="button" value="Print" onclick="window.print();" />
    </form>
</body>
</html>
