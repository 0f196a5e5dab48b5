/*
 * Describes one sale as a SaleModel header with SaleDetailModel lines, both Serializable so a sale
 * serializes with its lines. Unlike the retail header, the gold rate and cash amounts here are
 * int, so they hold whole numbers only, while TotalWeight is a decimal.
 */
using System;

namespace Garnodex.Models
{

    [Serializable]
    public class SaleModel
    {
        public int Sale_Id { get; set; }
        public int UserProfile_Id { get; set; }
        public string InvoiceNumber { get; set; }
        public string SaleType { get; set; }
        public int GoldRate { get; set; }
        public int TotalCash { get; set; }
        public decimal TotalWeight { get; set; }
        public int ReceivedCash { get; set; }
        public bool isBalance { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string ReturnDate { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string ModifiedOn { get; set; }
        public bool isActive { get; set; }

        /// <summary>
        /// The constructor sets this public field to an empty list, so every SaleModel starts with
        /// no lines and callers can add to it directly.
        /// </summary>
        public System.Collections.Generic.List<SaleDetailModel> list;
        public SaleModel()
        {
            list = new System.Collections.Generic.List<SaleDetailModel>();
        }
    }

    [Serializable]
    public class SaleDetailModel
    {
        public int SD_Id { get; set; }
        public int PRD_Id { get; set; }
        public int Product_Id { get; set; }
        public string ProductName { get; set; }
        public decimal Weight { get; set; }
        public decimal NetWeight { get; set; }
        public decimal StoneWeight { get; set; }
        public int StonePrice { get; set; }
        public decimal MotiWeight { get; set; }
        public int MotiPrice { get; set; }
        public decimal DiamondWeight { get; set; }
        public int DiamondPrice { get; set; }
        public decimal Ratti { get; set; }
        public decimal Pure { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string Status { get; set; }
        public decimal Polish { get; set; }

    }
}
