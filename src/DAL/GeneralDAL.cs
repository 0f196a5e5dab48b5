/*
 * Serves lookup lists, barcode product lookups, retail sales between two dates and a retail
 * delete. Methods that pass parameters clear the instance's shared command, fill it and open the
 * connection themselves. The plain-query methods hand a closed connection to SqlDataAdapter, which
 * opens and closes it around Fill. Read methods return a DataTable or DataSet and let exceptions
 * escape, some after writing the message to the console. The delete returns a Response instead.
 */
using Garnodex.Models;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Garnodex.DAL
{
    public class GeneralDAL
    {
        SqlConnection con;
        SqlCommand cmd;

        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public GeneralDAL()
        {
            con = new SqlConnection(ConnectionString);
            cmd = new SqlCommand();
        }

        public DataTable GetCities()
        {
            DataTable dt = new DataTable();
            try
            {
                // The connection is closed here, so Fill opens and closes it itself, and the Close
                // in finally has nothing left to do.
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM vw_GetCities", con);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
            finally { con.Close(); }
        }

        public DataTable GetUserTypes()
        {
            DataTable dt = new DataTable();

            try
            {
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM vw_GetUserType", con);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
            finally { con.Close(); }
        }


        public DataTable AgentTypes()
        {
            DataTable dt = new DataTable();
            try
            {
                // Returns only Name and Agent_id, and only for rows whose UserType_Id equals 3.
                SqlDataAdapter da = new SqlDataAdapter("select Name,Agent_id from tbl_UserProfile where UserType_Id = 3", con);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
            finally { con.Close(); }
        }

        public DataTable GetUsersListTypeWise(int UserType_Id)
        {
            DataTable dt = new DataTable();
            try
            {
                // Clears parameters left on the shared command by an earlier call in this class,
                // so only @UserType_Id is sent.
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetUsersTypeWise";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@UserType_Id", UserType_Id);
                cmd.Connection = con;
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }
        }

        /// <summary>
        /// Calls the same procedure with the same parameter as GetProductDetailBarcode, so both
        /// return the same rows for a given barcode.
        /// </summary>
        public DataTable GetProductReceivingdetail(string Barcode)
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetProductusingBarcode";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Barcode", Barcode);
                cmd.Connection = con;
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;

            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }

        }

        public DataSet GetRetailDateWise(string From, string To)
        {
            DataSet ds = new DataSet();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetRetailDateWise";
                cmd.CommandType = CommandType.StoredProcedure;
                // From and To go as nvarchar strings, so their format must be one SQL Server can
                // convert to the procedure's parameter type.
                cmd.Parameters.AddWithValue("@From", From);
                cmd.Parameters.AddWithValue("@To", To);
                cmd.Connection = con;
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Filling a DataSet adds one table for each result set the procedure returns,
                // named Table, Table1 and so on.
                da.Fill(ds);
                return ds;
            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }
        }


        /// <summary>
        /// Deletes a retail sale through sp_DeleteRetail. The last row's Result and Message become
        /// the Response, and no rows leave ResponseId 0 with a null Message. An exception yields
        /// ResponseId 0 with its text.
        /// </summary>
        public Response DeleteRetailSale(string Retail_id,string ModifiedBy)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_DeleteRetail";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();
                // A Retail_id longer than 10 characters is cut to its first 10 by the parameter
                // size, e.g. "12345678901" is sent as "1234567890".
                cmd.Parameters.Add("@Retail_Id", SqlDbType.VarChar, 10).Value = Retail_id;
                cmd.Parameters.Add("@ModifyBy", SqlDbType.VarChar, 50).Value = ModifiedBy;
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

        public DataTable GetProductsListTypeWise()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlDataAdapter da = new SqlDataAdapter("select * from tbl_Product", con);
                da.Fill(dt);
                return dt;
            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }

        }




        /// <summary>
        /// Passes the salesman id as a string to sp_GetUnAssignedJeweller and writes any error text
        /// to the console before rethrowing.
        /// </summary>
        public DataTable Getjewllwers(string Saleman_Id)
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetUnAssignedJeweller";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@UserProfile_Id", Saleman_Id);
                cmd.Connection = con;
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
            finally { con.Close(); }

        }

        public DataTable GetProductDetailBarcode(string Barcode)
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetProductusingBarcode";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Barcode", Barcode);
                cmd.Connection = con;
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;


            }
            catch (Exception)
            {
                throw;
            }
            finally { con.Close(); }

        }
    }

}
