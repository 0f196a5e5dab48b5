/*
 * Adds stock items to a wholesale sale by tag number. Each add is stored at once, and the grid is
 * refilled from the stored invoice. ViewState Sale_Id holds the sale id as an int, 0 until the
 * first successful add, and SD_Id holds the row last picked for edit or delete. Deletion takes two
 * steps: the grid's delete command fills and opens a modal, and btn_Delete_Click then removes the
 * row stored in SD_Id and rebinds the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Garnodex.BLL;
using Garnodex.Models;

namespace Garnodex.view.sales
{
    public partial class wholesale : Page
    {
        /// <summary>
        /// A fresh SaleBLL comes with each request's page instance, and every query and write below
        /// goes through it.
        /// </summary>
        SaleBLL BLL = new SaleBLL();
        /// <summary>
        /// The user type whose users fill the jeweller list.
        /// </summary>
        private const int JewellerTypeId = 2;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // This must stay a boxed int, because btn_Delete_Click unboxes it with (int),
                // which fails on a string.
                ViewState["Sale_Id"] = 0; // Initialize as integer
                LoadJeweller();
            }
        }

        private void LoadJeweller()
        {
            DDL_Jeweller.DataSource = BLL.GetUsersListTypeWise(JewellerTypeId);
            DDL_Jeweller.DataTextField = "Name";
            DDL_Jeweller.DataValueField = "UserProfile_Id";
            DDL_Jeweller.DataBind();
            // The "0" placeholder is what gets sent when no jeweller is chosen.
            DDL_Jeweller.Items.Insert(0, new ListItem("Select Jeweller", "0"));
        }
        protected void btn_Search_Click(object sender, EventArgs e)
        {
            SaleModel SM = new SaleModel();
            SaleDetailModel SD = new SaleDetailModel();
            lbl_ErrorMessage.Visible = false;
            // The tag number selects one stock row; if nothing matches, the click says so.
            System.Data.DataTable dt = BLL.GetProductDetailBarcode(txt_TagNo.Text);
            if ( dt.Rows.Count > 0 )
            {
            
                // A value of 0 means no sale exists yet. Otherwise the id from the previous
                // successful add is reused, so every scanned item joins the same sale.
                if ( ViewState["Sale_Id"].ToString() == "0" )
                {
                    SM.Sale_Id = 0;
                }
                else
                {
                    SM.Sale_Id = (int)ViewState["Sale_Id"];
                }
                // The placeholder "0" reaches the BLL, which refuses a sale with no jeweller.
                SM.UserProfile_Id = Convert.ToInt32(DDL_Jeweller.SelectedItem.Value);
                SM.CreatedBy = Session["UserProfile_Id"].ToString();
                SM.SaleType = "6";
                // Every stock column must hold a number. A DBNull becomes "", Convert throws, and
                // this handler has no catch.
                SD.PRD_Id = Convert.ToInt32(dt.Rows[0]["PRD_Id"].ToString());
                SD.Product_Id = Convert.ToInt32(dt.Rows[0]["Product_Id"].ToString());
                SD.ProductName = dt.Rows[0]["ProductName"].ToString();
                SD.Weight = Convert.ToDecimal(dt.Rows[0]["Weight"].ToString());
                SD.NetWeight = Convert.ToDecimal(dt.Rows[0]["NetWeight"].ToString());
                SD.DiamondWeight = Convert.ToDecimal(dt.Rows[0]["DiamondWeight"].ToString());
                SD.DiamondPrice = Convert.ToInt32(dt.Rows[0]["DiamondPrice"].ToString());
                SD.MotiWeight = Convert.ToDecimal(dt.Rows[0]["MotiWeight"].ToString());
                SD.MotiPrice = Convert.ToInt32(dt.Rows[0]["MotiPrice"].ToString());
                SD.StoneWeight = Convert.ToDecimal(dt.Rows[0]["StoneWeight"].ToString());
                SD.StonePrice = Convert.ToInt32(dt.Rows[0]["StonePrice"].ToString());
                // Ratti is checked only after the stock row is read. A non-number stops the click
                // before anything is stored.
                if ( !decimal.TryParse(txt_Ratti.Text, out decimal ratti) )
                {
                    lbl_ErrorMessage.InnerText = "Please Enter Ratti";
                    lbl_ErrorMessage.Visible = true;
                    return;
                }
                SD.Ratti = ratti;
                // Pure weight scales the net weight by (96 − ratti)/96. For example, a net weight
                // of 12 with a ratti of 6 gives 12 × 90/96 = 11.25, and a ratti of 0 keeps the
                // full net weight.
                SD.Pure = SD.NetWeight * ( ( 96 - SD.Ratti ) / 96 );
                SD.Description = "";
                SD.Image = "";
                SD.Polish = 0;

                // SM is new on each click, so its list holds only this item. Earlier items exist
                // only in the database.
                SM.list.Add(SD);
                Response response = BLL.InsertSaleDetail(ref SM, ref SD);

                if ( response.ResponseId > 0 )
                {
                    // The returned id becomes Sale_Id, so the next scan adds to the same sale.
                    ViewState["Sale_Id"] = response.ResponseId;
                    txt_TagNo.Text = "";
                    DataSet ds = BLL.GetSaleInvoice(response.ResponseId);
                    // Table 1 of the invoice set holds the item rows, which the grid shows in full
                    // after every add.
                    dgv_WholeSaleitem.DataSource = ds.Tables[1];
                    dgv_WholeSaleitem.DataBind();
                }
                else
                {
                    lbl_ErrorMessage.InnerText = response.Message;
                    lbl_ErrorMessage.Visible = true;
                    // The tag box is cleared on failure as well, ready for the next scan.
                    txt_TagNo.Text = "";
                }

            }
            else
            {
                lbl_ErrorMessage.InnerText = "Item Not Available";
                lbl_ErrorMessage.Visible = true;
            }

        }

        protected void dgv_WholeSaleitem_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if ( e.CommandName == "EditCommand" )
            {
                string Id = e.CommandArgument.ToString();
                var dt = BLL.GetSaleDetailById(Convert.ToInt32(Id));
                if ( dt.Rows.Count > 0 )
                {
                    txt_TotalWeight.Text = dt.Rows[0]["Weight"].ToString();
                    txt_DiamondWeight.Text = dt.Rows[0]["DiamondWeight"].ToString();
                    txt_DiamondPrice.Text = dt.Rows[0]["DiamondPrice"].ToString();
                    txt_motiWeight.Text = dt.Rows[0]["MotiWeight"].ToString();
                    txt_motiPrice.Text = dt.Rows[0]["MotiPrice"].ToString();
                    txt_stoneWeight.Text = dt.Rows[0]["StoneWeight"].ToString();
                    txt_stonePrice.Text = dt.Rows[0]["StonePrice"].ToString();
                    // Edit stores the row's PRD_id, while delete stores the command argument.
                    // btn_Delete_Click deletes whichever value was stored last.
                    ViewState["SD_Id"] = dt.Rows[0]["PRD_id"].ToString();
                }
            } // Handle Edit
            else if ( e.CommandName == "DeleteCommand" ) // Handle Delete
            {
                string Id = e.CommandArgument.ToString();
                // The clicked Button's naming container is its GridViewRow, which is how the row's
                // labels are found.
                GridViewRow row = (GridViewRow)( (Button)e.CommandSource ).NamingContainer;
                Label lblrowName = row.FindControl("ProductName") as Label;
                Label lblweight = row.FindControl("Weight") as Label;
                if ( lblrowName != null )
                {
                    lbl_PopupMessage.Text = "Do you Really want to Delete Product " + lblrowName.Text + " Weight (" + lblweight.Text + ")";
                    // The delete is deferred: SD_Id waits in view state until the modal's
                    // btn_Delete posts back.
                    ViewState["SD_Id"] = Id;
                    Page.ClientScript.RegisterStartupScript(GetType(), "CallMyFunction", "openModal()", true);
                }
            }
        }

        /// <summary>
        /// A data row whose ProductName label reads "Total" is styled as the summary row, and its
        /// edit and delete buttons are hidden so that row offers neither command.
        /// </summary>
        protected void dgv_WholeSaleitem_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if ( e.Row.RowType == DataControlRowType.DataRow )
            {
                Label lblProductName = e.Row.FindControl("ProductName") as Label;
                Button btnEdit = e.Row.FindControl("btnEdit") as Button;
                Button btnDelete = e.Row.FindControl("btnDelete") as Button;
                if ( lblProductName != null && lblProductName.Text == "Total" )
                {
                    if ( btnEdit != null )
                    {
                        btnEdit.Visible = false;
                    }
                    if ( btnDelete != null )
                    {
                       btnDelete.Visible = false;
                    }
                   
                    e.Row.CssClass = "total-row";
                    e.Row.ForeColor = Color.White;
                    
                }
               
               
            }
        }


        protected void AddtoList_Click(object sender, EventArgs e)
        {
        }
        private void CLearFields()
        {
            txt_TotalWeight.Text = "";
            txt_DiamondPrice.Text = "0";
            txt_DiamondWeight.Text = "0";
      
            txt_motiPrice.Text = "0";
            txt_motiWeight.Text = "0";
            txt_stonePrice.Text = "0";
            txt_stoneWeight.Text = "0";
            txt_ProductName.Text = "";
            lbl_Product_Id.Text = "0";
            txt_NetWeight.Text = "0";
            txt_Ratti.Text = "0";

        }

        /// <summary>
        /// This removes the row chosen in RowCommand, then rebinds table 1 of the current sale,
        /// which relies on Sale_Id being an int.
        /// </summary>
        protected void btn_Delete_Click(object sender, EventArgs e)
        {
            BLL.DeleteRecord(ViewState["SD_Id"].ToString());
            dgv_WholeSaleitem.DataSource = BLL.GetSaleInvoice((int)ViewState["Sale_Id"]).Tables[1];
            dgv_WholeSaleitem.DataBind();
        }
    }
}
