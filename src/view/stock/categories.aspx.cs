/*
 * Shows product categories in a dropdown and a grid and adds new ones. get_Category fills both
 * controls from one DataTable on the first request and after each add; an empty table leaves them
 * unbound. add_Click inserts the text of the quantity box as a category, with Session["sUserId"]
 * as the user, and then reloads both controls.
 */
using Garnodex.BLL;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Garnodex.view.stock
{
    public partial class categories : System.Web.UI.Page
    {
        CategoriesBLL CBLL = new CategoriesBLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) 
            {
                get_Category();
            }
        }
        protected void get_Category()
        {
            DataTable dtCategory = CBLL.get_Product_Category();
            if (dtCategory.Rows.Count > 0) 
            {
                category.DataSource = dtCategory;
                category.DataTextField = "Name";
                category.DataValueField = "PC_Id";
                category.DataBind();
                category_grid.DataSource = dtCategory;
                category_grid.DataBind();
                category_grid.Visible = true;
            }
        }
        protected void category_grid_RowDataBound(object sender, GridViewRowEventArgs e)
        {

        }

        protected void category_grid_RowCommand(object sender, GridViewCommandEventArgs e)
        {

        }
        protected void add_Click(object sender, EventArgs e)
        {
            CBLL.insert_Category(quantity.Text ,Session["sUserId"].ToString());
            get_Category();
        }

    }
}
