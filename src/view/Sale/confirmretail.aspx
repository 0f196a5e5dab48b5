<%@ Page Title="Retail Invoices" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="confirmretail.aspx.cs" Inherits="Garnodex.View.Sale.confirmretail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Retail Invoices</h2>
    <span id="lbl_ErrorMessage" runat="server" class="text-danger" visible="false"></span>
    <span id="lbl_Success" runat="server" class="text-success" visible="false"></span>
    <p>
        <label>From</label>
        <html:HtmlInputGenericControl ID="txtFromDate" runat="server" type="date" />
        <label>To</label>
        <html:HtmlInputGenericControl ID="txtToDate" runat="server" type="date" />
        <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
    </p>
    <asp:GridView ID="dgv" runat="server" AutoGenerateColumns="false" OnRowCommand="dgv_RowCommand" OnRowDataBound="dgv_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="Date">
                <ItemTemplate>
                    <asp:HiddenField ID="hf_Id" runat="server" Value='<%# Eval("Retail_Id") %>' />
                    <%# Eval("CreatedOn", "{0:yyyy-MM-dd}") %>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="InvoiceNumber" HeaderText="Invoice No" />
            <asp:BoundField DataField="Name" HeaderText="Name" />
            <asp:BoundField DataField="Weight" HeaderText="Weight" />
            <asp:BoundField DataField="TotalCash" HeaderText="Amount" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnView" runat="server" Text="View" CommandName="SelectView" CommandArgument='<%# Eval("Retail_Id") %>' />
                    <asp:Button ID="btnEdit" runat="server" Text="Edit" CommandName="SelectEdit" CommandArgument='<%# Eval("Retail_Id") %>' />
                    <asp:Button ID="btnDelete" runat="server" Text="Delete" CommandName="SelectDelete" CommandArgument='<%# Eval("Retail_Id") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <div id="editModal" style="display:none">
        <asp:Label ID="lbl_EditMessage" runat="server" />
        <asp:Button ID="btn_EditInvoice" runat="server" Text="Edit" OnClick="btn_EditInvoice_Click" />
        <button type="button" onclick="document.getElementById('editModal').style.display='none'">Cancel</button>
    </div>
    <div id="deleteModal" style="display:none">
        <asp:Label ID="lbl_DeleteMessage" runat="server" />
        <asp:Button ID="btn_DeleteInvoice" runat="server" Text="Delete" OnClick="btn_DeleteInvoice_Click" />
        <button type="button" onclick="document.getElementById('deleteModal').style.display='none'">Cancel</button>
    </div>
    <script type="text/javascript">
        function openEditModal() { document.getElementById('editModal').style.display = 'block'; }
        function openDeleteModal() { document.getElementById('deleteModal').style.display = 'block'; }
    </script>
</asp:Content>
