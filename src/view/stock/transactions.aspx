<%@ Page Title="Temporary Receipts" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="transactions.aspx.cs" Inherits="Garnodex.view.stock.transactions" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Temporary Receipts</h2>
    <span id="lbl_ErrorMessage" runat="server" class="text-danger" visible="false"></span>
    <span id="lbl_SucessMessage" runat="server" class="text-success" visible="false"></span>
    <asp:GridView ID="dgv_Temporary" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
        OnRowCommand="dgv_Temporary_RowCommand" OnPageIndexChanging="dgv_Temporary_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="Invoice Number">
                <ItemTemplate><asp:Label ID="InvoiceNumber" runat="server" Text='<%# Eval("InvoiceNumber") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="SupplierName" HeaderText="Supplier" />
            <asp:BoundField DataField="ContactType" HeaderText="Contract Type" />
            <asp:BoundField DataField="GrossWeight" HeaderText="Weight" />
            <asp:BoundField DataField="NetWeight" HeaderText="Net Weight" />
            <asp:BoundField DataField="CreatedOn" HeaderText="Date" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnDiscard" runat="server" Text="Discard" CommandName="DiscardCommand" CommandArgument='<%# Eval("PR_Id") %>' />
                    <asp:Button ID="btnEdit" runat="server" Text="Edit" CommandName="EditCommand" CommandArgument='<%# Eval("PR_Id") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <div id="discardModal" style="display:none">
        <asp:Label ID="lbl_Message" runat="server" />
        <asp:Button ID="btn_Discard" runat="server" Text="Discard" OnClick="btn_Discard_Click" />
        <button type="button" onclick="document.getElementById('discardModal').style.display='none'">Cancel</button>
    </div>
    <script type="text/javascript">
        function openModal() { document.getElementById('discardModal').style.display = 'block'; }
    </script>
</asp:Content>
