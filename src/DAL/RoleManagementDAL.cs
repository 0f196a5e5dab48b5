/*
 * Lists the pages a user profile has and has not been assigned, assigns a page, and changes an
 * assignment's status, all through stored procedures. The instance's one connection and one
 * command are shared by all four methods. Each method clears the parameters, sets up the command,
 * opens the connection and closes it in finally, so calls on one instance must not overlap. Reads
 * rethrow errors, while writes return a Response filled from the procedure's Result and Message
 * columns, or ResponseId 0 with the exception message on failure.
 */
using System.Data.SqlClient;
using System;
using System.Configuration;
using System.Web;
using System.Data;

namespace Garnodex.DAL
{
    public class RoleManagementDAL
    {
        SqlConnection con;
        SqlCommand cmd;
        /// <summary>
        /// Field initializers run before the constructor, so a missing "ConnectionString" entry
        /// fails construction with a NullReferenceException.
        /// </summary>
        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public RoleManagementDAL()
        {
            con = new SqlConnection(ConnectionString);
            // Created once and reused by all four methods, each of which clears the parameters
            // before adding its own.
            cmd = new SqlCommand();
        }

        /// <summary>
        /// Returns the pages currently assigned to the profile from sp_GetAssignedUserRole; errors
        /// go to the caller.
        /// </summary>
        public DataTable GetROle(int UserProfile_Id)
        {
            DataTable dt = new DataTable();
            try
            {
                // Opening before the command is set up does no harm, since nothing runs until
                // Fill, which finds the connection open and leaves it for finally to close.
                con.Open();
                cmd.CommandText = "sp_GetAssignedUserRole";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                cmd.Parameters.AddWithValue("@UserProfile_Id", UserProfile_Id);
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
        /// Returns the pages not yet assigned to the profile, for offering new assignments. Any
        /// error goes to the caller.
        /// </summary>
        public DataTable Get_UnAssigned_ROle(int UserProfile_Id)
        {
            DataTable dt = new DataTable();
            try
            {
                con.Open();
                cmd.CommandText = "sp_GetUnAssignedRole";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                cmd.Parameters.AddWithValue("@UserProfile_Id", UserProfile_Id);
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

        public Models.Response Insert_New_Role(int UserProfile_Id, int Page_Id,string Creater)
        {
            Models.Response result = new Models.Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "spAssignRole";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();
                cmd.Parameters.Add("@Page_Id", SqlDbType.Int).Value = Page_Id;
                cmd.Parameters.Add("@UserProfile_Id", SqlDbType.Int).Value = UserProfile_Id;
                cmd.Parameters.Add("@CreatedBy", SqlDbType.VarChar, 50).Value = Creater;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Each row overwrites the last, so the final row decides the Response, and
                    // with no rows it keeps its defaults.
                    while (reader.Read())
                    {
                        result.ResponseId = Convert.ToInt32(reader["Result"].ToString());
                        result.Message = reader["Message"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                result.ResponseId = 0;
                result.Message = ex.Message;
            }
            finally
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Switches an assignment on or off through sp_UpdateAssignRole; RoleStatus false is sent
        /// as bit 0 and true as bit 1.
        /// </summary>
        public Models.Response UpdateAssignedRole(string RoleMemberId, bool RoleStatus, string ModifiedBy)
        {
            Models.Response result = new Models.Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_UpdateAssignRole";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();
                // The id arrives as a string but is bound as an int, so text that doesn't parse
                // fails when the command runs, and the catch turns that into ResponseId 0 with the
                // error message.
                cmd.Parameters.Add("@RoleMember_Id", SqlDbType.Int).Value = RoleMemberId;
                cmd.Parameters.Add("@RoleStatus", SqlDbType.Bit).Value = RoleStatus;
                cmd.Parameters.Add("@ModifiedBy", SqlDbType.VarChar, 50).Value = ModifiedBy;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.ResponseId = Convert.ToInt32(reader["Result"].ToString());
                        result.Message = reader["Message"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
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
