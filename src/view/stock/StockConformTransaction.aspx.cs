/*
 * Lists confirmed product receipts. A row's view command shows its detail lines below, and its
 * edit command sends the user to add_stock.aspx with the receipt id.
 */
using Garnodex.BLL;
using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;

namespace Garnodex.View.Stock
{
    public partial class StockConformTransaction : System.Web.UI.Page
    {
        StockBLL BLL = new StockBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadConformedTransaction();
            }
        }

        /// <summary>
        /// With no rows the grid is not bound, so it renders nothing on first load.
        /// </summary>
        private void LoadConformedTransaction()
        {
            DataTable dataTable = BLL.GetConformProductReceived();
            if (dataTable.Rows.Count > 0)
            {
                dgv_ConformTransaction.DataSource = dataTable;
                dgv_ConformTransaction.DataBind();
            }
        }

        protected void dgv_ConformTransaction_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            
        }

        protected void dgv_ConformTransaction_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            // Check the command name  
            if (e.CommandName == "ViewCommand")
            {
                // Get the argument (ID) that was passed with the command  
                string id = e.CommandArgument.ToString();
                // Convert.ToInt32 throws when the argument is not numeric. Detail lines come from
                // the second table, so the detail grid is rebound only when at least two tables
                // return.
                DataSet dataSet = BLL.GetProductReceived(Convert.ToInt32(id));
                if (dataSet != null)
                {
                    if (dataSet.Tables.Count >= 2)
                    {
                        dgv_Detail.DataSource = dataSet.Tables[1];
                        dgv_Detail.DataBind();
                    }
                }
            }
            if (e.CommandName == "EditCommand")
            {
                // Get the receipt id from the command argument  
                int PrId = Convert.ToInt32(e.CommandArgument);

                // Navigates away in the same tab, unlike the view command, which stays on this
                // page.
                Response.Redirect($"add_stock.aspx?Id={PrId}");
            }
        }
    }
}
