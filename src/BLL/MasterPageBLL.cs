/*
 * Turns data from MasterPageDAL into strings for the page: the navigation menu as HTML, the user's
 * display name and the company name.
 */
using System;
using System.Data;
using Garnodex.DAL;
using Garnodex.Models;

namespace Garnodex.BLL
{
    public class MasterPageBLL
    {
        MasterPageDAL MDAL;
        public MasterPageBLL()
        {
            MDAL = new MasterPageDAL();
        }

        /// <summary>
        /// Rows must arrive with each section's pages next to each other, because a header opens
        /// whenever Section differs from the previous row, so a section that reappears later gets a
        /// second header.
        /// </summary>
        public string GenerateMenu(MasterPageModel obj)
        {
            // Numbers the collapse ids; for rows (A,p1),(A,p2),(B,p3), section A gets
            // collapseCategory1 with two links and B gets collapseCategory2 with one.
            int index = 1;
            string returnHtml = "";

            DataTable _dt = MDAL.GenerateMenu(obj);
            if (_dt.Rows.Count > 0)
            {
                string previousSection = "";
                foreach (DataRow dr in _dt.Rows)
                {
                    string section = dr["Section"].ToString();
                    if (previousSection != section)
                    {
                        // Closes the previous section's list before the next header opens; this is
                        // skipped for the first header because previousSection is still empty.
                        if (!String.IsNullOrEmpty(previousSection))
                        {
                            returnHtml += "</ul></li>";
                        }

                        returnHtml += "<li class='text-white nav-item'><a class='nav-link' data-bs-toggle='collapse' href='#collapseCategory" + index + "' role='button' aria-expanded='false' aria-controls='collapseCategory" + index + "'><i class='fa fa-star'></i>" + section + "</a><ul class='nav child_menu text-white collapse no-bullets' id='collapseCategory" + index + "'>";
                        index++;
                    }
                    returnHtml += "<li  face='blank'><ul><li  face='blank' class='text-white'><a class='text-white bg-gradient-primary' href='../" + dr["URL"].ToString() + "'>" + dr["Page"].ToString() + "</a></li></ul></li>";

                    previousSection = section;
                }

                // Closes the last open section; with no rows the method returns an empty string.
                if (!String.IsNullOrEmpty(previousSection))
                {
                    returnHtml += "</ul></li>";
                }
            }

            return returnHtml;
        }

        public string getUserName(MasterPageModel obj)
        {
            string _sName = "";
            DataTable _dt = MDAL.getUserName(obj);
            if (_dt.Rows.Count > 0)
            {
                // Only the first row is used, and with no rows the name stays empty.
                _sName = _dt.Rows[0]["Name"].ToString();
            }
            return _sName;
        }

        public string getCompany()
        {
            string _sCompany = "";
            DataTable _dt = MDAL.getCompany();
            if (_dt.Rows.Count > 0)
            {
                _sCompany = _dt.Rows[0]["Company_Name"].ToString();
            }

            return _sCompany;
        }
    }
}
