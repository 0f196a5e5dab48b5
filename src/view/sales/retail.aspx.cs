/*
 * Builds or edits a retail invoice in two stages: each line item is stored as soon as it is added,
 * and the header with customer and cash totals is stored last. State survives postbacks in
 * ViewState: Retail_Id is "0" until the first line is stored and then holds the id the BLL
 * returns, and RetailModel carries the model between adds. A first load fills the retailer list,
 * resets the ids and shows the name section, and an Id query string loads that invoice for
 * editing. After each stored line the grid is reloaded from the database, and a saved invoice
 * opens its receipt in a new tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Garnodex.BLL;
using Garnodex.Models;

namespace Garnodex.view.sales
{
    public partial class retail : Page
    {
        /// <summary>
        /// A fresh RetailBLL comes with each page instance, and every read and write in the
        /// handlers below goes through it.
        /// </summary>
        RetailBLL BLL = new RetailBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            // This block runs only on the first request. On postbacks the controls keep their
            // values through view state, so running it again would rebind the retailer list and
            // reset Retail_Id, which would detach the invoice being built.
            if (!IsPostBack)
            {
                LoadRetailers();
                // The string "0" means no invoice exists yet. Convert.ToInt32 later turns it into
                // 0, and that value goes out as the invoice id until the first stored line
                // replaces it.
                ViewState["Retail_Id"] = "0";
                ViewState["RD_Id"] = "0";
                // The page starts in walk-in mode, with the name box shown and the retailer
                // dropdown hidden. LoadInvoiceForEdit may switch this for an invoice that has a
                // customer.
                ShowHideSections(false);
                // This must run after LoadRetailers, so the dropdown already holds its items when
                // an edited invoice selects its stored customer.
                ReadQueryString();
            }
        }

        private void ReadQueryString()
        {
            // Only the presence of Id is tested. Its text goes to the BLL unchanged, and later
            // handlers parse it with Convert.ToInt32 once it is stored as Retail_Id.
            if (Request.QueryString["Id"] != null)
            {
                string Id = Request.QueryString["Id"];
                LoadInvoiceForEdit(Id);
            }
        }

        /// <summary>
        /// Table 0 is the invoice header and table 1 its item rows. An exception shows its message.
        /// </summary>
        private void LoadInvoiceForEdit(string Id)
        {
            try
            {
                DataSet DS = BLL.GetRetailSales(Id);
                // With fewer than two tables the form is left as it is. With two tables but no
                // header row, Rows[0] throws and the catch shows the message.
                if (DS.Tables.Count > 1)
                {
                    
                    dgv.DataSource = DS.Tables[1];
                    dgv.DataBind();
                    DataTable DT = DS.Tables[0];

                    // A Customer_Id of "0" marks a buyer stored by name only. Any other value is a
                    // retailer's UserProfile_Id, matching the value field of ddlRetailer.
                    if (DT.Rows[0]["Customer_Id"].ToString() == "0")
                    {
                        rdoCustomer.Checked = false;
                        rdoNonCustomer.Checked = true;
                        txtName.Text = DT.Rows[0]["Name"].ToString();
                        customerSection.Visible = false;
                        nonCustomerSection.Visible = true;
                    }
                    else
                    {
                        rdoCustomer.Checked = true;
                        rdoNonCustomer.Checked = false;
                        // Throws if the stored customer is not among the loaded retailers; the
                        // catch below then shows the failure.
                        ddlRetailer.SelectedValue = DT.Rows[0]["Customer_Id"].ToString();
                        customerSection.Visible = true;
                        nonCustomerSection.Visible = false;
                    }
                    txtMobile.Text = DT.Rows[0]["Mobile"].ToString();
                    txtEmail.Text = DT.Rows[0]["Email"].ToString();
                    txtCashReceive.Text = DT.Rows[0]["Recivedcash"].ToString();
                    txtBalCash.Text = DT.Rows[0]["BalCash"].ToString();
                    txtAmount.Text = DT.Rows[0]["TotalCash"].ToString();
                    // The new caption only labels the button. The stored Id is what ties later
                    // line adds and the final save to this invoice.
                    btn_SaveInvoice.Text = "Update Invoice";
                    ViewState["Retail_Id"] = Id;
                }

            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.InnerText = ex.Message;
                lbl_ErrorMessage.Visible = true;
            }
        }

  

        private void LoadRetailers()
        {
            // With no rows the dropdown stays empty and lacks the "0" placeholder that
            // btn_SaveInvoice_Click tests through SelectedItem.
            DataTable dt = BLL.GetReatiler(6);
            if (dt.Rows.Count > 0)
            {
                ddlRetailer.DataSource = dt;
                ddlRetailer.DataTextField = "Name";
                ddlRetailer.DataValueField = "UserProfile_Id";
                ddlRetailer.DataBind();
                ddlRetailer.Items.Insert(0, new ListItem("Select Retailer", "0"));
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            string articleNumber = txtArticle.Text;

            // The fields are filled from the first matching receiving row. An empty article
            // number, or one with no match, leaves the fields unchanged and shows no message.
            if (!string.IsNullOrEmpty(articleNumber))
            {
                DataTable dt = BLL.GetProductReceivingdetail(articleNumber);
                if (dt != null && dt.Rows.Count > 0)
                {
                    txtcategory.Text = dt.Rows[0]["ProductName"].ToString();
                    txtWeight.Text = dt.Rows[0]["Weight"].ToString();
                    txtStoneWeight.Text = dt.Rows[0]["StoneWeight"].ToString();
                    txtDiamondweight.Text = dt.Rows[0]["DiamondWeight"].ToString();
                    txtMotiWeight.Text = dt.Rows[0]["MotiWeight"].ToString();
                    txt_Netweight.Text = dt.Rows[0]["NetWeight"].ToString();
                    // The final weight starts equal to the net weight. btnAddToList_Click reads
                    // txt_FinalWeight, not txt_Netweight, as the line's NetWeight.
                    txt_FinalWeight.Text = dt.Rows[0]["NetWeight"].ToString();
                    // The hidden field carries Product_Id across the postback to
                    // btnAddToList_Click, which parses it with Convert.ToInt32.
                    Category_Id.Value =  dt.Rows[0]["Product_Id"].ToString();
                    txt_karat.Text = dt.Rows[0]["Karat"].ToString();
                }
               
            }
        }

        protected void btnAddToList_Click(object sender, EventArgs e)
        {
            RetailModel RS = new RetailModel();
            RetailDetailModel SD = new RetailDetailModel();
            // Any error left from an earlier click is hidden before the checks run, so only this
            // click's outcome is shown.
            lbl_ErrorMessage.Visible = false;
            try
            {
                // Only an exact "0" or empty text is refused here. Text such as "abc" passes this
                // check, then Convert.ToDecimal below throws and the catch shows the parse
                // message.
                if (txtWeight.Text == "0"  || txtWeight.Text == "")
                {
                    lbl_ErrorMessage.InnerText = "Please Enter Weight";
                    lbl_ErrorMessage.Visible = true;
                    txtWeight.BorderColor = Color.Red;
                    return;
                }
                else
                {
                    txtWeight.BorderColor = Color.Black;
                }
                // A new line needs an image: without a file the add stops here, before any parsing
                // or saving. An update may keep the line's image.
                if (fileUpload.HasFile == false)
                {
                    if (btnAddToList.Text != "Update" || lbl_Image.Text == null)
                    {
                        lbl_ErrorMessage.InnerText = "Please Upload Image of the Product";
                        lbl_ErrorMessage.Visible = true;
                        return;
                    }
                }
                if (txt_RatePerGram.Text == "0" || txt_RatePerGram.Text == "")
                {
                    lbl_ErrorMessage.InnerText = "Please Enter Rate Per Gram";
                    lbl_ErrorMessage.Visible = true;
                    txt_RatePerGram.BorderColor = Color.Red;
                    return;
                }
                else
                {
                    txt_RatePerGram.BorderColor = Color.Black;
                }
                // The model saved after the previous successful add is restored, so its list keeps
                // the earlier lines. The first add starts from a new, empty RetailModel.
                if (this.ViewState["RetailModel"] != null)
                {
                    RS = (RetailModel)this.ViewState["RetailModel"];
                }
                // Retail_Id is 0 before the first stored line and the BLL's returned id after it,
                // so every line of one invoice carries the same id.
                RS.Retail_Id = Convert.ToInt32(ViewState["Retail_Id"]);
                // This page sets RD_Id only in Page_Load, so every line is sent with RD_Id 0.
                SD.RD_Id = Convert.ToInt32(ViewState["RD_Id"]);
                // Every box parsed below must hold a number. Convert throws on empty or
                // non-numeric text, and the integer fields also refuse decimals, so a MotiPrice of
                // "12.5" fails and the catch shows the message.
                SD.Weight = Convert.ToDecimal(txtWeight.Text);
                SD.Product_Id = Convert.ToInt32(Category_Id.Value);
                SD.MotiWeight = Convert.ToDecimal(txtMotiWeight.Text);
                SD.MotiPrice = Convert.ToInt32(txtMotiPrice.Text);
                SD.StoneWeight = Convert.ToDecimal(txtStoneWeight.Text);
                SD.StonePrice = Convert.ToInt32(txtStonePrice.Text);
                SD.DiamondWeight = Convert.ToDecimal(txtDiamondweight.Text);
                SD.DiamondPrice = Convert.ToInt32(txtDiamondPrice.Text);
                SD.Polish = Convert.ToDecimal(txtWastage.Text);
                SD.MakingCharges = Convert.ToDecimal(txtMakingCharges.Text);
                SD.Discount = Convert.ToDecimal(txtDiscount.Text);
                SD.ArticleNumber = txtArticle.Text;
                // The image name is derived from the article number, so article A12 gives A12.jpg,
                // the same name the upload below is saved under.
                SD.Image = txtArticle.Text + ".jpg";
                SD.Description = txtDescription.Text;
                SD.Karat = txt_karat.Text;
                SD.NetWeight = Convert.ToDecimal(txt_FinalWeight.Text);
                SD.NetPrice = Convert.ToDecimal(txt_FinalPrice.Text);
                SD.RatePerGram = Convert.ToInt32(txt_RatePerGram.Text);
                // Gold cost is computed here rather than read from txtGoldCost. For example, a
                // final weight of 10.5 at a rate of 6000 gives 63000.
                SD.GoldCost = SD.NetWeight * SD.RatePerGram;

                // Only a new line is appended to RS.list and stamps CreatedBy. If the session
                // value is missing, ToString throws and the catch reports it.
                if (btnAddToList.Text != "Update")
                {
                    RS.CreatedBy = Session["UserProfile_Id"].ToString();
                    RS.list.Add(SD);
                }
                if(fileUpload.HasFile)
                {
                    HttpPostedFile postedFile = fileUpload.PostedFile;

                    // The folder is normalised to a full path that ends in a separator, so the
                    // StartsWith test below compares whole directory names.
                    string uploadFolder = Path.GetFullPath(Server.MapPath("~/Upload/"));
                    if (!uploadFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        uploadFolder += Path.DirectorySeparatorChar;
                    }
                    // GetFullPath resolves any ".." or separators inside the article number. If
                    // the result leaves the upload folder, the add stops before anything is
                    // written or stored.
                    string filePath = Path.GetFullPath(uploadFolder + txtArticle.Text + ".jpg");
                    if (!filePath.StartsWith(uploadFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        lbl_ErrorMessage.InnerText = "Invalid Article Number";
                        lbl_ErrorMessage.Visible = true;
                        return;
                    }
                    // The file is written before the BLL call below, so it stays on disk even when
                    // that insert fails.
                    postedFile.SaveAs(filePath);
                }
               
                // The button caption goes to the BLL as the action; the BLL inserts either way.
                Response response = BLL.InsertRetailDetail(ref RS, ref SD, btnAddToList.Text);
                // A positive ResponseId means the line was stored. For a new line it is also the
                // invoice id that later adds and the final save reuse.
                if (response.ResponseId > 0)
                {
                    if (btnAddToList.Text == "Update")
                    {
                        btnAddToList.Text = "Add to list";
                        ViewState["SD_Id"] = "0";
                    }
                    else
                    {
                        ViewState["Retail_Id"] = response.ResponseId;
                    }
                    
                    CLearFields();
                    // The grid is rebuilt from the database by Retail_Id, not from RS.list, so it
                    // shows what was actually stored.
                    LoadRetailSale();
                    // The model is stored only after success, so a failed add leaves no line in
                    // it. To be kept in view state, RetailModel must be serializable.
                    this.ViewState["RetailModel"] = RS;
                    txtWeight.Focus();
                    lbl_ErrorMessage.Visible = false;
                    // toggleAccordion() runs in the browser once the response loads, registered
                    // through the ScriptManager.
                    ScriptManager.RegisterStartupScript(this, GetType(), "ToggleAccordion", "toggleAccordion();", true);
                }
                else
                {
                    lbl_ErrorMessage.InnerText = response.Message;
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
        /// Most line-item inputs are reset to "0", so the next add parses numbers rather than empty
        /// text. The article box is emptied instead, and the customer, amount and cash boxes keep
        /// their values.
        /// </summary>
        private void CLearFields()
        {
            txtTotalWeight.Text = "0";
            txtWeight.Text = "0";
            txtMotiPrice.Text = "0";
            txtMotiWeight.Text = "0";
            txtStonePrice.Text = "0";
            txtStoneWeight.Text = "0";
            txtWastage.Text = "0";
            txtMakingCharges.Text = "0";
            txtDiscount.Text = "0";
            txtDescription.Text = "0";
            txt_Netweight.Text = "0";
            txtwastageP.Text = "0";
            txt_FinalWeight.Text = "0"; 
            txt_TotalPrice.Text = "0";
            txt_FinalPrice.Text = "0";
            txtArticle.Text = "";
            txt_RatePerGram.Text = "0";
            txtGoldCost.Text = "0";
            txt_karat.Text = "0";
            txt_RatePerGram.Text = "0";
        }
        /// <summary>
        /// Whatever row the BLL returns last supplies the totals: its NetWeight and NetPrice fill
        /// txtTotalWeight and txtAmount. With no rows, the grid and both boxes keep their previous
        /// contents.
        /// </summary>
        protected void LoadRetailSale()
        {
            DataTable dt = BLL.GetSalesDeatils(Convert.ToInt32(ViewState["Retail_Id"]));
            if (dt.Rows.Count > 0)
            {
                dgv.DataSource = dt;
                dgv.DataBind();
                txtTotalWeight.Text = dt.Rows[dt.Rows.Count - 1]["NetWeight"].ToString();
                txtAmount.Text = dt.Rows[dt.Rows.Count - 1]["NetPrice"].ToString();

            }
        }



        protected void btn_SaveInvoice_Click(object sender, EventArgs e)
        {
            lbl_ErrorMessage.Visible = false;
            RetailModel RS = new RetailModel();
            try
            {
                // The model built by the line adds is restored. If nothing was added, a new model
                // is used, and Retail_Id still comes from view state below.
                if (this.ViewState["RetailModel"] != null)
                {
                    RS = (RetailModel)this.ViewState["RetailModel"];
                }
                // Any text of 10 or more characters passes, because only its length is checked,
                // not its content.
                if (txtMobile.Text == "" || txtMobile.Text.Length < 10)
                {
                    lbl_ErrorMessage.InnerText = "Please Enter Mobile Number";
                    lbl_ErrorMessage.Visible = true;
                    txtMobile.BorderColor = Color.Red;
                    return;
                }
              
                // If neither radio is checked, Name and Customer_Id keep whatever the restored
                // model already held.
                if (rdoCustomer.Checked)
                {
                    // Validate Dropdown Selection
                    if (ddlRetailer.SelectedItem.Value == "0")
                    {
                        lbl_ErrorMessage.InnerText = "Please Select Customer Name from DropDown!";
                        lbl_ErrorMessage.Visible = true;
                        txtName.BorderColor = Color.Red;
                        return;
                    }
                    RS.Name = ddlRetailer.SelectedItem.Text;
                    // The retailer's UserProfile_Id is stored as Customer_Id, the same value
                    // LoadInvoiceForEdit selects when the invoice is reopened.
                    RS.Customer_Id = Convert.ToInt32(ddlRetailer.SelectedItem.Value);
                }
                else if(rdoNonCustomer.Checked)
                { 
                        

                        if (txtName.Text == "")
                        {
                            // Expand Panel for NonCustomer
                            ScriptManager.RegisterStartupScript(this, GetType(), "ExpandPanel", "expandCollapsePanel('collapseOne', 'expand');", true);
                            // It uses a different key from the expand script. The ScriptManager
                            // ignores a second registration with the same type and key, so both
                            // scripts run only because the keys differ.
                            ScriptManager.RegisterStartupScript(this, GetType(), "CollapsePanel", "expandCollapsePanel('collapseThree', 'collapse');", true);

                            lbl_ErrorMessage.InnerText = "Please Enter Customer Name";
                            lbl_ErrorMessage.Visible = true;
                            txtName.BorderColor = Color.Red;
                            return;
                        }

                        RS.Name = txtName.Text;
                        // Zero marks a name-only buyer, the value LoadInvoiceForEdit tests to
                        // restore walk-in mode.
                        RS.Customer_Id = 0;
                    }
                // The cash and total boxes are sent as raw text. Only Retail_Id is parsed here.
                RS.Retail_Id = Convert.ToInt32(ViewState["Retail_Id"]);
                RS.Mobile = txtMobile.Text;
                RS.Email = txtEmail.Text;
                RS.TotalCash = txtAmount.Text;
                RS.ReceivedCash = txtCashReceive.Text;
                RS.BalCash = txtBalCash.Text;
                // ModifiedBy is stamped on every save, while CreatedBy is set only when a new line
                // is added.
                RS.ModifiedBy = Session["UserProfile_Id"].ToString();

                Response response = BLL.InsertRetailSale(RS);
                if (response.ResponseId > 0)
                {

                    
                    CLearFields();
                    txtName.Text = txtMobile.Text = txtEmail.Text = "";
                    txtAmount.Text = txtCashReceive.Text = txtBalCash.Text = "0";
                    dgv.DataSource = null;
                    dgv.DataBind();
                    lbl_ErrorMessage.Visible = false;

                 // The URL is built before Retail_Id is reset two lines down. Swapping those steps
                 // would open the receipt for id 0.
                 string receiptPageUrl = "../Sale/Receipt.aspx?Id=" + ViewState["Retail_Id"]?.ToString();
                 string script = "window.open('" + receiptPageUrl + "', '_blank');";
                 ViewState["Retail_Id"] = 0;
                 // Clearing the model lets the next add start a new invoice with an empty list.
                 ViewState["RetailModel"] = null;
                   // The new tab opens once the returned page loads in the browser.
                   ClientScript.RegisterStartupScript(this.GetType(), "openNewTab", script, true);


                }
                else
                {
                    lbl_ErrorMessage.InnerText = response.Message;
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
        /// This only toggles visibility. The customer choice itself is read from the radios when
        /// the invoice is saved.
        /// </summary>
        protected void rdoCustomer_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideSections(true);
        }

        protected void rdoNonCustomer_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideSections(false);
        }

        /// <summary>
        /// The two sections are always opposite, so exactly one of them is visible.
        /// </summary>
        private void ShowHideSections(bool isCustomer)
        {
            customerSection.Visible = isCustomer;
            nonCustomerSection.Visible = !isCustomer;
        }
    }
}
