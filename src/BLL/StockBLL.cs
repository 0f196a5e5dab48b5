/*
 * Handles the business side of receiving stock. It checks the receiving header's fields and keeps
 * the header's running weight, stone and pure totals in step with each detail line. Everything
 * else passes straight through to StockDAL or GeneralDAL. Insert adds a line's values to the
 * totals. Update first subtracts the stored values of that line, read back by PRD_Id, and then
 * adds the new ones. The barcode lookup builds a detail model from the first matching row and
 * appends it to the caller's list unless that PRD_Id is already there.
 */
using Garnodex.DAL;
using Garnodex.Models;
using System;
using System.Collections.Generic;
using System.Data;

namespace Garnodex.BLL
{
    public class StockBLL
    {
        /// <summary>
        /// Both data-access objects are created in the constructor. Every method after it delegates
        /// to one of them.
        /// </summary>
        DAL.StockDAL SDAL;
        GeneralDAL GDAL;
        public StockBLL()
        {
            SDAL = new StockDAL();
            GDAL = new GeneralDAL();
        }
        public DataTable GetUsersListTypeWise(int UserType_Id)
        {
            return GDAL.GetUsersListTypeWise(UserType_Id);
        }
        
        public DataTable GetProductCategories()
        {
            return SDAL.GetProductCategories();
        }
        public DataTable GetProducts(int Category_Id)
        {
            return SDAL.GetProducts(Category_Id);
        }        
        /// <summary>
        /// If a check fails, it returns ResponseId -1 and the totals are left untouched. Otherwise
        /// the totals on prm are changed before the DAL call, so the caller's prm holds the new
        /// totals whatever the DAL returns.
        /// </summary>
        public Response InsertProductReceivingDetail(ref ProductReceiveModel prm,ref ProductReceivingDetailModel PRDModel)
        {
            Response oResponse = new Response();
            if (prm.SupplierId == 0)
            {
                oResponse.ResponseId = -1;
                oResponse.Message = "Please Select Supplier From Dropdown";
                return oResponse;
            }
            // An empty or null contract type is rejected, but a whitespace-only value passes this
            // check.
            if (prm.ContractType == "" || prm.ContractType == null)
            {
                oResponse.ResponseId = -1;
                oResponse.Message = "Please Select Contract Type must required";
                return oResponse;
            }
            prm.GrossWeight += PRDModel.Weight;
            // Net weight leaves out moti and stone weight. For example, Weight 10, MotiWeight 1
            // and StoneWeight 2 add 7 to NetWeight.
            prm.NetWeight += (PRDModel.Weight - (PRDModel.MotiWeight + PRDModel.StoneWeight));
            prm.TotalStonePrice += PRDModel.StonePrice;
            prm.TotalStoneWeight += PRDModel.StoneWeight;
            prm.TotalPure += (PRDModel.Pure);
            return SDAL.InsertProductReceivingDetail(ref prm, ref PRDModel);
        }
        public Response UpdateProductReceivingDetail(ref ProductReceiveModel prm, ref ProductReceivingDetailModel PRDModel)
        {
            Response oResponse = new Response();
            if (prm.SupplierId == 0)
            {
                oResponse.ResponseId = -1;
                oResponse.Message = "Please Select Supplier From Dropdown";
                return oResponse;
            }
            if (prm.ContractType == "" || prm.ContractType == null)
            {
                oResponse.ResponseId = -1;
                oResponse.Message = "Please Select Contract Type must required";
                return oResponse;
            }
            // The line's stored values are backed out before the edited values are added. For
            // example, a stored weight of 10 edited to 12 changes GrossWeight by +2. If no row is
            // found, only the add step runs, the same as an insert.
            DataTable dt = SDAL.GetProductReceivedDetailById(PRDModel.PRD_Id);
            if (dt.Rows.Count > 0)
            {
                // Each value is converted through its string form. A DBNull cell becomes "", and
                // Convert.ToDecimal throws FormatException on that.
                prm.GrossWeight -= Convert.ToDecimal(dt.Rows[0]["Weight"].ToString());
                prm.NetWeight -= (Convert.ToDecimal(dt.Rows[0]["Weight"].ToString()) - (Convert.ToDecimal(dt.Rows[0]["MotiWeight"].ToString()) + Convert.ToDecimal(dt.Rows[0]["StoneWeight"].ToString())));
                prm.TotalStonePrice -= Convert.ToDecimal(dt.Rows[0]["StonePrice"].ToString());
                prm.TotalStoneWeight -= Convert.ToDecimal(dt.Rows[0]["StoneWeight"].ToString());
                prm.TotalPure -= (Convert.ToDecimal(dt.Rows[0]["Pure"].ToString()));
            }
            prm.GrossWeight += PRDModel.Weight;
            prm.NetWeight += (PRDModel.Weight - (PRDModel.MotiWeight + PRDModel.StoneWeight));
            prm.TotalStonePrice += PRDModel.StonePrice;
            prm.TotalStoneWeight += PRDModel.StoneWeight;
            prm.TotalPure += (PRDModel.Pure);
            return SDAL.UpdateProductReceivingDetail(ref prm, ref PRDModel);
        }
        public Response InsertProductReceive(ProductReceiveModel obj)
        {
            return SDAL.InsertProductReceive(obj);
        }        
        public DataSet GetProductReceived(int PR_Id)
        {
            return SDAL.GetProductReceived(PR_Id);
        }
        public DataTable GetProductReceivedDetailById(int PRD_Id)
        {
            return SDAL.GetProductReceivedDetailById(PRD_Id);
        }
        public DataTable GetTemporaryProductReceived()
        {
            return SDAL.GetTemporaryProductReceived();
        }
        
