/*
 * Reads and changes which jewellers are assigned to a user profile. Each instance keeps one
 * connection and one reusable command. The two list methods fill a DataTable and let errors
 * escape. The assign and update calls read Result and Message from the procedure's rows into a
 * Response and turn any exception into ResponseId 0 with its message. Each method closes the
 * connection in finally, so calls on one instance must run one at a time.
 */
using Garnodex.Models;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Garnodex.DAL
{
    public class Allow_JewellersDAL
    {
        SqlConnection con;
        SqlCommand cmd;

        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public Allow_JewellersDAL()
        {
            con = new SqlConnection(ConnectionString);
            cmd = new SqlCommand();
        }

        /// <summary>
        /// Returns the jewellers assigned to a profile; an error goes to the caller.
        /// </summary>
        public DataTable GetAssignedJewellers(string UserProfile_Id)
        {
            DataTable dtUser = new DataTable();
            try
            {
                con.Open();
                cmd.CommandText = "GET_Assigned_Jewellers";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                // A string value goes over as nvarchar and is converted on the server to the
                // procedure's declared parameter type.
                cmd.Parameters.AddWithValue("@User_Profile_Id", UserProfile_Id);
                SqlDataAdapter daUser = new SqlDataAdapter(cmd);
                daUser.Fill(dtUser);
                return dtUser;
            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Returns jewellers not yet assigned to the profile; errors go to the caller.
        /// </summary>
        public DataTable Get_UnAssigned_Jeweller(int UserProfile_Id)
        {
            DataTable dtUser = new DataTable();
            try
            {
                con.Open();
                cmd.CommandText = "[dbo].[GET_UnAssigned_Jewellers]";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                cmd.Parameters.AddWithValue("@User_Profile_Id", UserProfile_Id);
                SqlDataAdapter daUser = new SqlDataAdapter(cmd);
                daUser.Fill(dtUser);
                return dtUser;
            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Links a jeweller to a profile through sp_AssignJewellerToSaleman. Each row read
        /// overwrites ResponseId and Message, so the last row wins. With no rows, ResponseId stays
        /// 0 and Message stays null, the same id an exception gives.
        /// </summary>
        public Response Assign_New_Jeweller(int UserProfile_Id, int Jeweller_Id, string Creater)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_AssignJewellerToSaleman";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();
                cmd.Parameters.Add("@UserProfile_Id", SqlDbType.Int).Value = UserProfile_Id;
                cmd.Parameters.Add("@Jeweller_Id", SqlDbType.Int).Value = Jeweller_Id;
                cmd.Parameters.Add("@CreatedBy", SqlDbType.VarChar, 50).Value = Creater;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        response.ResponseId = Convert.ToInt32(dr["Result"].ToString());
                        response.Message = dr["Message"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                response.ResponseId = 0;
                response.Message = ex.Message;
            }
            finally
            {
                con.Close();
            }
            return response;
        }

        public Response UpdateAssignJeweller(string AllowJeweller_id, bool Status, string ModifyBy)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_UpdateAssignJeweller";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();
                // The string id goes into an Int parameter and is converted when the command
                // executes. A value such as "x12" cannot convert, so the call fails and the catch
                // returns ResponseId 0 with the conversion error.
                cmd.Parameters.Add("@AllowJeweller_Id", SqlDbType.Int).Value = AllowJeweller_id;
                // Status is sent as a bit: true as 1, false as 0.
                cmd.Parameters.Add("@RoleStatus", SqlDbType.Bit).Value = Status;
                cmd.Parameters.Add("@ModifiedBy", SqlDbType.VarChar, 50).Value = ModifyBy;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        response.ResponseId = Convert.ToInt32(dr["Result"].ToString());
                        response.Message = dr["Message"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                response.ResponseId = 0;
                response.Message = ex.Message;
            }
            finally
            {
                con.Close();
            }
            return response;
        }
    }
}
