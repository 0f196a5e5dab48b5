<%@ Page Title="Wholesale" Language="C#" MasterPageFile="~/main.master" AutoEventWireup="true" CodeBehind="wholesale.aspx.cs" Inherits="Garnodex.view.sales.wholesale" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Wholesale</h2>
    <span id="lbl_ErrorMessage" runat="server" class="text-danger" visible="false"></span>
    <p>
        <label>Jeweller</label>
        <asp:DropDownList ID="DDL_Jeweller" runat="server" />
        <label>Tag No</label>
        <asp:TextBox ID="txt_TagNo" runat="server" />
        <label>Ratti</label>
        <asp:TextBox ID="txt_Ratti" runat="server" Text="0" />
        <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
    </p>
    <p>
        <label>Product</label> <asp:TextBox ID="txt_ProductName" runat="server" />
        <asp:Label ID="lbl_Product_Id" runat="server" Visible="false" />
        <label>Weight</label> <asp:TextBox ID="txt_TotalWeight" runat="server" />
        <label>Net Weight</label> <asp:TextBox ID="txt_NetWeight" runat="server" />
        <label>Diamond Weight</label> <asp:TextBox ID="txt_DiamondWeight" runat="server" />
        <label>Diamond Price</label> <asp:TextBox ID="txt_DiamondPrice" runat="server" />
        <label>Moti Weight</label> <asp:TextBox ID="txt_motiWeight" runat="server" />
        <label>Moti Price</label> <asp:TextBox ID="txt_motiPrice" runat="server" />
        <label>Stone Weight</label> <asp:TextBox ID="txt_stoneWeight" runat="server" />
        <label>Stone Price</label> <asp:TextBox ID="txt_stonePrice" runat="server" />
    </p>
    <asp:GridView ID="dgv_WholeSaleitem" runat="server" AutoGenerateColumns="false"
        OnRowCommand="dgv_WholeSaleitem_RowCommand" OnRowDataBound="dgv_WholeSaleitem_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="Product">
                <ItemTemplate><asp:Label ID="ProductName" runat="server" Text='<%# Eval("ProductName") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Weight">
                <ItemTemplate><asp:Label ID="Weight" runat="server" Text='<%# Eval("Weight") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="NetWeight" HeaderText="Net Weight" />
            <asp:BoundField DataField="StoneWeight" HeaderText="Stone Weight" />
            <asp:BoundField DataField="StonePrice" HeaderText="Stone Price" />
            <asp:BoundField DataField="MotiWeight" HeaderText="Moti Weight" />
            <asp:BoundField DataField="MotiPrice" HeaderText="Moti Price" />
            <asp:BoundField DataField="DiamondWeight" HeaderText="Diamond Weight" />
            <asp:BoundField DataField="DiamondPrice" HeaderText="Diamond Price" />
            <asp:BoundField DataField="Ratti" HeaderText="Ratti" />
            <asp:BoundField DataField="Pure" HeaderText="Pure" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnEdit" runat="server" Text="Edit" CommandName="EditCommand" CommandArgument='<%# Eval("SD_Id") %>' />
                    <asp:Button ID="btnDelete" runat="server" Text="Delete" CommandName="DeleteCommand" CommandArgument='<%# Eval("SD_Id") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="print_PDF" runat="server" Text="Print" OnClientClick="window.print(); return false;" />
    <div id="deleteModal" style="display:none">
        <asp:Label ID="lbl_PopupMessage" runat="server" />
        <asp:Button ID="btn_Delete" runat="server" Text="Delete" OnClick="btn_Delete_Click" />
        <button type="button" onclick="document.getElementById('deleteModal').style.display='none'">Cancel</button>
    </div>
    <script type="text/javascript">
        function openModal() { document.getElementById('deleteModal').style.display = 'block'; }
    </script>
</asp:Content>
