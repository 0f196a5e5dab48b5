/*
 * Handles jeweller sales: it checks that a sale line has a chosen jeweller before SaleDAL stores
 * it, reads invoices and lines through SaleDAL, and deletes lines through RetailDAL.
 */
using Garnodex.DAL;
using Garnodex.Models;
using System.Data;

namespace Garnodex.BLL
{
    public class SaleBLL
    {
        SaleDAL SDAL;
        GeneralDAL GDAL;
        public SaleBLL()
        {
            SDAL = new SaleDAL();
            GDAL = new GeneralDAL();
        }

        public DataTable GetUsersListTypeWise(int UserType_Id) { return GDAL.GetUsersListTypeWise(UserType_Id); }
        public DataTable GetProductDetailBarcode(string Barcode) { return GDAL.GetProductDetailBarcode(Barcode); }
        public Response InsertSaleDetail(ref SaleModel _sale, ref SaleDetailModel _saleDetail)
        {
            Response response = new Response();
            // Zero means no jeweller was picked; returning -1 here, without touching the database,
            // keeps this case apart from the 0 that SaleDAL sets when it catches an exception.
            if (_sale.UserProfile_Id == 0)
            {
                response.ResponseId = -1;
                response.Message = "Please Select Jeweller from Dropdown list";
                return response;
            }
            return SDAL.InsertSaleDetail(ref _sale, ref _saleDetail);
        }
        public DataSet GetSaleInvoice(int Sale_Id)
        {
            return SDAL.GetSaleInvoice(Sale_Id);
        }
        public DataTable GetSaleDetailById(int _saleDetailId)
        {
            return SDAL.GetSaleDetailById(_saleDetailId);
        }

        public Response DeleteRecord(string SD_Id)
        {
            // A new RetailDAL is made for each delete.
            return new RetailDAL().DeleteRecord(SD_Id);
        }
    }
}
