/*
 * Manages received stock in SQL Server: it lists categories and products, records a supplier
 * receipt with its item lines, updates, discards or returns items, and lists receipts by state.
 * One SqlConnection and one SqlCommand per instance are shared by the methods, so each procedure
 * call clears the parameters, opens the connection and closes it again, and calls must not
 * overlap. Writes report through a Response whose ResponseId and Message come from the procedure's
 * last result row, or 0 and the exception text on any error; reads return a DataTable or DataSet
 * and let exceptions through.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Garnodex.Models;

namespace Garnodex.DAL
{
    public class StockDAL
    {
        /// <summary>
        /// Procedure-based methods open this connection and every finally block closes it; the view
        /// queries leave opening and closing to the adapter.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// The stored-procedure methods share this command; the view queries build their own
        /// command through the adapter and do not touch it.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Looked up once per instance from the ConnectionString entry of the application
        /// configuration.
        /// </summary>
        string ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        public StockDAL()
        {
            con = new SqlConnection(ConnectionString);
            cmd = new SqlCommand();
        }

        /// <summary>
        /// Fill opens the closed connection itself and closes it again, so on success the finally
        /// Close has nothing left to do.
        /// </summary>
        public DataTable GetProductCategories()
        {
            var dt = new DataTable();
            try
            {
                // Every column of the category view is returned as is.
                SqlDataAdapter adapt = new SqlDataAdapter("SELECT * FROM vw_GetProductCategory", con);
                adapt.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // The error is written to the console and then goes to the caller.
                Console.WriteLine(ex.Message);
                throw;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Lists the products that sp_GetProducts returns for one category id.
        /// </summary>
        public DataTable GetProducts(int Category_Id)
        {
            var dt = new DataTable();
            try
            {
                // Clearing first drops parameters left on the shared command by an earlier call.
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetProducts";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ProductCategory_Id", Category_Id);
                cmd.Connection = con;
                // Because the connection is opened first, Fill finds it open and leaves it so, and
                // finally closes it whether Fill succeeds or throws.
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
        /// Adds one item line to a receipt: the receipt id, supplier and contract type come from
        /// the receipt model, and the product, weights and stone, moti and diamond values come from
        /// the line model.
        /// </summary>
        public Response InsertProductReceivingDetail(ref ProductReceiveModel prm, ref ProductReceivingDetailModel obj)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                // Parameters are added after Open, but nothing runs until ExecuteReader, so this
                // order does not matter.
                cmd.CommandText = "sp_InsertProductRecevingdetail";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();

                // The receipt id goes as VarChar here but as Int in InsertProductReceive.
                cmd.Parameters.Add("@PR_Id", SqlDbType.VarChar, 50).Value = prm.PR_Id;
                cmd.Parameters.Add("@Supplier_Id", SqlDbType.Int).Value = prm.SupplierId;
                // The invoice number is sent as 0 on every call.
                cmd.Parameters.Add("@InvoiceNumber", SqlDbType.VarChar, 30).Value = 0;
                cmd.Parameters.Add("@ContractType", SqlDbType.VarChar, 30).Value = prm.ContractType;

                cmd.Parameters.Add("@Product_Id", SqlDbType.Int).Value = obj.Product_Id;
                cmd.Parameters.Add("@Weight", SqlDbType.Decimal, 18).Value = obj.Weight;
                cmd.Parameters.Add("@IncludeStoneWeight", SqlDbType.Bit).Value = obj.IncludeStoneWeight;
                cmd.Parameters.Add("@StoneWeight", SqlDbType.Decimal, 18).Value = obj.StoneWeight;
                cmd.Parameters.Add("@StronePrice", SqlDbType.Int).Value = obj.StonePrice;
                cmd.Parameters.Add("@MotiWeight", SqlDbType.Decimal, 18).Value = obj.MotiWeight;
                cmd.Parameters.Add("@MotiPrice", SqlDbType.Int).Value = obj.MotiPrice;
                cmd.Parameters.Add("@DiamondWeight", SqlDbType.Decimal, 18).Value = obj.DiamondWeight;
                cmd.Parameters.Add("@DiamondPrice", SqlDbType.Int).Value = obj.DiamondPrice;
                cmd.Parameters.Add("@Ratti", SqlDbType.Decimal, 18).Value = obj.Ratti;
                cmd.Parameters.Add("@Pure", SqlDbType.Decimal, 18).Value = obj.Pure;
                cmd.Parameters.Add("@Description", SqlDbType.VarChar, Int32.MaxValue).Value = obj.Description;
                cmd.Parameters.Add("@Image", SqlDbType.VarChar, 50).Value = obj.Image;
                // The creator comes from the receipt model, not from the line.
                cmd.Parameters.Add("@CreatedBy", SqlDbType.VarChar, 50).Value = prm.CreatedBy;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // ResponseId takes the Result of the last row read; with no rows the
                        // Response stays as constructed.
                        response.ResponseId = Convert.ToInt32(dr["Result"].ToString());
                        // The message is this fixed text rather than a procedure column, so the
                        // caller sees it whatever Result holds.
                        response.Message = "Record Updated Successfully";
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

        /// <summary>
        /// Rewrites one item line, found by PRD_Id, with the line model's values; the only
        /// receipt-level value sent is the modifier.
        /// </summary>
        public Response UpdateProductReceivingDetail(ref ProductReceiveModel prm, ref ProductReceivingDetailModel obj)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_UpdateProductRecevingdetail";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();

                cmd.Parameters.Add("@PRD_Id", SqlDbType.VarChar, 50).Value = obj.PRD_Id;

                cmd.Parameters.Add("@Product_Id", SqlDbType.Int).Value = obj.Product_Id;
                cmd.Parameters.Add("@Weight", SqlDbType.Decimal, 18).Value = obj.Weight;
                cmd.Parameters.Add("@IncludeStoneWeight", SqlDbType.Bit).Value = obj.IncludeStoneWeight;
                cmd.Parameters.Add("@StoneWeight", SqlDbType.Decimal, 18).Value = obj.StoneWeight;
                cmd.Parameters.Add("@StonePrice", SqlDbType.Int).Value = obj.StonePrice;
                cmd.Parameters.Add("@MotiWeight", SqlDbType.Decimal, 18).Value = obj.MotiWeight;
                cmd.Parameters.Add("@MotiPrice", SqlDbType.Int).Value = obj.MotiPrice;
                cmd.Parameters.Add("@DiamondWeight", SqlDbType.Decimal, 18).Value = obj.DiamondWeight;
                cmd.Parameters.Add("@DiamondPrice", SqlDbType.Int).Value = obj.DiamondPrice;
                cmd.Parameters.Add("@Ratti", SqlDbType.Decimal, 18).Value = obj.Ratti;
                cmd.Parameters.Add("@Pure", SqlDbType.Decimal, 18).Value = obj.Pure;
                cmd.Parameters.Add("@Description", SqlDbType.VarChar, Int32.MaxValue).Value = obj.Description;
                cmd.Parameters.Add("@Image", SqlDbType.VarChar, 50).Value = obj.Image;
                // The receipt model's CreatedBy is sent as the modifier.
                cmd.Parameters.Add("@ModifyBy", SqlDbType.VarChar, 50).Value = prm.CreatedBy;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        response.ResponseId = Convert.ToInt32(dr["Result"].ToString());
                        // Unlike the insert, this method takes its message from the procedure's
                        // Message column.
                        response.Message = dr["Message"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a Result that is not a number, ends here as ResponseId 0
                // with the exception text.
                response.ResponseId = 0;
                response.Message = ex.Message;
            }
            finally { con.Close(); }

            return response;
        }

        /// <summary>
        /// Fills one DataTable for each result set that sp_GetProductReceived returns for the
        /// receipt id.
        /// </summary>
        public DataSet GetProductReceived(int PR_Id)
        {
            var ds = new DataSet();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetProductReceived";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@PR_Id", PR_Id);
                cmd.Connection = con;
                con.Open();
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
        /// Returns the rows sp_GetProductReceivingDetailById gives for one item line; exceptions
        /// reach the caller after the connection is closed.
        /// </summary>
        public DataTable GetProductReceivedDetailById(int PRD_Id)
        {
            var dt = new DataTable();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_GetProductReceivingDetailById";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@PRD_Id", PRD_Id);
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
        /// Saves the receipt header: supplier, return date, gold rate, the stone-to-gold flag, the
        /// gross, net, stone and pure totals, and the modifier.
        /// </summary>
        public Response InsertProductReceive(ProductReceiveModel obj)
        {
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_InsertProductReceive";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();

                cmd.Parameters.Add("@PR_Id", SqlDbType.Int).Value = obj.PR_Id;
                cmd.Parameters.Add("@Supplier_Id", SqlDbType.Int).Value = obj.SupplierId;
                // The return date goes as text of up to 30 characters and is not parsed here.
                cmd.Parameters.Add("@ReturnDate", SqlDbType.VarChar, 30).Value = obj.ReturnDate;
                cmd.Parameters.Add("@GoldRate", SqlDbType.Int).Value = obj.GoldRate;
                cmd.Parameters.Add("@StoneToGold", SqlDbType.Bit).Value = obj.StoneToGold;
                cmd.Parameters.Add("@GrossWeight", SqlDbType.Decimal, 18).Value = obj.GrossWeight;
                cmd.Parameters.Add("@NetWeight", SqlDbType.Decimal, 18).Value = obj.NetWeight;
                cmd.Parameters.Add("@TotalStoneWeight", SqlDbType.Decimal, 18).Value = obj.TotalStoneWeight;
                // TotalStonePrice goes as Decimal here, while the line prices go as Int.
                cmd.Parameters.Add("@TotalStonePrice", SqlDbType.Decimal, 18).Value = obj.TotalStonePrice;
                cmd.Parameters.Add("@TotalPure", SqlDbType.Decimal, 18).Value = obj.TotalPure;
                cmd.Parameters.Add("@ModifiedBy", SqlDbType.VarChar, 50).Value = obj.ModifiedBy;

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
            finally { con.Close(); }

            return response;
        }

        /// <summary>
        /// Lists receipts from the temporary view, newest CreatedOn first.
        /// </summary>
        public DataTable GetTemporaryProductReceived()
        {
            var dt = new DataTable();
            try
            {
                string qry = "Select * from vw_GetTemporaryProductReceived Order by CreatedOn desc";
                // The adapter opens and closes the connection on its own around the query.
                SqlDataAdapter adapt = new SqlDataAdapter(qry, con);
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
        /// Lists receipts from the confirmed view, newest CreatedOn first; it differs from the
        /// temporary list only in the view queried.
        /// </summary>
        public DataTable GetConformProductReceived()
        {
            var dt = new DataTable();
            try
            {
                string qry = "Select * from vw_GetConformedProductReceived Order by CreatedOn desc";
                SqlDataAdapter adapt = new SqlDataAdapter(qry, con);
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
        /// Discards a receipt by id through sp_DiscardProductReceived and records who did it;
        /// SaleDAL has a method that runs the same procedure in the same way.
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
                        // As elsewhere, the last result row sets Result and Message, and no rows
                        // leave the Response as constructed.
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

        /// <summary>
        /// Marks one received item returned to its supplier on the given date.
        /// </summary>
        public Response ReturnProduct(int PRD_Id, string ReturnDate, string ModifiedBy)
        {
            // The item id, the return date as text of up to 30 characters and the modifier are the
            // only inputs sent.
            Response response = new Response();
            try
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "sp_ReturnProduct";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection = con;
                con.Open();

                cmd.Parameters.Add("@PRD_Id", SqlDbType.Int).Value = PRD_Id;
                cmd.Parameters.Add("@ReturnDate", SqlDbType.VarChar, 30).Value = ReturnDate;
                cmd.Parameters.Add("@ModifiedBy", SqlDbType.VarChar, 50).Value = ModifiedBy;

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Result and Message come from the last row; a Result that is not a number
                        // is caught below and reported as ResponseId 0.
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
