<%@ Page Title="Stock Return" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="StockReturn.aspx.cs" Inherits="Garnodex.View.Stock.StockReturn" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Stock Return</h2>
    <p>
        <label>Supplier</label>
        <asp:DropDownList ID="DDL_Supplier" runat="server" />
        <label>Tag No</label>
        <asp:TextBox ID="txt_TagNo" runat="server" />
        <asp:Button ID="btn_AddToList" runat="server" Text="Add to list" OnClick="btn_AddToList_Click" />
    </p>
    <asp:GridView ID="dgv_ProductDetail" runat="server" AutoGenerateColumns="false" OnRowCommand="dgv_ProductDetail_RowCommand">
        <Columns>
            <asp:BoundField DataField="PRD_Id" HeaderText="Id" />
            <asp:BoundField DataField="ProductName" HeaderText="Product" />
            <asp:BoundField DataField="Weight" HeaderText="Weight" />
            <asp:BoundField DataField="NetWeight" HeaderText="Net Weight" />
            <asp:BoundField DataField="StoneWeight" HeaderText="Stone Weight" />
            <asp:BoundField DataField="MotiWeight" HeaderText="Moti Weight" />
            <asp:BoundField DataField="DiamondWeight" HeaderText="Diamond Weight" />
            <asp:BoundField DataField="Ratti" HeaderText="Ratti" />
            <asp:BoundField DataField="Pure" HeaderText="Pure" />
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btnDelete" runat="server" Text="Delete" CommandName="DeleteCommand" CommandArgument='<%# Eval("PRD_Id") %>' /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p>
        <label>Date</label>
        <html:HtmlInputGenericControl ID="date" runat="server" type="date" />
        <label>Gold Rate</label>
        <asp:TextBox ID="txt_GoldRate" runat="server" />
    </p>
    <asp:Button ID="btn_Processed" runat="server" Text="Processed" OnClick="btn_Processed_Click" />
    <asp:Button ID="btn_tempPrint" runat="server" Text="Print" OnClick="btn_tempPrint_Click" OnClientClick="window.print(); return false;" />
</asp:Content>
