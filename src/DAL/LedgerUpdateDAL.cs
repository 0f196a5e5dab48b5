/*
 * Reads users by type and a profile's ledger entries, and adds ledger entries, all through stored
 * procedures. Each method builds its own command in a using block and runs it on the instance's
 * single connection, which is opened per call and closed in finally. Because that connection is
 * shared and opening an already open connection throws, calls on one instance must run one after
 * another. Reads rethrow errors, while InsertRecord turns any error into a Response.
 */
using System.Data.SqlClient;
using System;
using System.Configuration;
using System.Web;
using System.Data;

namespace Garnodex.DAL
{
    public class LedgerUpdateDAL
    {
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Field initializers run before the constructor, so a missing "ConnectionString" entry
        /// makes the indexer return null and construction fails with a NullReferenceException.
        /// </summary>
        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public LedgerUpdateDAL()
        {
            // The connection starts closed; each method opens it and its finally block closes it
            // again.
            con = new SqlConnection(ConnectionString);
            cmd = new SqlCommand();
        }

        /// <summary>
        /// Returns the users of the given type from sp_GetUsersTypeWise. An error goes to the
        /// caller, so an empty result means no users.
        /// </summary>
        public DataTable GetExistedUser(int usertype_id)
        {
            DataTable dt = new DataTable();
            try
            {
                // The local command hides the field of the same name and is disposed when the
                // block ends.
                using (SqlCommand cmd = new SqlCommand("sp_GetUsersTypeWise", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@UserType_Id", usertype_id);
                    cmd.Connection = con;
                    con.Open();
                    // The connection is already open, so Fill leaves it open for the finally block
                    // to close, and finally runs before the table is handed back.
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(dt);
                    return dt;
                }

            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace.
                throw;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reads the ledger entries for one user profile. An error goes to the
        /// caller, so an empty table means no entries.
        /// </summary>
        public DataTable GetLedgerDetails(string userprofile_id)
        {
            DataTable dt = new DataTable();
            try
            {
                using (SqlCommand cmd = new SqlCommand("GetLedgerDetail", con))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Userprofile_Id", userprofile_id);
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

        public Models.Response InsertRecord(Models.LedgerModel obj)
        {
            Models.Response result = new Models.Response();
            try
            {
                using (SqlCommand cmd = new SqlCommand("insertledger", con))
                {
                    cmd.Parameters.Clear();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@UserProfile_Id", obj.Userprofile_Id);
                    cmd.Parameters.AddWithValue("@Cash_In", obj.Cash_In);
                    cmd.Parameters.AddWithValue("@Cash_Out", obj.Cash_Out);
                    cmd.Parameters.AddWithValue("@Gold_In", obj.Gold_In);
                    cmd.Parameters.AddWithValue("@Gold_Out", obj.Gold_Out);
                    cmd.Parameters.AddWithValue("@Dsecription", obj.Dsecription);
                    cmd.Parameters.AddWithValue("@CreatedBy", obj.CreatedBy);
                    cmd.Connection = con;
                    con.Open();
                    // The procedure is expected to return columns named Result and Message.
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Each row overwrites the previous values, so the last row wins, and with
                        // no rows the Response keeps its defaults; a row with Result "1" and
                        // Message "Saved" gives ResponseId 1.
                        while (reader.Read())
                        {
                            result.ResponseId = Convert.ToInt32(reader["Result"].ToString());
                            result.Message = reader["Message"].ToString();
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // Failures, including a non-numeric Result that Convert.ToInt32 rejects, come back
                // as ResponseId 0 with the exception text instead of being thrown.
                result.ResponseId = 0;
                result.Message = ex.Message;
            }
            finally
            {
                con.Close();
            }
            return result;
        }
    }
}
