/*
 * Gathers retail-sale operations behind one object: retailer and product lookups, date-range
 * reports and sale deletion go to GeneralDAL, while sale headers, detail lines and sale reads go
 * to RetailDAL.
 */
using Garnodex.DAL;
using Garnodex.Models;
using System.Data;

namespace Garnodex.BLL
{
    public class RetailBLL
    {
        /// <summary>
        /// Field initializers build both DALs when the BLL is constructed, and all of its calls
        /// share them.
        /// </summary>
        GeneralDAL GDAL = new GeneralDAL();
        RetailDAL RDAL = new RetailDAL();

        public RetailBLL()
        {
        }

        /// <summary>
        /// Retailers are fetched as the users of the given type id, through the generic user list.
        /// </summary>
        public DataTable GetReatiler(int UserType_Id)
        {
            return GDAL.GetUsersListTypeWise(UserType_Id);
        }

        public DataTable GetProductReceivingdetail(string Barcode)
        {
            return GDAL.GetProductReceivingdetail(Barcode);
        }
        public DataSet GetRetailDateWise(string From, string To)
        {
            return GDAL.GetRetailDateWise(From, To);
        }

        /// <summary>
        /// This passes the retail id and modifier to GeneralDAL.DeleteRetailSale and returns its
        /// Response.
        /// </summary>
        public Response DeleteRetailSale(string Retail_id, string ModifiedBy)
        {
            return GDAL.DeleteRetailSale(Retail_id, ModifiedBy);
        }

        public DataTable GetProducts()
        {
            return GDAL.GetProductsListTypeWise();
        }

        /// <summary>
        /// The sale and line are passed by reference, so the caller sees any change RetailDAL makes
        /// to them.
        /// </summary>
        public Response InsertRetailDetail(ref RetailModel _sale, ref RetailDetailModel _saleDetail, string Action)
        {
            return RDAL.InsertRetailDetail(ref _sale, ref _saleDetail);
        }

        public DataTable GetSalesDeatils(int Retail_Id)
        {
            return RDAL.GetSalesDeatils(Retail_Id);
        }

        public Response InsertRetailSale(RetailModel obj)
        {
            return RDAL.InsertRetailSale(obj);
        }

        public DataSet GetRetailSalesById(string Retail_Id)
        {
            return RDAL.GetRetailSalesById(Retail_Id);
        }

        public DataSet GetRetailSales(string Retail_Id)
        {
            return RDAL.GetRetailSales(Retail_Id);
        }
    }
}
