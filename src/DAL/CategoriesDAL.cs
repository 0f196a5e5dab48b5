/*
 * Reads and adds product categories. Both methods build their own command on the instance's single
 * connection and open it before filling a DataTable, which leaves closing to the finally block.
 * Any error passes to the caller.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Garnodex.DAL
{
    public class CategoriesDAL
    {
        SqlConnection con;
        SqlCommand cmd;

        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public CategoriesDAL()
        {
            con = new SqlConnection(ConnectionString);
            cmd = new SqlCommand();
        }

        /// <summary>
        /// Returns every row and column of the category table. With no rows, the DataTable still
        /// gets its columns.
        /// </summary>
        public DataTable get_Product_Category()
        {
            DataTable dtUser = new DataTable();
            try
            {
                using (SqlCommand cmd = new SqlCommand("select * from [dbo].[tbl_PoductCategory]", con))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = con;
                    con.Open();
                    SqlDataAdapter daUser = new SqlDataAdapter(cmd);
                    daUser.Fill(dtUser);
                    return dtUser;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Adds a category through Insert_Product_Category and returns whatever rows the procedure
        /// selects; an error goes to the caller.
        /// </summary>
        public DataTable insert_Category(string name, string CreatedBy)
        {
            DataTable dtUser = new DataTable();
            try
            {
                using (SqlCommand cmd = new SqlCommand("Insert_Product_Category ", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Clear();
                    // Names longer than 50 characters are cut to 50 by the parameter size before
                    // the procedure sees them, and the same holds for CreatedBy.
                    cmd.Parameters.Add("@Name", SqlDbType.VarChar, 50).Value = name;
                    cmd.Parameters.Add("@CreatedBy", SqlDbType.VarChar, 50).Value = CreatedBy;
                    cmd.Connection = con;
                    con.Open();
                    SqlDataAdapter daUser = new SqlDataAdapter(cmd);
                    daUser.Fill(dtUser);
                    return dtUser;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }
        }
    }
}
