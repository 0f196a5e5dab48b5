/*
 * Writes and reads user profile rows in SQL Server. Each instance owns one connection and one
 * command object, both built in the constructor. Every method opens that connection itself and
 * closes it in its finally block. Calls on one instance must therefore not overlap, because
 * opening an already open connection throws. The insert and update calls reuse the shared command
 * and turn the procedure's Result column into a Response. The two lookups build their own text
 * command and hand back a filled DataTable.
 */
using Garnodex.Models;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Garnodex.DAL
{
    public class AccountDAL
    {
        SqlConnection con;
        SqlCommand cmd;

        /// <summary>
        /// Field initializers run before the constructor body, so this value is already set when
        /// the connection is built. If the config has no entry of this name, the indexer returns
        /// null and construction fails with a NullReferenceException.
        /// </summary>
        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public AccountDAL()
        {
            con = new SqlConnection(ConnectionString);
            cmd = new SqlCommand();
        }

        /// <summary>
        /// Inserts a profile through sp_InsertUserProfile and maps the first Result row: -2 and -3
        /// become duplicate messages, and any other number is reported as submitted, e.g. Result 15
        /// gives ResponseId 15. If the procedure returns no rows, ResponseId stays 0 and Message
        /// stays null. Any exception, including a non-numeric Result, also yields ResponseId 0, but
        /// with the exception text as Message.
        /// </summary>
        public Response CreateUserProfile(AccountModel obj)
        {
            Response response = new Response();
            try
            {
                // Clears parameters left on the shared command by an earlier call; without this
                // the procedure would receive duplicate parameter names and fail.
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_InsertUserProfile";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();

                cmd.Parameters.Add("@Name", SqlDbType.VarChar, 50).Value = obj.Name;
                cmd.Parameters.Add("@Mobile", SqlDbType.VarChar, 20).Value = obj.Mobile;
                cmd.Parameters.Add("@Landline", SqlDbType.VarChar, 20).Value = obj.Landline;
                cmd.Parameters.Add("@City_Id", SqlDbType.Int).Value = obj.City_Id;
                // A size of Int32.MaxValue keeps the client from cutting long text. For the
                // smaller sized parameters, longer strings are truncated before sending, e.g. a
                // 25-character mobile goes as its first 20.
                cmd.Parameters.Add("@Address", SqlDbType.VarChar, Int32.MaxValue).Value = obj.Address;
                cmd.Parameters.Add("@CareOf", SqlDbType.VarChar, 50).Value = obj.CarOf;
                cmd.Parameters.Add("@Agent_Id", SqlDbType.Int).Value = obj.Agent_Id;
                cmd.Parameters.Add("@Commission", SqlDbType.Float).Value = obj.Comission;
                cmd.Parameters.Add("@Image", SqlDbType.VarChar, Int32.MaxValue).Value = obj.Image;
                cmd.Parameters.Add("@UserType_Id", SqlDbType.Int).Value = obj.UserType_Id;
                cmd.Parameters.Add("@CreatedBy", SqlDbType.Int).Value = obj.Created_By;
                cmd.Parameters.Add("@CreatedByUserType", SqlDbType.Int).Value = obj.CreatedByUserType;
                cmd.Parameters.Add("@ShopName", SqlDbType.VarChar, 100).Value = obj.ShopName;
                cmd.Parameters.Add("@ShortName", SqlDbType.VarChar, 100).Value = obj.shortname;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Result is read as text and converted, so a DBNull or non-numeric value
                        // throws here and is handled by the catch below.
                        response.ResponseId = Convert.ToInt32(dr["Result"].ToString());
                        if (response.ResponseId == -2)
                        {
                            response.Message = "Duplicate Mobile Number";
                            return response;
                        }

                        if (response.ResponseId == -3)
                        {
                            response.Message = "Duplicate sUserId/Username";
                            return response;
                        }
                        // This test always holds once the two checks above have not returned, so
                        // the loop never reads past the first row.
                        if (response.ResponseId != -3 && response.ResponseId != -2)
                        {
                            response.Message = "Record Submitted Successfully";
                            return response;
                        }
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

        /// <summary>
        /// Lists profiles of one user type as Id and "Name-Mobile"; an error goes to the caller.
        /// </summary>
        public DataTable GetExistedUser(AccountModel objm)
        {
            DataTable dt = new DataTable();
            try
            {
                // CONCAT turns a NULL column into an empty string, so a row with Name "A" and no
                // mobile yields "A-". This local cmd hides the field, so the shared command is
                // left untouched.
                using (SqlCommand cmd = new SqlCommand("SELECT UserProfile_Id Id , CONCAT(Name,'-',Mobile) Name FROM [tbl_UserProfile] WHERE UserType_Id = @UserType_Id", con))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@UserType_Id", objm.UserType_Id);
                    cmd.Connection = con;
                    // Opened before Fill, so the adapter uses the open connection and leaves it
                    // open; the finally block is what closes it.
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
            finally { con.Close(); }
        }

        /// <summary>
        /// Loads one profile row; the id is sent as a string parameter and converted by SQL Server,
        /// and an error goes to the caller.
        /// </summary>
        public DataTable GetUserData(string _userProfile_Id)
        {
            DataTable dt = new DataTable();
            try
            {
                // An id that matches no row yields an empty table rather than an error, and the
                // columns follow the table definition.
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM [JewelPOS].[dbo].[tbl_UserProfile] WHERE UserProfile_Id = @UserProfile_Id", con))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@UserProfile_Id", _userProfile_Id);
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
            finally { con.Close(); }
        }

        /// <summary>
        /// Follows the same flow as CreateUserProfile, but through sp_UpdateUserProfile and keyed
        /// by UserProfile_Id. The first Result row sets ResponseId, and -2 and -3 map to duplicate
        /// messages. No rows leave ResponseId 0 with a null Message, and exceptions give 0 with
        /// their text. It sends no ShortName, CreatedBy or CreatedByUserType.
        /// </summary>
        public Response UpdateUserProfile(AccountModel obj)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_UpdateUserProfile";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();

                cmd.Parameters.Add("@UserProfile_Id", SqlDbType.Int).Value = obj.UserProfile_Id;
                cmd.Parameters.Add("@Name", SqlDbType.VarChar, 50).Value = obj.Name;
                cmd.Parameters.Add("@Mobile", SqlDbType.VarChar, 20).Value = obj.Mobile;
                cmd.Parameters.Add("@Landline", SqlDbType.VarChar, 20).Value = obj.Landline;
                cmd.Parameters.Add("@City_Id", SqlDbType.Int).Value = obj.City_Id;
                cmd.Parameters.Add("@Address", SqlDbType.VarChar, Int32.MaxValue).Value = obj.Address;
                cmd.Parameters.Add("@CareOf", SqlDbType.VarChar, 50).Value = obj.CarOf;
                cmd.Parameters.Add("@Agent_Id", SqlDbType.Int).Value = obj.Agent_Id;
                cmd.Parameters.Add("@Commission", SqlDbType.Float).Value = obj.Comission;
                cmd.Parameters.Add("@Image", SqlDbType.VarChar, Int32.MaxValue).Value = obj.Image;
                cmd.Parameters.Add("@UserType_Id", SqlDbType.Int).Value = obj.UserType_Id;
                cmd.Parameters.Add("@ShopName", SqlDbType.VarChar, 100).Value = obj.ShopName;
                cmd.Parameters.Add("@ModifiedBy", SqlDbType.VarChar, 50).Value = obj.ModifiedBy;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        response.ResponseId = Convert.ToInt32(dr["Result"].ToString());
                        if (response.ResponseId == -2)
                        {
                            response.Message = "Duplicate Mobile Number";
                            return response;
                        }

                        if (response.ResponseId == -3)
                        {
                            response.Message = "Duplicate sUserId/Username";
                            return response;
                        }
                        if (response.ResponseId != -3 && response.ResponseId != -2)
                        {
                            response.Message = "Record Submitted Successfully";
                            return response;
                        }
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
