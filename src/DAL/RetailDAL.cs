/*
 * Writes and reads retail sales and their detail lines, products and pending orders through stored
 * procedures, a view and text queries. Every method shares the instance's one connection and one
 * command. Each call clears the parameters, sets the command text and type, opens the connection,
 * runs the command, and closes the connection in finally. Because of that shared state, calls on
 * one instance must run one after another. Write methods return a Response built from the Result
 * and Message columns of the procedure's rows, turning any exception into ResponseId 0 with its
 * message, while read methods return a DataTable or DataSet and rethrow errors.
 */
using System.Data.SqlClient;
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Data;

namespace Garnodex.DAL
{
    public class RetailDAL
    {
        SqlConnection con;
        SqlCommand cmd;
        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public RetailDAL()
        {
            con = new SqlConnection(ConnectionString);
            // Created once and reused by every method; each method clears the parameters first, so
            // values from an earlier call are not sent again.
            cmd = new SqlCommand();
        }

        /// <summary>
        /// Adds one detail line to a retail sale through sp_InsertRetailDetail, taking the sale's
        /// id and creator from prm and the line's values from obj.
        /// </summary>
        public Models.Response InsertRetailDetail(ref Models.RetailModel prm, ref Models.RetailDetailModel obj)
        {

            Models.Response result = new Models.Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_InsertRetailDetail";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                // Opening before the parameters are added does no harm, since parameters are only
                // read when ExecuteReader runs.
                con.Open();
                // The line is tied to its retail header through prm.Retail_Id, sent as text of up
                // to 50 characters.
                cmd.Parameters.Add("@Retail_Id", SqlDbType.VarChar, 50).Value = prm.Retail_Id;
                // This method always sends @InvoiceNumber as 0, whatever the models hold.
                cmd.Parameters.Add("@InvoiceNumber", SqlDbType.VarChar, 30).Value = 0;
                cmd.Parameters.Add("@Product_Id", SqlDbType.Int).Value = obj.Product_Id;
                cmd.Parameters.Add("@Weight", SqlDbType.Decimal, 18).Value = obj.Weight;
                cmd.Parameters.Add("@StoneWeight", SqlDbType.Decimal, 18).Value = obj.StoneWeight;
                cmd.Parameters.Add("@StonePrice", SqlDbType.Int).Value =obj.StonePrice;
                cmd.Parameters.Add("@MotiWeight", SqlDbType.Decimal, 18).Value = obj.MotiWeight;
                cmd.Parameters.Add("@MotiPrice", SqlDbType.Int).Value = obj.MotiPrice;
                cmd.Parameters.Add("@Makingcharges", SqlDbType.Int).Value = obj.MakingCharges;
                // Sized to int.MaxValue so the description is not cut to a short fixed length,
                // unlike the sized VarChar parameters, which truncate longer values to their size.
                cmd.Parameters.Add("@Description", SqlDbType.VarChar, int.MaxValue).Value = obj.Description;
                cmd.Parameters.Add("@Image", SqlDbType.VarChar, 50).Value = obj.Image;
                cmd.Parameters.Add("@CreatedBy", SqlDbType.VarChar, 50).Value = prm.CreatedBy;                                
                cmd.Parameters.Add("@Polish", SqlDbType.Decimal, 18).Value = obj.Polish;
                cmd.Parameters.Add("@Discount", SqlDbType.Int).Value = obj.Discount;
                cmd.Parameters.Add("@ArticleNumber", SqlDbType.Decimal, 18).Value = obj.ArticleNumber;
                cmd.Parameters.Add("@DiamondWeight", SqlDbType.Decimal, 18).Value = obj.DiamondWeight;
                cmd.Parameters.Add("@DiamondPrice", SqlDbType.Int).Value = obj.DiamondPrice;
                // Karat, RatePerGram and GoldCost go as text of at most 10 characters, so a longer
                // value is cut: "1234567890.5" becomes "1234567890".
                cmd.Parameters.Add("@Karat", SqlDbType.VarChar, 10).Value = obj.Karat;
                cmd.Parameters.Add("@NetWeight", SqlDbType.Decimal, 18).Value = obj.NetWeight;
                cmd.Parameters.Add("@NetPrice", SqlDbType.Decimal, 18).Value = obj.NetPrice;
                cmd.Parameters.Add("@RatePerGram", SqlDbType.VarChar, 10).Value = obj.RatePerGram;
                cmd.Parameters.Add("@GoldCost", SqlDbType.VarChar, 10).Value = obj.GoldCost;

                // Each row overwrites Result and Message, so the last row decides the Response,
                // and with no rows it keeps its defaults.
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
                // A failed connection, a missing column or a non-numeric Result rejected by
                // Convert.ToInt32 comes back as ResponseId 0 with the exception message rather
                // than being thrown.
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
        /// Updates one sale line, identified by obj.RD_Id, through sp_UpdateSaleDetail, and returns
        /// the procedure's Result and Message; errors come back as ResponseId 0 with the exception
        /// message.
        /// </summary>
        public Models.Response UpdateRetailDetail(ref Models.RetailModel prm, ref Models.RetailDetailModel obj)
        {

            Models.Response result = new Models.Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_UpdateSaleDetail";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();
                // The line's id goes to the procedure's @SaleDetail_Id as text of up to 50
                // characters.
                cmd.Parameters.Add("@SaleDetail_Id", SqlDbType.VarChar, 50).Value = obj.RD_Id;
                cmd.Parameters.Add("@Product_Id", SqlDbType.Int).Value = obj.Product_Id;
                cmd.Parameters.Add("@Weight", SqlDbType.Decimal, 18).Value = obj.Weight;
                cmd.Parameters.Add("@StoneWeight", SqlDbType.Decimal, 18).Value = obj.StoneWeight;
                cmd.Parameters.Add("@StonePrice", SqlDbType.Int).Value = obj.StonePrice;
                cmd.Parameters.Add("@MotiWeight", SqlDbType.Decimal, 18).Value = obj.MotiWeight;
                cmd.Parameters.Add("@MotiPrice", SqlDbType.Int).Value = obj.MotiPrice;
                cmd.Parameters.Add("@Makingcharges", SqlDbType.Decimal, 18).Value = obj.MakingCharges;
                cmd.Parameters.Add("@Description", SqlDbType.VarChar, int.MaxValue).Value = obj.Description;
                cmd.Parameters.Add("@Polish", SqlDbType.Decimal, 18).Value = obj.Polish;
                cmd.Parameters.Add("@Discount", SqlDbType.Decimal, 18).Value = obj.Discount;
                cmd.Parameters.Add("@ArticleNumber", SqlDbType.Decimal, 18).Value = obj.ArticleNumber;
                cmd.Parameters.Add("@DiamondWeight", SqlDbType.Decimal, 18).Value = obj.DiamondWeight;
                cmd.Parameters.Add("@DiamondPrice", SqlDbType.Decimal, 18).Value = obj.DiamondPrice;
                cmd.Parameters.Add("@Karat", SqlDbType.VarChar, 10).Value = obj.Karat;
                cmd.Parameters.Add("@NetWeight", SqlDbType.Decimal, 18).Value = obj.NetWeight;
                cmd.Parameters.Add("@NetPrice", SqlDbType.Decimal, 18).Value = obj.NetPrice;
                cmd.Parameters.Add("@RatePerGram", SqlDbType.VarChar, 10).Value = obj.RatePerGram;
                cmd.Parameters.Add("@GoldCost", SqlDbType.VarChar, 10).Value = obj.GoldCost;

                // Read the same way as in the insert: the last row's Result and Message win.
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

        /// <summary>
        /// Marks a sale line inactive instead of removing its row, so reads that filter on
        /// isActive=1, such as GEtSalesDeatils, stop returning it.
        /// </summary>
        public Models.Response DeleteRecord(string SD_Id)
        {
            Models.Response result = new Models.Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "Update tbl_SaleDetail set isActive=0 where SD_id = @SD_id";
                cmd.CommandType = CommandType.Text;
                cmd.Connection = con;
                con.Open();
                cmd.Parameters.Add("@SD_id", SqlDbType.VarChar, 50).Value = SD_Id;                
                // An SD_id that matches no row updates nothing and raises no error.
                cmd.ExecuteNonQuery();
                // Closing here and again in finally does no harm, since Close on a closed
                // connection does nothing.
                con.Close();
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
            // On success nothing is written to result, so it carries only what the Response
            // constructor sets; a failure sets ResponseId 0 and the exception message.
            return result;
        }
        /// <summary>
        /// Saves a sale header through sp_InsertRetailSale and returns the procedure's Result and
        /// Message; errors become ResponseId 0 with the exception message.
        /// </summary>
        public Models.Response InsertRetailSale(Models.RetailModel obj)
        {
            Models.Response result = new Models.Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_InsertRetailSale";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();                
                // Here the retail id is bound as an int, while the cash amounts TotalCash,
                // ReceivedCash and BalCash go as text of up to 50 characters.
                cmd.Parameters.Add("@Retail_Id", SqlDbType.Int).Value = obj.Retail_Id;
                cmd.Parameters.Add("@Customer_Id", SqlDbType.Int).Value = obj.Customer_Id;
                cmd.Parameters.Add("@Name", SqlDbType.VarChar, 50).Value = obj.Name;
                cmd.Parameters.Add("@Email", SqlDbType.VarChar, 50).Value = obj.Email;
                cmd.Parameters.Add("@Mobile", SqlDbType.VarChar, 50).Value = obj.Mobile;
                cmd.Parameters.Add("@TotalAmount", SqlDbType.VarChar, 50).Value = obj.TotalCash;
                cmd.Parameters.Add("@ReceiveCash", SqlDbType.VarChar, 50).Value = obj.ReceivedCash;
                cmd.Parameters.Add("@BalCash", SqlDbType.VarChar, 50).Value = obj.BalCash;
                cmd.Parameters.Add("@ModifiedBy", SqlDbType.VarChar, 50).Value = obj.ModifiedBy;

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
        /// <summary>
        /// Deletes a sale through sp_DeleteSale, passing who modified it; the outcome is read from
        /// the procedure's Result and Message rows, and errors become ResponseId 0.
        /// </summary>
        public Models.Response DeleteSale(string Sale_Id, string ModifiedBy)
        {
            Models.Response result = new Models.Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_DeleteSale";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();
                // The sale id goes as text of at most 10 characters, so a longer id is cut to its
                // first 10.
                cmd.Parameters.Add("@Sale_Id", SqlDbType.VarChar, 10).Value = Sale_Id;
                cmd.Parameters.Add("@ModifyBy", SqlDbType.VarChar, 50).Value = ModifiedBy;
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
        /// <summary>
        /// Returns one DataTable per result set that sp_GetSaleInvoice produces. An error goes to the
        /// caller.
        /// </summary>
        public DataSet GetSaleInvoice(int Sale_Id)
        {
            DataSet dt = new DataSet();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetSaleInvoice";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Sale_Id", Sale_Id);
                cmd.Connection = con;
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Fill adds one table per result set, named Table, Table1 and so on, in the order
                // the procedure returns them.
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
        /// Returns the sales between two dates as one DataTable per result set of
        /// sp_GetSalesDateWise; errors go to the caller.
        /// </summary>
        public DataSet GetSaleDateWise(string From, string To)
        {
            DataSet dt = new DataSet();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetSalesDateWise";
                cmd.CommandType = CommandType.StoredProcedure;
                // From and To are strings, so AddWithValue sends them as text and the procedure
                // interprets them.
                cmd.Parameters.AddWithValue("@From", From);
                cmd.Parameters.AddWithValue("@To", To);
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
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Loads one sale line by its numeric id. An empty table means not found; an error
        /// goes to the caller.
        /// </summary>
        public DataTable GetSaleDetailById(int _saleDetailId)
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetSaleDetailById";
                cmd.CommandType = CommandType.StoredProcedure;
                // AddWithValue infers an int parameter from the int argument.
                cmd.Parameters.AddWithValue("@SaleDetail_Id", (_saleDetailId));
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
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Discards a received-product record through sp_DiscardProductReceived, passing who
        /// modified it, and returns the procedure's Result and Message, or ResponseId 0 with the
        /// exception message on failure.
        /// </summary>
        public Models.Response DiscardProductReceive(int PR_Id, string ModifiedBy)
        {
            Models.Response result = new Models.Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_DiscardProductReceived";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();
                cmd.Parameters.Add("@PR_Id", SqlDbType.Int).Value = PR_Id;
                cmd.Parameters.Add("@ModifiedBy", SqlDbType.VarChar, 50).Value = ModifiedBy;
                // As in the other write methods, the last row decides the Response, and with no
                // rows it keeps its defaults.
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
        /// <summary>
        /// Returns only products whose isActive is 1; errors go to the caller.
        /// </summary>
        public DataTable GetProduct()
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "select * from tbl_Product where isActive=1";
                cmd.CommandType = CommandType.Text;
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
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Returns the detail lines for one retail id by running sp_GetRetailDetail as a text
        /// batch.
        /// </summary>
        public DataTable GetSalesDeatils(int Retail_Id)
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                // A batch that starts with a procedure name runs it without EXEC, and the int id
                // is written into the text as a quoted literal: Retail_Id 42 gives
                // sp_GetRetailDetail '42'.
                cmd.CommandText = "sp_GetRetailDetail '"+ Retail_Id +"'";
                cmd.CommandType = CommandType.Text;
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
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns one sale line from sp_GetSpecificSaleDetail, called through a text batch with a
        /// bound parameter.
        /// </summary>
        public DataTable GetSalesDeatilsById(string _saleDetail_Id)
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "exec sp_GetSpecificSaleDetail @SaleDetail_Id";
                // A null id is sent as an empty string rather than NULL.
                cmd.Parameters.Add("@SaleDetail_Id", SqlDbType.VarChar, 50).Value = _saleDetail_Id ?? string.Empty;
                cmd.CommandType = CommandType.Text;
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
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Returns the active rows of tbl_SaleDetail that match both the sale id and the line id,
        /// so a line id from another sale gives an empty table.
        /// </summary>
        public DataTable GEtSalesDeatils(string sale_id, string sd_id)
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "select * from [dbo].[tbl_SaleDetail] where isActive=1 and sale_Id=@sale_Id and SD_id=@SD_id";
                // A null id becomes DBNull, and an equality test against NULL matches no row under
                // the default ANSI_NULLS setting, so the table comes back empty.
                cmd.Parameters.AddWithValue("@sale_Id", (object)sale_id ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SD_id", (object)sd_id ?? DBNull.Value);
                cmd.CommandType = CommandType.Text;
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
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Returns every result set of sp_GetRetailSaleById for the retail id as tables of a
        /// DataSet; errors go to the caller.
        /// </summary>
        public DataSet GetRetailSalesById(string Retail_Id)
        {
            DataSet dt = new DataSet();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetRetailSaleById";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@Retail_Id", SqlDbType.VarChar, 50).Value = Retail_Id;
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
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Reads all rows of the vw_GetAllPendingOrder view; errors go to the caller.
        /// </summary>
        public DataTable GetPendingOrder()
        {
            DataTable dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "select * from vw_GetAllPendingOrder";
                cmd.CommandType = CommandType.Text; ;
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
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Returns every result set of sp_GetRetailSale for the retail id as tables of a DataSet;
        /// errors go to the caller.
        /// </summary>
        public DataSet GetRetailSales(string Retail_Id)
        {
            DataSet dt = new DataSet();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetRetailSale";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@Retail_Id", SqlDbType.VarChar, 50).Value = Retail_Id;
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
            finally
            {
                con.Close();
            }
        }
    }
}