        public DataTable GetConformProductReceived()
        {
            return SDAL.GetConformProductReceived();
        }
        public Response DiscardProductReceive(int PR_Id, string ModifiedBy)
        {
            return SDAL.DiscardProductReceive(PR_Id, ModifiedBy);
        }

        public Response ReturnProduct(int PRD_Id, string ReturnDate, string ModifiedBy)
        {
            return SDAL.ReturnProduct(PRD_Id, ReturnDate, ModifiedBy);
        }
        /// <summary>
        /// The result comes back through list. The list is left unchanged when the barcode matches
        /// no row or the product is already present. Only the first row is ever read.
        /// </summary>
        public void GetProductDetailBarcode(string Barcode, ref List<ProductReceivingDetailModel> list)
        {
            ProductReceivingDetailModel obj = new ProductReceivingDetailModel();
            DataTable dt = GDAL.GetProductDetailBarcode(Barcode);
            if (dt.Rows.Count > 0)
            {
                if (!ValidateProductInList(dt,ref list))
                {
                    obj.PRD_Id = Convert.ToInt32(dt.Rows[0]["PRD_id"].ToString());
                    obj.Product_Id = Convert.ToInt32(dt.Rows[0]["Product_Id"].ToString());
                    obj.ProductName = dt.Rows[0]["ProductName"].ToString();
                    obj.Pure = Convert.ToDecimal(dt.Rows[0]["Pure"].ToString());

                    obj.Weight = Convert.ToDecimal(dt.Rows[0]["Weight"].ToString());
                    obj.NetWeight = Convert.ToDecimal(dt.Rows[0]["NetWeight"].ToString());
                    obj.DiamondWeight = Convert.ToDecimal(dt.Rows[0]["DiamondWeight"].ToString());
                    // The price columns are parsed as Int32, so a value with a fractional part
                    // throws FormatException.
                    obj.DiamondPrice = Convert.ToInt32(dt.Rows[0]["DiamondPrice"].ToString());
                    obj.MotiWeight = Convert.ToDecimal(dt.Rows[0]["MotiWeight"].ToString());
                    obj.MotiPrice = Convert.ToInt32(dt.Rows[0]["MotiPrice"].ToString());
                    obj.StoneWeight = Convert.ToDecimal(dt.Rows[0]["StoneWeight"].ToString());
                    obj.StonePrice = Convert.ToInt32(dt.Rows[0]["StonePrice"].ToString());
                    obj.Ratti = Convert.ToDecimal(dt.Rows[0]["Ratti"].ToString());
                    obj.Description = dt.Rows[0]["Description"].ToString();
                    list.Add(obj);
                }
                
            }
        }
        /// <summary>
        /// Scans the list in order and returns true at the first entry whose PRD_Id equals the
        /// first row's PRD_id. An empty list gives false.
        /// </summary>
        private bool ValidateProductInList(DataTable dt, ref List<ProductReceivingDetailModel> list)
        {
            for (int i = 0; i <list.Count; i++)
            {
                if (list[i].PRD_Id == Convert.ToInt32( dt.Rows[0]["PRD_id"]))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
