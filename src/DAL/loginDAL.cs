/*
 * Checks a username and password through the identifyLogin procedure and returns the matching
 * rows. The connection is the instance's field, opened for the call and closed in finally even
 * when Fill throws.
 */
using System.Data.SqlClient;
using System;
using System.Configuration;
using System.Web;
using System.Data;

namespace Garnodex.DAL
{
    public class loginDAL
    {
        SqlConnection con;
        SqlCommand cmd;
        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public loginDAL()
        {
            con = new SqlConnection(ConnectionString);
            cmd = new SqlCommand();
        }
        /// <summary>
        /// Returns the matching user rows, or an empty table when the credentials match nothing; a
        /// failing query throws to the caller.
        /// </summary>
        public DataTable identifyUser(string Username, string password)
        {
            DataTable dt = new DataTable();
            try
            {
                // The local command hides the field of the same name and is disposed when the
                // block ends.
                using (SqlCommand cmd = new SqlCommand("identifyLogin", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Username", Username);
                    // Both values are bound as parameters, and the comparison itself is done
                    // inside the procedure.
                    cmd.Parameters.AddWithValue("@Password", password);
                    cmd.Connection = con;
                    con.Open();
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                    return dt;
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
