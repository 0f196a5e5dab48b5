/*
 * Describes one receiving record as a header with its item lines. ProductReceiveModel carries
 * totals, dates and status, and its list holds ProductReceivingDetailModel rows that share its
 * PR_Id. Both classes are marked Serializable, so a header can be serialized together with its
 * lines.
 */
using System;

namespace Garnodex.Models
{
    [Serializable]
    public class ProductReceiveModel
    {

        public int PR_Id { get; set; }
        public int SupplierId { get; set; }
        public string InvoiceNumber { get; set; }
        public string ContractType { get; set; }
        public string ReceivedDate { get; set; }
        public string GoldRate { get; set; }
        public bool StoneToGold { get; set; }
        /// <summary>
        /// Weights and totals use decimal, which holds decimal fractions exactly, while GoldRate
        /// and the dates are kept as strings.
        /// </summary>
        public decimal GrossWeight { get; set; }
        public decimal NetWeight { get; set; }
        public decimal TotalStoneWeight { get; set; }
        public decimal TotalStonePrice { get; set; }
        public decimal TotalPure { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string TransactionType { get; set; }
        public string ReturnDate { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string ModifiedOn { get; set; }
        public bool isActive { get; set; }

        /// <summary>
        /// This is a public field, not a property. The constructor sets it to an empty list, so
        /// callers can add lines at once without a null check.
        /// </summary>
        public System.Collections.Generic.List<ProductReceivingDetailModel> list;
        public ProductReceiveModel()
        {
            list = new System.Collections.Generic.List<ProductReceivingDetailModel>();
        }
    }


    [Serializable]
    public class ProductReceivingDetailModel
    {

        public int PRD_Id { get; set; }
        public int PR_Id { get; set; }
        public int ProductCategory_Id { get; set; }
        public int Product_Id { get; set; }
        public string ProductName { get; set; }
        public decimal Weight { get; set; }
        public decimal NetWeight { get; set; }
        public bool IncludeStoneWeight { get; set; }
        public decimal StoneWeight { get; set; }
        /// <summary>
        /// Stone, moti and diamond prices are whole numbers, while their weights are decimals.
        /// </summary>
        public int StonePrice { get; set; }
        public decimal MotiWeight { get; set; }
        public int MotiPrice { get; set; }
        public decimal DiamondWeight { get; set; }
        public int DiamondPrice { get; set; }
        public decimal Ratti { get; set; }
        public decimal Pure { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string AvailableStatus { get; set; }
        public string Barcode { get; set; }
        public string RFID { get; set; }
        public string StockCheckingDate { get; set; }

    }
}
