/*
 * Carries one ledger entry: owning profile id, cash and gold in/out amounts held as strings,
 * transaction type, Dsecription text and creator.
 */
using System.Web;

namespace Garnodex.Models
{
    public class LedgerModel
    {
        public int Userprofile_Id { set; get; }
        public string Cash_In { set; get; }
        public string Cash_Out { set; get; }
        public string Gold_In { set; get; }
        public string Gold_Out { get; set; }
        public string Transactiontype { set; get; }
        public string Dsecription { get; set; }
        public string CreatedBy { get; set; }
    }
}
