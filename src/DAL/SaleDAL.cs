/*
 * Runs sale stored procedures on SQL Server through one SqlConnection and one SqlCommand kept per
 * instance and shared by every method. Each method clears the parameters, sets the procedure name,
 * opens the connection and closes it in finally, so calls on one instance must not overlap. Write
 * methods read the Result and Message columns into a Response and turn any exception into
 * ResponseId 0 with its message, while read methods fill a DataTable or DataSet and let exceptions
 * reach the caller.
 */
using Garnodex.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace Garnodex.DAL
{
    public class SaleDAL
    {
        /// <summary>
        /// The connection lives as long as the instance; every method opens it and closes it again
        /// in finally.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Every method reuses this command, so each must clear the parameters left by the previous
        /// call.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Read once per instance from the configuration entry named ConnectionString; if the entry
        /// is missing, constructing the DAL throws.
        /// </summary>
        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public SaleDAL()
        {
            con = new SqlConnection(ConnectionString);
            cmd = new SqlCommand();
        }

        /// <summary>
        /// Stores one sale line: the weights and the stone, moti and diamond values come from the
        /// detail model, while the sale id, jeweller, sale type and creator come from the sale
        /// model.
        /// </summary>
        public Response InsertSaleDetail(ref SaleModel prm, ref SaleDetailModel obj)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_InsertSaleDetail";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();

                cmd.Parameters.Add("@Sale_Id", SqlDbType.VarChar, 50).Value = prm.Sale_Id;
                cmd.Parameters.Add("@PRD_Id", SqlDbType.VarChar, 50).Value = obj.PRD_Id;
                cmd.Parameters.Add("@UserProfile_Id", SqlDbType.Int).Value = prm.UserProfile_Id;
                // The invoice number is always sent as 0 here.
                cmd.Parameters.Add("@InvoiceNumber", SqlDbType.VarChar, 30).Value = 0;
                cmd.Parameters.Add("@SaleType", SqlDbType.VarChar, 20).Value = prm.SaleType;

                cmd.Parameters.Add("@Product_Id", SqlDbType.Int).Value = obj.Product_Id;
                cmd.Parameters.Add("@Weight", SqlDbType.Decimal, 18).Value = obj.Weight;
                cmd.Parameters.Add("@StoneWeight", SqlDbType.Decimal, 18).Value = obj.StoneWeight;
                cmd.Parameters.Add("@StonePrice", SqlDbType.Int).Value = obj.StonePrice;
                cmd.Parameters.Add("@MotiWeight", SqlDbType.Decimal, 18).Value = obj.MotiWeight;
                cmd.Parameters.Add("@MotiPrice", SqlDbType.Int).Value = obj.MotiPrice;
                cmd.Parameters.Add("@DiamondWeight", SqlDbType.Decimal, 18).Value = obj.DiamondWeight;
                cmd.Parameters.Add("@DiamondPrice", SqlDbType.Int).Value = obj.DiamondPrice;
                cmd.Parameters.Add("@Description", SqlDbType.VarChar, int.MaxValue).Value = obj.Description;
                cmd.Parameters.Add("@Image", SqlDbType.VarChar, 50).Value = obj.Image;
                cmd.Parameters.Add("@CreatedBy", SqlDbType.VarChar, 50).Value = prm.CreatedBy;
                cmd.Parameters.Add("@Polish", SqlDbType.Decimal, 18).Value = obj.Polish;
                cmd.Parameters.Add("@Pure", SqlDbType.Decimal, 18).Value = obj.Pure;
                cmd.Parameters.Add("@Ratti", SqlDbType.Decimal, 18).Value = obj.Ratti;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // If the procedure returns several rows, the last one wins; with no rows the
                    // Response keeps the values it had when constructed.
                    while (dr.Read())
                    {
                        // A Result that is not an integer throws FormatException, which the catch
                        // turns into ResponseId 0.
                        response.ResponseId = Convert.ToInt32(dr["Result"].ToString());
                        response.Message = dr["Message"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures reach the caller only as ResponseId 0 with the exception text; nothing
                // is rethrown.
                response.ResponseId = 0;
                response.Message = ex.Message;
            }
            finally { con.Close(); }

            return response;
        }

        /// <summary>
        /// Fills one DataTable for each result set that sp_GetSaleInvoice returns.
        /// </summary>
        public DataSet GetSaleInvoice(int Sale_Id)
        {
            var ds = new DataSet();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetSaleInvoice";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Sale_Id", Sale_Id);
                cmd.Connection = con;
                con.Open();
                // The connection is already open, so Fill leaves it open and the finally block
                // closes it.
                SqlDataAdapter adapt = new SqlDataAdapter(cmd);
                adapt.Fill(ds);
                return ds;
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
        /// Returns the rows sp_GetSaleDetailById gives for one detail id; errors propagate after
        /// the connection is closed.
        /// </summary>
        public DataTable GetSaleDetailById(int _saleDetailId)
        {
            var dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetSaleDetailById";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@SaleDetail_Id", _saleDetailId);
                cmd.Connection = con;
                con.Open();
                SqlDataAdapter adapt = new SqlDataAdapter(cmd);
                adapt.Fill(dt);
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
        /// Runs the same procedure as StockDAL.DiscardProductReceive, with the received-stock id
        /// and the modifier, and reads Result the same way.
        /// </summary>
        public Response DiscardProductReceive(int PR_Id, string ModifiedBy)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_DiscardProductReceived";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();

                cmd.Parameters.Add("@PR_Id", SqlDbType.Int).Value = PR_Id;
                cmd.Parameters.Add("@ModifiedBy", SqlDbType.VarChar, 50).Value = ModifiedBy;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // As in the insert, the message comes from the procedure's Message column.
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
            finally { con.Close(); }

            return response;
        }
    }
}
