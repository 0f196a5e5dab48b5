/*
 * Fills a printable sale receipt for the retail id in the query string. Page_Load checks for a
 * signed-in session, then LoadData reads the sale through RetailBLL. It copies the first row's
 * customer, item, weight and price columns into labels and computes only the subtotal itself.
 */
using Garnodex.BLL;
using System;
using System.Data;
using System.Web.UI.WebControls;

namespace Garnodex.View.Sale
{
    public partial class Receipt : System.Web.UI.Page
    {
        RetailBLL BLL = new RetailBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Response.Redirect ends the response by default, so LoadData is not reached
                // without a session.
                if (Session["UserProfile_Id"] == null)
                {
                    Response.Redirect("../login.aspx");
                }
                string id = Request.QueryString["id"];
                if (!string.IsNullOrEmpty(id))
                {
                    LoadData(id);
                }

            }
        }
        /// <summary>
        /// Only the first row of the first table is displayed, since index stays 0. With no table
        /// or no rows, every label keeps its markup default.
        /// </summary>
        private void LoadData(string Retail_Id)
        {
            DataSet dataSet = BLL.GetRetailSalesById(Retail_Id);
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                ViewState["Index"] = 0;
                ViewState["dt"] = dataSet.Tables[0];
                int index = 0;

                txt_SaleNo.Text = dataSet.Tables[0].Rows[0]["InvoiceNumber"].ToString();
                txtName.Text = dataSet.Tables[0].Rows[0]["Name"].ToString();
                txtContact.Text = dataSet.Tables[0].Rows[0]["Mobile"].ToString();
                
                txtAddress.Text = dataSet.Tables[0].Rows[0]["Email"].ToString();
                lbl_ItemName.Text = dataSet.Tables[0].Rows[index]["Product"].ToString();
                lbl_Karat.Text = dataSet.Tables[0].Rows[index]["Karat"].ToString();
                lbl_RatePerGram.Text = dataSet.Tables[0].Rows[index]["RatePerGram"].ToString();
                lbl_Quantity.Text = dataSet.Tables[0].Rows[index]["Qunatity"].ToString();
                txtTotalWeight.Text = dataSet.Tables[0].Rows[index]["Weight"].ToString();
                txtStoneWeight.Text = dataSet.Tables[0].Rows[index]["StoneWeight"].ToString();
                txtMotiWeight.Text = dataSet.Tables[0].Rows[index]["MotiWeight"].ToString();
                txtWastage.Text = dataSet.Tables[0].Rows[index]["Polish"].ToString();
                txtDiamondWeight.Text = dataSet.Tables[0].Rows[index]["DiamondWeight"].ToString();
                txtNetWeight.Text = dataSet.Tables[0].Rows[index]["NetWeight"].ToString();


                // The image column holds a file name, which is resolved under the application's
                // Upload folder.
                ViewImage.ImageUrl = "~/Upload/" + dataSet.Tables[0].Rows[index]["Image"].ToString();

                txtGoldCost.Text = dataSet.Tables[0].Rows[index]["GoldCost"].ToString();
                lbl_Making.Text = dataSet.Tables[0].Rows[index]["MakingCharges"].ToString();
                lbl_StonePrice.Text = dataSet.Tables[0].Rows[index]["StonePrice"].ToString();
                lbl_MotiPrice.Text = dataSet.Tables[0].Rows[index]["MotiPrice"].ToString();
                lbl_DiamondPrice.Text = dataSet.Tables[0].Rows[index]["DiamondPrice"].ToString();
                // Subtotal is gold cost plus the making, stone, moti and diamond prices, rounded
                // half to even: 50000 + 1500.5 + 2000 + 0 + 0 = 53500.5, which rounds to 53500.
                // Convert.ToInt32 throws on text with decimals, so only the making charges may be
                // fractional.
                lbl_SubTotal.Text = Math.Round(Convert.ToInt32(txtGoldCost.Text) + Convert.ToDouble(lbl_Making.Text) + Convert.ToInt32(lbl_StonePrice.Text) + Convert.ToInt32(lbl_MotiPrice.Text) + Convert.ToInt32(lbl_DiamondPrice.Text)).ToString();
                // Discount, net price and balances are shown as stored, not recomputed from the
                // subtotal.
                lbl_Discount.Text = dataSet.Tables[0].Rows[index]["Discount"].ToString();
                lbl_TotalAmount.Text = dataSet.Tables[0].Rows[index]["NetPrice"].ToString();
                lbl_ReceiveAmount.Text = dataSet.Tables[0].Rows[index]["RecivedCash"].ToString();
                lbl_BalCash.Text = dataSet.Tables[0].Rows[index]["BalCash"].ToString();
                txt_Article.Text = dataSet.Tables[0].Rows[index]["ArticleNumber"].ToString();
                // Print time is the server's local clock in 12-hour form, with no AM/PM marker.
                txtPrintedDate.Text = DateTime.Now.ToString("dd-MM-yyyy hh:mm ss");

            }
        }
    }
}
