/*
 * Code-behind for the account form, used to create new user profiles and edit existing ones. On
 * the first load it fills the user type, city and agent lists, and a session user type of "4" is
 * limited to the Jeweller option with the existing-account picker hidden. Choosing a user type
 * clears the form, loads that type's accounts and shows the field columns that type uses. Choosing
 * an existing account fills the form from the stored row and swaps the create button for update.
 * Create and update copy form values into the page's AccountModel, send it to AccountBLL and show
 * the returned message. On success they save the uploaded picture under the mobile number and
 * reload the account list.
 */
using Garnodex.BLL;
using Garnodex.Models;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Garnodex.view
{
    public partial class accounts : System.Web.UI.Page
    {
        private AccountBLL BLL;
        /// <summary>
        /// A new page instance, and so a new model, is built for each request, so the BLL only
        /// receives values copied in during the current postback.
        /// </summary>
        AccountModel obj = new AccountModel();
        public accounts()
        {
            this.BLL = new AccountBLL();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists are bound only once because dropdown items are kept in view state across
            // postbacks.
            if (!IsPostBack)
            {
                btn_updateAccount.Visible = false;
                btn_CreateAccount.Visible = true;
                
                // Users whose session type is "4" can only add Jeweller accounts (value "2") and
                // get no existing-account picker.
                if (Session["UserType_Id"].ToString() == "4")
                {
                    DDL_UserType.Items.Insert(0, new ListItem("Select User", "0"));
                    DDL_UserType.Items.Insert(1, new ListItem("Jeweller", "2"));
                    ddl_existAccount.Visible = false;
                    lbl_existingaccount.Visible = false;
                }
                else
                {
                    LoadUserType();
                }
                DDL_City.DataSource = this.BLL.GetCities();
                DDL_City.DataTextField = "Name";
                DDL_City.DataValueField = "Id";
                DDL_City.DataBind();
                // The "0" placeholder is what the reset code selects through SelectedValue = "0".
                // Setting a value that the list lacks throws, so it must stay.
                DDL_City.Items.Insert(0, new ListItem("Select City", "0"));

                // Agent ids come from the "Agent_id" column, and the existing-account loader later
                // selects from the row's "Agent_Id".
                DDl_Agent.DataSource = this.BLL.AgentTypes();
                DDl_Agent.DataTextField = "Name";
                DDl_Agent.DataValueField = "Agent_id";
                DDl_Agent.DataBind();
                DDl_Agent.Items.Insert(0, new ListItem("Select Agent", "0"));
            }
        }

        /// <summary>
        /// Every other session type gets the full list of user types from the BLL.
        /// </summary>
        private void LoadUserType()
        {
            DDL_UserType.DataSource = this.BLL.GetUserTypes();
            DDL_UserType.DataTextField = "Name";
            DDL_UserType.DataValueField = "Id";
            DDL_UserType.DataBind();
            DDL_UserType.Items.Insert(0, new ListItem("Select UserType", "0"));
        }

        /// <summary>
        /// Filters by whatever obj.UserType_Id the current handler set. It is called after a save
        /// so that the new or changed account shows in the picker.
        /// </summary>
        private void LoadExistingAccounts()
        {
            ddl_existAccount.DataSource = this.BLL.GetExistedUser(obj);
            ddl_existAccount.DataTextField = "Name";
            ddl_existAccount.DataValueField = "Id";
            ddl_existAccount.DataBind();
            ddl_existAccount.Items.Insert(0, new ListItem("Select Existing Account", "0"));
        }

        /// <summary>
        /// Runs getvisiblevalue first, then overwrites most fields directly whatever their
        /// visibility. City_Id is set only through getvisiblevalue, so it is sent only when the
        /// city column is visible.
        /// </summary>
        protected void btn_CreateAccount_Click(object sender, EventArgs e)
        {
            getvisiblevalue();
            int id = 0;
            // If parsing fails, the model keeps its initial user type.
            if (int.TryParse(DDL_UserType.SelectedValue, out id))
            {
                obj.UserType_Id = id;
            }
            // Picture names come from the mobile number, so mobile "12345" stores "12345.jpg", the
            // same name that save_image writes.
            obj.Image = image.HasFile ? txt_Mobile.Text + ".jpg" : "";
            obj.Name = txt_Name.Text;
            obj.Mobile = txt_Mobile.Text;
            obj.Landline = txt_Landline.Text;
            // The agent placeholder gives 0.
            obj.Agent_Id = Convert.ToInt32(DDl_Agent.SelectedItem.Value);
            obj.Address = txt_address.Text;
            obj.CarOf = txt_careof.Text;
            obj.ShopName = txt_ShopName.Text;
            obj.shortname = txt_shortname.Text;
            double commission;
            // An empty or unparseable entry becomes 0.0, while "2.5" gives 2.5. Parsing uses the
            // server's current culture.
            if (double.TryParse(txt_commission.Text, out commission))
            {
                obj.Comission = commission;
            }
            else
            {
                obj.Comission = 0.0;
            }
            // The creator's profile id and type come from the values stored at login. A missing
            // entry converts to 0.
            obj.Created_By = Convert.ToInt32(Session["UserProfile_Id"]);
            obj.CreatedByUserType = Convert.ToInt32(Session["UserType_Id"]);

            Response response = this.BLL.CreateUserProfile(obj);
            // A negative ResponseId means failure. The form keeps its values so they can be
            // corrected, and zero or above counts as success.
            if (response.ResponseId < 0)
            {
                lbl_error.InnerText = response.Message;
                lbl_error.Visible = true;
                lbl_success.Visible = false;
            }
            else
            {
                lbl_success.InnerText = response.Message;
                lbl_success.Visible = true;
                lbl_error.Visible = false;

                //saving image
                save_image();
                // Rebinds the picker for the current type, then clears the text fields and city.
                // The user type, agent and short name stay as chosen.
                LoadExistingAccounts();
                txt_Name.Text = "";
                txt_Mobile.Text = "";
                txt_Landline.Text = "";
                DDL_City.SelectedValue = "0";
                txt_careof.Text = "";
                txt_ShopName.Text = "";
                txt_address.Text = "";
                txt_commission.Text = "";
            }
        }

        /// <summary>
        /// Every type change resets the form to create mode before applying the column layout for
        /// the chosen type.
        /// </summary>
        protected void DDL_UserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_CreateAccount.Visible = true;
            btn_updateAccount.Visible = false;
            txt_Name.Text = "";
            txt_Mobile.Text = "";
            txt_Landline.Text = "";
            DDL_City.SelectedValue = "0";
            txt_careof.Text = "";
            txt_ShopName.Text = "";
            txt_address.Text = "";
            txt_commission.Text = "";
            // The placeholder skips the lookup, so the existing-account list keeps its earlier
            // items.
            if (DDL_UserType.SelectedValue != "0")
            {
                ddl_existAccount.Items.Clear();
                int userType_Id;
                int.TryParse(DDL_UserType.SelectedValue, out userType_Id);
                // Storing the type in obj is what makes GetExistedUser return only that type's
                // accounts.
                obj.UserType_Id = userType_Id;
                ddl_existAccount.DataSource = this.BLL.GetExistedUser(obj);
                ddl_existAccount.DataTextField = "Name";
                ddl_existAccount.DataValueField = "Id";
                ddl_existAccount.DataBind();
                ddl_existAccount.Items.Insert(0, new ListItem("Select Existing Account", "0"));
            }

            // Column visibility decides what gets saved. Hidden server controls are not rendered,
            // so their inputs are not posted, and getvisiblevalue reads only the visible columns.
            if (DDL_UserType.SelectedValue == "1")
            {
                namecol.Visible = true;
                mobilecol.Visible = true;
                landlinecol.Visible = true;
                citycol.Visible = true;
                careofcol.Visible = true;

                shopnamecol.Visible = false;
                addrcol.Visible = false;
                agent_ID_col.Visible = false;
                Commision_col.Visible = false;
                referenceIMG_col.Visible = false;
                Account_Status_col.Visible = false;
                formCheck.Checked = false;
            }

            //For Jeweller
            if (DDL_UserType.SelectedValue == "2")
            {
                // Jewellers see every column except account status, so their saves include agent,
                // commission and picture.
                namecol.Visible = true;
                mobilecol.Visible = true;
                landlinecol.Visible = true;
                citycol.Visible = true;
                careofcol.Visible = true;
                shopnamecol.Visible = true;
                addrcol.Visible = true;
                agent_ID_col.Visible = true;
                Commision_col.Visible = true;
                referenceIMG_col.Visible = true;
                Account_Status_col.Visible = false;
            }

            // Types "3" and "4" share one layout: name, mobile and commission only.
            if (DDL_UserType.SelectedValue == "3")
            {
                namecol.Visible = true;
                mobilecol.Visible = true;
                landlinecol.Visible = false;
                citycol.Visible = false;
                careofcol.Visible = false;
                shopnamecol.Visible = false;
                addrcol.Visible = false;
                agent_ID_col.Visible = false;
                Commision_col.Visible = true;
                referenceIMG_col.Visible = false;
                Account_Status_col.Visible = false;
            }

            if (DDL_UserType.SelectedValue == "4")
            {
                namecol.Visible = true;
                mobilecol.Visible = true;
                landlinecol.Visible = false;
                citycol.Visible = false;
                careofcol.Visible = false;
                shopnamecol.Visible = false;
                addrcol.Visible = false;
                agent_ID_col.Visible = false;
                Commision_col.Visible = true;
                referenceIMG_col.Visible = false;
                Account_Status_col.Visible = false;
            }

            // Types "5", "7" and "6" show only name and mobile. Any value with no branch leaves
            // the previous layout in place.
            if (DDL_UserType.SelectedValue == "5")
            {
                namecol.Visible = true;
                mobilecol.Visible = true;
                landlinecol.Visible = false;
                citycol.Visible = false;
                careofcol.Visible = false;
                shopnamecol.Visible = false;
                addrcol.Visible = false;
                agent_ID_col.Visible = false;
                Commision_col.Visible = false;
                referenceIMG_col.Visible = false;
                Account_Status_col.Visible = false;
            }

            if (DDL_UserType.SelectedValue == "7")
            {
                namecol.Visible = true;
                mobilecol.Visible = true;
                landlinecol.Visible = false;
                citycol.Visible = false;
                careofcol.Visible = false;
                shopnamecol.Visible = false;
                addrcol.Visible = false;
                agent_ID_col.Visible = false;
                Commision_col.Visible = false;
                referenceIMG_col.Visible = false;
                Account_Status_col.Visible = false;
            }

            if (DDL_UserType.SelectedValue == "6")
            {
                namecol.Visible = true;
                mobilecol.Visible = true;
                landlinecol.Visible = false;
                citycol.Visible = false;
                careofcol.Visible = false;
                shopnamecol.Visible = false;
                addrcol.Visible = false;
                agent_ID_col.Visible = false;
                Commision_col.Visible = false;
                referenceIMG_col.Visible = false;
                Account_Status_col.Visible = false;
            }
            // Switches to update mode whenever an account is still selected after the list
            // handling above.
            if (ddl_existAccount.SelectedValue != "0")
            {
                btn_CreateAccount.Visible = false;
                btn_updateAccount.Visible = true;
            }
        }

        /// <summary>
        /// Saves the uploaded file into ~/Profile_Pic, creating the folder when needed. A later
        /// upload for the same mobile number replaces the earlier file.
        /// </summary>
        protected void save_image()
        {
            // The name is built from the mobile box as it stands at save time, matching obj.Image,
            // e.g. "12345.jpg".
            string filename = txt_Mobile.Text + ".jpg";
            if (image.HasFile)
            {
                try
                {
                    // GetFileName keeps only the last path segment, so "a/b.jpg" becomes "b.jpg".
                    string fileName = System.IO.Path.GetFileName(filename);
                    string folderPath = Server.MapPath("~/Profile_Pic/");
                    if (!System.IO.Directory.Exists(folderPath))
                    {
                        System.IO.Directory.CreateDirectory(folderPath);
                    }
                    string filePath = System.IO.Path.Combine(folderPath, fileName);
                    image.SaveAs(filePath);
                    // Response.Write emits this text straight into the response, ahead of the
                    // rendered page.
                    Response.Write("File uploaded successfully.");
                }
                catch (Exception ex)
                {
                    // Errors are written out instead of raised, and the account record has already
                    // been saved by this point.
                    Response.Write("Error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The placeholder returns the form to an empty create state. Any other choice loads that
        /// profile and switches to update mode.
        /// </summary>
        protected void ddl_existAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_success.Visible = false;
            lbl_error.Visible = false;
            if (ddl_existAccount.SelectedValue == "0")
            {
                txt_Name.Text = "";
                txt_Mobile.Text = "";
                txt_Landline.Text = "";
                DDL_City.SelectedValue = "0";
                txt_careof.Text = "";
                txt_ShopName.Text = "";
                txt_address.Text = "";
                txt_commission.Text = "";

                btn_CreateAccount.Visible = true;
                btn_updateAccount.Visible = false;
            }
            else
            {
                string userProfile_Id = ddl_existAccount.SelectedItem.Value;
                DataTable dt = this.BLL.GetUserData(userProfile_Id);
                // With no row returned, the form and buttons stay as they were.
                if (dt.Rows.Count > 0)
                {
                    if (ddl_existAccount.SelectedValue != "0")
                    {
                        btn_CreateAccount.Visible = false;
                        btn_updateAccount.Visible = true;
                    }
                    txt_Name.Text = dt.Rows[0]["Name"].ToString();
                    txt_Mobile.Text = dt.Rows[0]["Mobile"].ToString();
                    txt_Landline.Text = dt.Rows[0]["Landline"].ToString();
                    txt_ShopName.Text = dt.Rows[0]["shopname"].ToString();
                    // The stored city and agent ids must match items in the bound lists, because
                    // setting a missing SelectedValue throws.
                    DDL_City.SelectedValue = dt.Rows[0]["City_Id"].ToString();
                    txt_careof.Text = dt.Rows[0]["CareOf"].ToString();
                    txt_address.Text = dt.Rows[0]["Address"].ToString();
                    DDl_Agent.SelectedValue = dt.Rows[0]["Agent_Id"].ToString();
                    txt_commission.Text = dt.Rows[0]["Commission"].ToString();
                }
            }
        }
        /// <summary>
        /// Unlike create, field values come only from getvisiblevalue, so fields in hidden columns
        /// are left at the model's initial values. The profile id comes from the existing-account
        /// picker, and its placeholder gives 0.
        /// </summary>
        protected void btn_updateAccount_Click(object sender, EventArgs e)
        {
            getvisiblevalue();
            obj.ModifiedBy = Convert.ToInt32(Session["UserProfile_Id"]);
            int id = 0;
            if (int.TryParse(DDL_UserType.SelectedValue, out id))
            {
                obj.UserType_Id = id;
            }
            // The id variable is reused here, and a failed parse leaves UserProfile_Id unset.
            if (int.TryParse(ddl_existAccount.SelectedValue, out id))
            {
                obj.UserProfile_Id = id;
            }
            Response response = this.BLL.UpdateUserProfile(obj);
            if (response.ResponseId < 0)
            {
                lbl_error.InnerText = response.Message;
                lbl_error.Visible = true;
                lbl_success.Visible = false;
                // Returning early on failure means no picture is saved and the list is not
                // reloaded.
                return;
            }
            lbl_success.InnerText = response.Message;
            lbl_success.Visible = true;
            lbl_error.Visible = false;

            //saving image
            save_image();
            LoadExistingAccounts();
        }

        /// <summary>
        /// Copies a field into obj only when its column is visible. Before any user type is chosen,
        /// the columns keep their markup defaults.
        /// </summary>
        protected void getvisiblevalue()
        {
            if (this.referenceIMG_col.Visible)
            {
                obj.Image = image.HasFile ? txt_Mobile.Text + ".jpg" : "";
            }
            if (this.namecol.Visible)
            {
                obj.Name = txt_Name.Text;
            }
            if (this.mobilecol.Visible)
            {
                obj.Mobile = txt_Mobile.Text;
            }
            if (this.landlinecol.Visible)
            {
                obj.Landline = txt_Landline.Text;
            }
            int id;
            // City_Id is set nowhere else, so create and update both depend on this branch for it.
            if (this.citycol.Visible)
            {
                id = 0;
                if (int.TryParse(DDL_City.SelectedValue, out id))
                {
                    obj.City_Id = id;
                }
            }
            if (this.addrcol.Visible)
            {
                obj.Address = txt_address.Text;
            }
            if (this.agent_ID_col.Visible)
            {
                // The agent placeholder converts to 0.
                obj.Agent_Id = Convert.ToInt32(DDl_Agent.SelectedItem.Value);
            }
            if (this.careofcol.Visible)
            {
                obj.CarOf = txt_careof.Text;
            }
            if (this.shopnamecol.Visible)
            {
                obj.ShopName = txt_ShopName.Text;
            }
            if (this.Commision_col.Visible)
            {
                double commission;
                // Unlike create, an unparseable commission here leaves the model's value untouched
                // rather than forcing 0.0.
                if (double.TryParse(txt_commission.Text, out commission))
                {
                    obj.Comission = commission;
                }
            }
        }
    }
}
