<%@ Page Title="Confirmed Receipts" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="StockConformTransaction.aspx.cs" Inherits="Garnodex.View.Stock.StockConformTransaction" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Confirmed Receipts</h2>
    <span id="lbl_ErrorMessage" runat="server" class="text-danger" visible="false"></span>
    <span id="lbl_SucessMessage" runat="server" class="text-success" visible="false"></span>
    <asp:GridView ID="dgv_ConformTransaction" runat="server" AutoGenerateColumns="false"
        OnRowCommand="dgv_ConformTransaction_RowCommand" OnPageIndexChanging="dgv_ConformTransaction_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="InvoiceNumber" HeaderText="Invoice Number" />
            <asp:BoundField DataField="SupplierName" HeaderText="Supplier" />
            <asp:BoundField DataField="ContactType" HeaderText="Contract Type" />
            <asp:BoundField DataField="GoldRate" HeaderText="Gold Rate" />
            <asp:BoundField DataField="GrossWeight" HeaderText="Weight" />
            <asp:BoundField DataField="NetWeight" HeaderText="Net Weight" />
            <asp:BoundField DataField="CreatedOn" HeaderText="Date" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnView" runat="server" Text="View" CommandName="ViewCommand" CommandArgument='<%# Eval("PR_Id") %>' />
                    <asp:Button ID="btnEdit" runat="server" Text="Edit" CommandName="EditCommand" CommandArgument='<%# Eval("PR_Id") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <h3>Items</h3>
    <asp:GridView ID="dgv_Detail" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Barcode" HeaderText="Tag No" />
            <asp:BoundField DataField="ProductName" HeaderText="Product" />
            <asp:BoundField DataField="Weight" HeaderText="Weight" />
            <asp:BoundField DataField="NetWeight" HeaderText="Net Weight" />
            <asp:BoundField DataField="StoneWeight" HeaderText="Stone Weight" />
            <asp:BoundField DataField="MotiWeight" HeaderText="Moti Weight" />
            <asp:BoundField DataField="DiamondWeight" HeaderText="Diamond Weight" />
            <asp:BoundField DataField="Ratti" HeaderText="Ratti" />
            <asp:BoundField DataField="Pure" HeaderText="Pure" />
            <asp:BoundField DataField="Description" HeaderText="Description" />
        </Columns>
    </asp:GridView>
</asp:Content>
