/*
 * Lists retail sales between two dates and lets a user view, edit or delete one. The date range
 * defaults to today in Pakistan time and is reused after each search and deletion. Edit and delete
 * first open a client-side confirmation modal and remember the chosen sale id in ViewState; the
 * modal's button posts back to the matching handler, which reads that id. Viewing and editing open
 * pages in a new tab through startup scripts.
 */
using Garnodex.BLL;
using Garnodex.Utility;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Garnodex.View.Sale
{
    public partial class confirmretail : System.Web.UI.Page
    {
        RetailBLL BLL = new RetailBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The same yyyy-MM-dd text is both shown in the inputs and sent to
                // GetRetailDateWise.
                txtFromDate.Value = TimeZoneUtility.PakistanTime.ToString("yyyy-MM-dd");
                txtToDate.Value = TimeZoneUtility.PakistanTime.ToString("yyyy-MM-dd");
                LoadData(txtFromDate.Value, txtToDate.Value);
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData(txtFromDate.Value, txtToDate.Value);
        }
        /// <summary>
        /// The grid is bound only when more than one row returns; one row or none clears it. If no
        /// table comes back, the grid keeps its previous contents.
        /// </summary>
        private void LoadData(string From, string To)
        {
            var data = BLL.GetRetailDateWise(From, To);
            if(data.Tables.Count > 0)
            {
                if(data.Tables[0].Rows.Count > 1)
                {
                    dgv.DataSource = data.Tables[0];
                    dgv.DataBind();
                }
                else
                {
                    dgv.DataSource = null;
                    dgv.DataBind();
                }
            }
        }

        /// <summary>
        /// CommandArgument carries the sale id for every command. Cells 2, 1 and 3 feed the
        /// confirmation prompt in that order. Delete and edit register under the same script key,
        /// so a request only ever opens one modal.
        /// </summary>
        protected void dgv_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string Retail_id = e.CommandArgument.ToString();
            if (e.CommandName == "SelectDelete")
            {
                GridViewRow row = (GridViewRow)((Control)e.CommandSource).NamingContainer;
                string msg = $"Do you really want to Delete {row.Cells[2].Text} Invoice No ({row.Cells[1].Text}) having Weight {row.Cells[3].Text} gram.";
                lbl_DeleteMessage.Text = msg;
                ViewState["Retail_Id"] = Retail_id;
                string script = "<script type='text/javascript'>openDeleteModal();</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "OpenModalScript", script);
            }
            else if (e.CommandName == "SelectView")
            {
                RedirectToReceiptPage(Retail_id);
            }
            else if (e.CommandName == "SelectEdit")
            {
                GridViewRow row = (GridViewRow)((Control)e.CommandSource).NamingContainer;
                string msg = $"Do you really want to Edit {row.Cells[2].Text} Invoice No ({row.Cells[1].Text}) having Weight {row.Cells[3].Text} gram.";
                lbl_EditMessage.Text = msg;
                ViewState["Retail_Id"] = Retail_id;
                string script = "<script type='text/javascript'>openEditModal();</script>";
                ClientScript.RegisterStartupScript(this.GetType(), "OpenModalScript", script);
            }
        }
        /// <summary>
        /// Opening the receipt through window.open keeps this list in place instead of navigating
        /// away from it.
        /// </summary>
        protected void RedirectToReceiptPage(string _retail_id)
        {
            // Construct the URL for the Receipt.aspx page
            string receiptPageUrl = $"Receipt.aspx?id={_retail_id}";

            // JavaScript code to open Receipt.aspx in a new tab
            string script = $"window.open('{receiptPageUrl}', '_blank');";

            // Register the script to execute on the client side when the event occurs
            ClientScript.RegisterStartupScript(this.GetType(), "openNewTab", script, true);
        }

        /// <summary>
        /// Rows whose hidden hf_Id equals "99999" get no view, edit or delete buttons.
        /// </summary>
        protected void dgv_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                System.Web.UI.WebControls.Button btnView = (System.Web.UI.WebControls.Button)e.Row.FindControl("btnView");
                System.Web.UI.WebControls.Button btnDelete = (System.Web.UI.WebControls.Button)e.Row.FindControl("btnDelete");
                System.Web.UI.WebControls.Button btnEdit = (System.Web.UI.WebControls.Button)e.Row.FindControl("btnEdit");

                System.Web.UI.WebControls.HiddenField hf_Id = (System.Web.UI.WebControls.HiddenField)e.Row.FindControl("hf_Id");

                if (hf_Id.Value == "99999")
                {
                    btnDelete.Visible = false;
                    btnView.Visible = false;
                    btnEdit.Visible = false;
                }
            }
        }

        /// <summary>
        /// Requires an earlier SelectDelete to have stored Retail_Id in ViewState; ToString on a
        /// missing entry throws. Only one of the success and error labels is shown, and a
        /// successful delete reloads the same date range.
        /// </summary>
        protected void btn_DeleteInvoice_Click(object sender, EventArgs e)
        {
            var data = BLL.DeleteRetailSale(ViewState["Retail_Id"].ToString(), Session["UserProfile_Id"].ToString());
            if (data.ResponseId > 0)
            {
                lbl_Success.InnerText = data.Message;
                lbl_Success.Visible = true;
                lbl_ErrorMessage.Visible = false;
                LoadData(txtFromDate.Value, txtToDate.Value);
            }
            else
            {
                lbl_ErrorMessage.InnerText = data.Message;
                lbl_ErrorMessage.Visible = true;
                lbl_Success.Visible = false;

            }
        }

        /// <summary>
        /// The null-conditional leaves the id empty in the URL when nothing was stored. The script
        /// reuses the "openNewTab" key.
        /// </summary>
        protected void btn_EditInvoice_Click(object sender, EventArgs e)
        {
            string retailPageUrl = "../sales/retail.aspx?id=" + ViewState["Retail_Id"]?.ToString();

            // JavaScript code to open retail.aspx in a new tab
            string script = $"window.open('{retailPageUrl}', '_blank');";

            // Register the script to execute on the client side when the event occurs
            ClientScript.RegisterStartupScript(this.GetType(), "openNewTab", script, true);
        }
    }
}
