/*
 * Builds a stock receipt from a supplier one line at a time: each Add to list saves one product
 * row through StockBLL, and Save completes the receipt with return date, gold rate and the
 * stone-to-gold flag. The receipt id is kept in ViewState["PR_Id"], which stays 0 until the first
 * row is inserted, and the header model in ViewState["PRModel"], so both survive postbacks; an Id
 * in the query string opens an existing receipt instead. The text of btn_AddToList is the mode
 * switch: the grid's edit command sets it to Update Stock and stores the row id in
 * ViewState["PRD_Id"], and a successful update sets it back. Supplier and contract type are locked
 * once a receipt exists, and Refresh or a successful Save clears ViewState to start over.
 */
using Garnodex.BLL;
using Garnodex.Models;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Garnodex.view.stock
{
    public partial class add_stock : System.Web.UI.Page
    {
        StockBLL BLL = new StockBLL();
        /// <summary>
        /// User type id passed to GetUsersListTypeWise to fill the supplier list.
        /// </summary>
        private const int SupplierTypeId = 1;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists are filled only on the first request; on postbacks the controls keep their
            // items and selections from view state.
            if (!IsPostBack)
            {
                LoadSupplier();
                LoadCategory();
                if (Request.QueryString["Id"] != null)
                {
                    // Kept as the query-string text; later reads go through Convert.ToInt32, so a
                    // non-numeric Id throws when the receipt is loaded.
                    ViewState["PR_Id"] = Request.QueryString["Id"];
                    LoadProductReceivedForEditing();
                }
                else
                {
                    // 0 marks a receipt not yet in the database; the first successful Add to list
                    // replaces it with the new id.
                    ViewState["PR_Id"] = 0;
                }

            }
        }
        private void LoadProductReceivedForEditing()
        {
            // Tables[0] holds the receipt header and Tables[1] its detail rows; the header reads
            // below expect at least one row in Tables[0].
            DataSet dsPr = BLL.GetProductReceived(Convert.ToInt32(ViewState["PR_Id"]));
            dgv_ProductReceivedDetail.DataSource = dsPr.Tables[1];
            dgv_ProductReceivedDetail.DataBind();
            ProductReceiveModel PRModel = new ProductReceiveModel();
            PRModel.PR_Id = Convert.ToInt32(ViewState["PR_Id"]);
            PRModel.SupplierId = Convert.ToInt32(dsPr.Tables[0].Rows[0]["Supplier_Id"].ToString());
            DDL_Supplier.SelectedValue = PRModel.SupplierId.ToString();
            // The stored contract type picks the radio button; a value other than Approval or
            // Purchased leaves both unchecked and ContractType unset.
            if (dsPr.Tables[0].Rows[0]["ContactType"].ToString() == "Approval")
            {
                PRModel.ContractType = "Approval";
                rbtn_Approval.Checked = true;
            }
            else if (dsPr.Tables[0].Rows[0]["ContactType"].ToString() == "Purchased")
            {
                PRModel.ContractType = "Purchased";
                rbtn_Purchase.Checked = true;
            }
            PRModel.CreatedBy = Session["UserProfile_Id"].ToString();
            // The rebuilt header model is kept for the later Add to list and Save postbacks.
            ViewState["PRModel"] = PRModel;
            // Supplier and contract type apply to the whole receipt, so they are locked while it
            // is being edited.
            rbtn_Approval.Enabled = false;
            rbtn_Purchase.Enabled = false;
            DDL_Supplier.Enabled = false;
        }
        private void LoadSupplier()
        {
            DDL_Supplier.DataSource = BLL.GetUsersListTypeWise(SupplierTypeId);
            DDL_Supplier.DataTextField = "Name";
            DDL_Supplier.DataValueField = "UserProfile_Id";
            DDL_Supplier.DataBind();
            // The placeholder value "0" converts to id 0 when nothing is chosen.
            DDL_Supplier.Items.Insert(0, new ListItem("Select Supplier", "0"));
        }
        private void LoadCategory()
        {
            DDL_Category.DataSource = BLL.GetProductCategories();
            DDL_Category.DataTextField = "Name";
            DDL_Category.DataValueField = "Id";
            DDL_Category.DataBind();
            DDL_Category.Items.Insert(0, new ListItem("Select Category", "0"));
        }

        /// <summary>
        /// Each category change rebinds the product list to that category's products.
        /// </summary>
        protected void DDL_Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadProductsForCategory(DDL_Category.SelectedValue);
        }
        private void LoadProductsForCategory(string categoryId)
        {
            // The placeholder category "0" is passed as id 0.
            DDL_Product.DataSource = BLL.GetProducts(Convert.ToInt32(categoryId));
            DDL_Product.DataTextField = "Name";
            DDL_Product.DataValueField = "Product_Id";
            DDL_Product.DataBind();
            DDL_Product.Items.Insert(0, new ListItem("Select Product", "0"));
        }

        /// <summary>
        /// Saves one detail row: builds it from the form, inserts or updates it according to the
        /// button text, then reloads the grid from the database. Any conversion error, such as an
        /// empty weight box or a missing product selection, lands in the catch and is shown in
        /// lbl_ErrorMessage, and the form keeps what was typed.
        /// </summary>
        protected void btn_AddToList_Click(object sender, EventArgs e)
        {
            ProductReceiveModel prModel = new ProductReceiveModel();
            ProductReceivingDetailModel prDetailModel = new ProductReceivingDetailModel();
            try
            {
                // Reusing the kept header model makes every row after the first belong to the same
                // receipt; on the first add a fresh model is used.
                if (ViewState["PRModel"] != null)
                {
                    prModel = (ProductReceiveModel)ViewState["PRModel"];
                }
                // After ViewState.Clear, ViewState["PR_Id"] is null and Convert.ToInt32 of a null
                // object gives 0, so a new receipt is started.
                prModel.PR_Id = Convert.ToInt32(ViewState["PR_Id"]);
                // SelectedItem is null when a list has no items, for example DDL_Product after
                // CLearFields until a category is picked; the resulting exception is caught below.
                prModel.SupplierId = Convert.ToInt32(DDL_Supplier.SelectedItem.Value);
                if (rbtn_Approval.Checked == true)
                {
                    prModel.ContractType = "Approval";
                }
                else if (rbtn_Purchase.Checked == true)
                {
                    prModel.ContractType = "Purchased";
                }
                prDetailModel.Weight = Convert.ToDecimal(txt_TotalWeight.Text);
                prDetailModel.ProductCategory_Id = Convert.ToInt32(DDL_Category.SelectedItem.Value);
                prDetailModel.Product_Id = Convert.ToInt32(DDL_Product.SelectedItem.Value);
                prDetailModel.DiamondWeight = Convert.ToDecimal(txt_DiamondWeight.Text);
                // Prices are parsed as integers, so an entry such as 12.5 throws FormatException
                // and is reported; the weight fields accept decimals.
                prDetailModel.DiamondPrice = Convert.ToInt32(txt_DiamondPrice.Text);
                prDetailModel.MotiWeight = Convert.ToDecimal(txt_motiWeight.Text);
                prDetailModel.MotiPrice = Convert.ToInt32(txt_motiPrice.Text);
                prDetailModel.StoneWeight = Convert.ToDecimal(txt_stoneWeight.Text);
                prDetailModel.StonePrice = Convert.ToInt32(txt_stonePrice.Text);
                prDetailModel.Ratti = Convert.ToDecimal(txt_RatiKaat.Text);
                prDetailModel.Description = txt_Desc.Text;
                // Pure weight: net = Weight minus moti and stone weight, then net/96 × Ratti is
                // deducted. Example: Weight 12, MotiWeight 1 and StoneWeight 1 give net 10; with
                // Ratti 2.4, 10/96 × 2.4 = 0.25, so Pure = 9.75.
                prDetailModel.Pure=prDetailModel.Weight-(prDetailModel.MotiWeight+prDetailModel.StoneWeight)-((prDetailModel.Weight-(prDetailModel.MotiWeight+prDetailModel.StoneWeight))/96)*prDetailModel.Ratti;
                prDetailModel.Image = "";
                // This replaces any CreatedBy set when the receipt was loaded; a missing session
                // key throws and is reported.
                prModel.CreatedBy = Session["sUserId"].ToString();
                // The new row is appended to the model's list, which is the restored list when the
                // model came from ViewState.
                prModel.list.Add(prDetailModel);
                Response dbResult;
                // Update Stock here means a row was picked through the grid's edit command.
                if (btn_AddToList.Text == "Update Stock")
                {
                    // PRD_Id was stored by the grid's edit command; both models go by ref, so the
                    // BLL can change them.
                    prDetailModel.PRD_Id = Convert.ToInt32(ViewState["PRD_Id"].ToString());
                    dbResult = BLL.UpdateProductReceivingDetail(ref prModel, ref prDetailModel);
                }
                else
                {
                    dbResult = BLL.InsertProductReceivingDetail(ref prModel, ref prDetailModel);
                }
                // A positive ResponseId means success; anything else shows the BLL's message and
                // keeps the form.
                if (dbResult.ResponseId > 0)
                {
                    if (btn_AddToList.Text == "Update Stock")
                    {
                        btn_AddToList.Text = "Add to list";
                        btn_AddToList.CssClass = "btn btn-primary";
                    }
                    else
                    {
                        // After the first insert, the returned id becomes PR_Id, in ViewState and in
                        // the kept model. Later rows then attach to the same receipt instead of
                        // creating new ones.
                        ViewState["PR_Id"] = prModel.PR_Id = dbResult.ResponseId;
                    }
                    CLearFields();
                    // The grid is reloaded from the database, not from the model, so it shows the
                    // rows as stored.
                    DataSet dsPr = BLL.GetProductReceived(Convert.ToInt32(ViewState["PR_Id"]));
                    dgv_ProductReceivedDetail.DataSource = dsPr.Tables[1];
                    dgv_ProductReceivedDetail.DataBind();
                    // The updated model is kept for the next row and for Save.
                    ViewState["PRModel"] = prModel;
                    DDL_Supplier.Enabled = false;
                    rbtn_Approval.Enabled = false;
                    rbtn_Purchase.Enabled = false;
                    txt_TotalWeight.Focus();
                    lbl_ErrorMessage.Visible = false;
                }
                else
                {
                    lbl_ErrorMessage.InnerText = dbResult.Message;
                    lbl_ErrorMessage.Visible = true;
                }
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.InnerText = ex.Message;
                lbl_ErrorMessage.Visible = true;
            }
        }

        /// <summary>
        /// Resets the per-row inputs; the price and part-weight boxes go back to 0 so they still
        /// parse, while total weight and Ratti are left empty and must be typed again. The product
        /// list stays empty until a category is picked.
        /// </summary>
        private void CLearFields()
        {
            txt_TotalWeight.Text = "";
            txt_DiamondPrice.Text = "0";
            txt_DiamondWeight.Text = "0";
            txt_motiPrice.Text = "0";
            txt_motiWeight.Text = "0";
            txt_stonePrice.Text = "0";
            txt_stoneWeight.Text = "0";
            txt_RatiKaat.Text = "";
            txt_Desc.Text = "";
            LoadCategory();
            DDL_Product.Items.Clear();
        }

        /// <summary>
        /// Completes the receipt: the model built by earlier Add to list calls gets the return
        /// date, gold rate, stone-to-gold flag and modifier, and InsertProductReceive stores it.
        /// With no row added, ViewState holds no model and the user is told to add stock first.
        /// </summary>
        protected void btn_Save_Click(object sender, EventArgs e)
        {
            ProductReceiveModel prModel;
            try
            {
                prModel = (ProductReceiveModel)ViewState["PRModel"];
                if (ViewState["PRModel"] == null)
                {
                    lbl_ErrorMessage.InnerText = "Please Add Stock Then Press Save Button";
                    lbl_ErrorMessage.Visible = true;
                    return;
                }
                // Return date and gold rate are passed on as the typed text, unconverted.
                prModel.ReturnDate = txt_ReturnDate.Text;
                prModel.GoldRate = txt_GoldRate.Text;
                if(chk_StoneToGold.Checked==true)
                {
                    prModel.StoneToGold = true;
                }
                else
                {
                    prModel.StoneToGold = false;
                }
                prModel.ModifiedBy = Session["sUserId"].ToString();
                Response dbResult = BLL.InsertProductReceive(prModel);
                if (dbResult.ResponseId > 0)
                {
                    lbl_Message.InnerText = "Stock Added Sucessfully";
                    lbl_ErrorMessage.Visible =false;
                    lbl_Message.Visible = true;
                    // On success everything is cleared so the next receipt starts fresh.
                    RefreshAllFields();
                }
                else
                {
                    lbl_ErrorMessage.InnerText = dbResult.Message;
                    lbl_ErrorMessage.Visible = true;
                }
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.InnerText = ex.Message;
                lbl_ErrorMessage.Visible = true;
            }
        }
        /// <summary>
        /// Returns the page to its empty state. ViewState.Clear drops PR_Id, PRModel and PRD_Id, so
        /// the next Add to list starts a new receipt; supplier and contract type are unlocked
        /// again.
        /// </summary>
        private void RefreshAllFields()
        {
            CLearFields();
            LoadSupplier();
            // Binding null empties the grid without a database call.
            dgv_ProductReceivedDetail.DataSource = null;
            dgv_ProductReceivedDetail.DataBind();
            ViewState.Clear();
            txt_GoldRate.Text = "";
            txt_ReturnDate.Text = null;
            DDL_Supplier.Enabled = true;
            rbtn_Approval.Enabled = true;
            rbtn_Purchase.Enabled = true;
            btn_AddToList.Text = "Add to list";
            btn_AddToList.CssClass = "btn btn-primary";
        }

        protected void btn_Refresh_Click(object sender, EventArgs e)
        {

            RefreshAllFields();
        }

        /// <summary>
        /// EditCommand carries the detail row id in CommandArgument and copies that row into the
        /// form in Update Stock mode; BarcodeCommand does nothing.
        /// </summary>
        protected void dgv_ProductReceivedDetail_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "EditCommand")
            {
                string PRD_Id = e.CommandArgument.ToString();
                DataTable dt = BLL.GetProductReceivedDetailById(Convert.ToInt32(PRD_Id));
                if (dt.Rows.Count > 0)
                {
                    txt_TotalWeight.Text = dt.Rows[0]["Weight"].ToString();
                    txt_DiamondWeight.Text = dt.Rows[0]["DiamondWeight"].ToString();
                    txt_DiamondPrice.Text = dt.Rows[0]["DiamondPrice"].ToString();
                    txt_motiWeight.Text = dt.Rows[0]["MotiWeight"].ToString();
                    txt_motiPrice.Text = dt.Rows[0]["MotiPrice"].ToString();
                    txt_stoneWeight.Text = dt.Rows[0]["StoneWeight"].ToString();
                    txt_stonePrice.Text = dt.Rows[0]["StonePrice"].ToString();
                    txt_RatiKaat.Text = dt.Rows[0]["Ratti"].ToString();
                    txt_Desc.Text = dt.Rows[0]["Description"].ToString();
                    // The category is selected first and its products loaded, so the product value
                    // is in the list when it is selected.
                    DDL_Category.SelectedValue = dt.Rows[0]["ProductCategory_Id"].ToString();
                    LoadProductsForCategory(dt.Rows[0]["ProductCategory_Id"].ToString());
                    DDL_Product.SelectedValue = dt.Rows[0]["Product_Id"].ToString();
                    // Read by the update branch of btn_AddToList_Click.
                    ViewState["PRD_Id"] = dt.Rows[0]["PRD_id"].ToString();
                    btn_AddToList.Text = "Update Stock";
                    btn_AddToList.CssClass = "btn btn-dark";
                }
            }
            else if (e.CommandName == "BarcodeCommand")
            {

            }
        }

        /// <summary>
        /// Rows whose ProductName label reads Total get no edit or barcode button and are styled as
        /// a total row.
        /// </summary>
        protected void dgv_ProductReceivedDetail_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblProductName = e.Row.FindControl("ProductName") as Label;
                Button btn_Edit = e.Row.FindControl("btnEdit") as Button;
                Button btn_Barcode = e.Row.FindControl("btnBarcode") as Button;
                if(lblProductName != null && lblProductName.Text == "Total")
                {
                    if(btn_Edit != null)
                    {
                        btn_Edit.Visible = false;
                    }
                    if (btn_Barcode != null)
                    {
                        btn_Barcode.Visible = false;
                    }
                    e.Row.CssClass = "total-row";
                    e.Row.ForeColor = System.Drawing.Color.White;
                }
            }
        }
    }


}
