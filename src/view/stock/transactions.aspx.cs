/*
 * Lists temporary stock receipts and lets the user edit or discard them. Discard takes two steps:
 * the row command stores the receipt id in ViewState["PR_Id"], writes a confirmation naming the
 * invoice number and opens a client-side modal, and btn_Discard then calls DiscardProductReceive
 * with the current user. Edit sends the receipt id to add_stock.aspx as Id, and that page opens
 * the receipt for editing. The grid is rebound from the database after a discard and on each page
 * change.
 */
using Garnodex.BLL;
using Garnodex.Models;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Garnodex.view.stock
{
    public partial class transactions : System.Web.UI.Page
    {
        StockBLL BLL = new StockBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                LoadTemporaryTransaction();
            }
        }
        private void LoadTemporaryTransaction()
        {
            DataTable dt = BLL.GetTemporaryProductReceived();
            dgv_Temporary.DataSource = dt;
            dgv_Temporary.DataBind();
        }

        protected void dgv_Temporary_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DiscardCommand")
            {
                int PrId = Convert.ToInt32(e.CommandArgument);
                // The clicked button's naming container is its grid row, which holds the invoice
                // number label.
                GridViewRow row = (GridViewRow)((Button)e.CommandSource).NamingContainer;
                Label InvaoiceNumber = row.FindControl("InvoiceNumber") as Label;
                if (InvaoiceNumber != null)
                {
                    lbl_Message.Text = "Do you Really want to Discard Invoice Number " + InvaoiceNumber.Text;
                    ViewState["PR_Id"] = PrId;
                    // Runs openModal() in the browser once the postback renders; if the label is
                    // missing, no id is stored and no modal opens.
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "CallMyFunction", "openModal()", true);
                }
            }
            else if (e.CommandName == "EditCommand")
            {

                int PrId = Convert.ToInt32(e.CommandArgument);
                Response.Redirect("add_stock.aspx?Id=" + PrId.ToString());
            }
        }

        protected void btn_Discard_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs PR_Id from an earlier DiscardCommand; if it is absent, ToString throws and
                // the message is shown.
                Response dbResult = BLL.DiscardProductReceive(Convert.ToInt32(ViewState["PR_Id"].ToString()), Session["sUserId"].ToString());
                if (dbResult.ResponseId > 0)
                {
                    lbl_SucessMessage.InnerText = dbResult.Message;
                    lbl_SucessMessage.Visible = true;
                    lbl_ErrorMessage.Visible = false;
                    LoadTemporaryTransaction();
                }
                else
                {
                    lbl_ErrorMessage.InnerText = dbResult.Message;
                    lbl_ErrorMessage.Visible = true;
                    lbl_SucessMessage.Visible = false;
                }
            }
            catch(Exception ex)
            {
                lbl_ErrorMessage.InnerText = ex.Message;
                lbl_ErrorMessage.Visible = true;
                lbl_SucessMessage.Visible = false;
            }
        }

        protected void dgv_Temporary_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index is set before rebinding, because each page is bound from a fresh
            // database read.
            dgv_Temporary.PageIndex = e.NewPageIndex;
            LoadTemporaryTransaction();
        }

        protected void dgv_ConformedTransaction_RowDataBound(object sender, GridViewRowEventArgs e)
        {

        }
    }
}
