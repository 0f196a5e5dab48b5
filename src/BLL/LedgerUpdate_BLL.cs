/*
 * Serves ledger updates: user types come from GeneralDAL, while ledger details, users of a type
 * and record inserts go to LedgerUpdateDAL, each passed straight through.
 */
using System.Data;
using Garnodex.DAL;
using Garnodex.Models;

namespace Garnodex.BLL
{
    public class LedgerUpdate_BLL
    {
        /// <summary>
        /// Field initializers create both DALs, so the constructor has nothing to do.
        /// </summary>
        GeneralDAL GDAL = new GeneralDAL();
        LedgerUpdateDAL lDAL = new LedgerUpdateDAL();
        public LedgerUpdate_BLL()
        {
            
        }

        public DataTable GetUserTypes() { return GDAL.GetUserTypes(); }
        public DataTable GetLedgerDetails(string userprofile_Id) { return lDAL.GetLedgerDetails(userprofile_Id); }
        public DataTable GetExistedUser(int UserType_Id) { return lDAL.GetExistedUser(UserType_Id); }
        public Response InsertRecord(LedgerModel obj) { return lDAL.InsertRecord(obj); }
    }
}
