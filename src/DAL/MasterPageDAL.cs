/*
 * Fetches the navigation rows for a profile, the company details and one user's profile record.
 * All three methods reuse the instance's single command and connection. Each call resets the
 * command's text, type and parameters, opens the connection, fills a DataTable, and closes the
 * connection in finally. Because this state is shared, calls on one instance must not overlap, and
 * errors go to the caller.
 */
using System.Data.SqlClient;
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Data;

namespace Garnodex.DAL
{
    public class MasterPageDAL
    {
        SqlConnection con;
        SqlCommand cmd;
        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public MasterPageDAL()
        {
            con = new SqlConnection(ConnectionString);
            // This one command serves every method, which is why each call clears its parameters
            // before adding its own.
            cmd = new SqlCommand();
        }
        /// <summary>
        /// Builds the navigation rows allowed for the user's profile. An error goes to the
        /// caller.
        /// </summary>
        public DataTable GenerateMenu(Models.MasterPageModel obj)
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.CommandText = "sp_GetNavByUserRole";
                // Clears parameters left by an earlier call on the shared command, so only
                // @UserProfile_Id is sent.
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                cmd.Parameters.AddWithValue("@UserProfile_Id", obj.UserProfile_Id);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;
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

        /// <summary>
        /// Returns every row of CompanyDetails. An exception goes to the caller.
        /// </summary>
        public DataTable getCompany()
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.CommandText = "select * from [dbo].[CompanyDetails]";
                cmd.CommandType = CommandType.Text;
                cmd.Connection = con;
                // Removes parameters left by an earlier call, so none are sent with this
                // parameterless query.
                cmd.Parameters.Clear();
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);

                return dt;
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

        public DataTable getUserName(Models.MasterPageModel obj)
        {
            DataTable dt = new DataTable();
            try
            {
                // The table is named with database, schema and table, so it is read from that
                // database whatever the connection's default database is; an unknown id gives an
                // empty table.
                cmd.CommandText = "select *  FROM [JewelPOS].[dbo].[tbl_UserProfile] where Userprofile_Id = @UserProfile_Id";
                cmd.CommandType = CommandType.Text;
                cmd.Connection = con;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@UserProfile_Id", obj.UserProfile_Id);
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);

                return dt;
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
