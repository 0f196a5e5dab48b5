/*
 * Collects products by tag number into a list held in ViewState, lets the user remove entries,
 * then returns each one through StockBLL.ReturnProduct with the chosen date. The list must survive
 * postbacks, because each scan, each removal and the final processing arrive as separate requests.
 */
using Garnodex.BLL;
using Garnodex.Models;
using System;
using System.Collections.Generic;

namespace Garnodex.View.Stock
{

    public partial class StockReturn : System.Web.UI.Page
    {
        StockBLL BLL = new StockBLL();
        /// <summary>
        /// User type passed to GetUsersListTypeWise to fill the supplier dropdown.
        /// </summary>
        private const int SupplierTypeId = 1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadSupplier();
            }
        }
        private void LoadSupplier()
        {
            DDL_Supplier.DataSource = BLL.GetUsersListTypeWise(SupplierTypeId);
            DDL_Supplier.DataTextField = "Name";
            DDL_Supplier.DataValueField = "UserProfile_Id";
            DDL_Supplier.DataBind();
            DDL_Supplier.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Supplier", "0"));
        }
        /// <summary>
        /// The existing list is passed by ref, so whatever GetProductDetailBarcode adds or swaps in
        /// is what gets bound and saved back to ViewState. The tag box is then cleared for the next
        /// entry.
        /// </summary>
        protected void btn_AddToList_Click(object sender, EventArgs e)
        {
            List<ProductReceivingDetailModel> products = new List<ProductReceivingDetailModel>();
            if (ViewState["Products"] != null)
            {
                products = (List<ProductReceivingDetailModel>)ViewState["Products"];
            }
            BLL.GetProductDetailBarcode(txt_TagNo.Text, ref products);
            dgv_ProductDetail.DataSource = products;
            dgv_ProductDetail.DataBind();
            ViewState["Products"] = products;
            txt_TagNo.Text = "";
        }

        /// <summary>
        /// DeleteCommand's argument is a PRD_Id. The loop compares each entry's PRD_Id with it and
        /// removes on a match, then the list is rebound and stored again.
        /// </summary>
        protected void dgv_ProductDetail_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DeleteCommand")
            {
                // Get the argument (ID) that was passed with the command  
                string id = e.CommandArgument.ToString();
                List<ProductReceivingDetailModel> products = (List<ProductReceivingDetailModel>)ViewState["Products"];

                for (int i = 0; i < products.Count; i++) 
                {
                    if (products[i].PRD_Id == Convert.ToInt32(id))
                    {
                        products.RemoveAt(i);
                    }
                }
                dgv_ProductDetail.DataSource = products;
                dgv_ProductDetail.DataBind();
                ViewState["Products"] = products;
            }
        }

        protected void btn_tempPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An absent list becomes empty, so nothing is returned. Each product is returned with the
        /// date input's raw text and sUserId from session. Afterwards the list and the grid are
        /// cleared.
        /// </summary>
        protected void btn_Processed_Click(object sender, EventArgs e)
        {
            List<ProductReceivingDetailModel> products = (List<ProductReceivingDetailModel>)ViewState["Products"] ?? new List<ProductReceivingDetailModel>();
            foreach (ProductReceivingDetailModel product in products)
            {
                BLL.ReturnProduct(product.PRD_Id, date.Value, Session["sUserId"].ToString());
            }
            ViewState["Products"] = null;
            dgv_ProductDetail.DataSource = null;
            dgv_ProductDetail.DataBind();
        }
    }
}
