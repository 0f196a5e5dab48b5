/*
 * Describes one retail sale as a RetailModel header with a list of RetailDetailModel lines. Both
 * are marked Serializable, so a sale serializes with its lines. The header keeps gold rates and
 * cash amounts as strings. The lines hold weights, discounts and charges as decimals and the
 * stone, moti and diamond prices as whole numbers.
 */
using System;

namespace Garnodex.Models
{
    [Serializable]
    public class RetailModel
    {

        public int Retail_Id { get; set; }
        public int Customer_Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string InvoiceNumber { get; set; }
        public string GoldRate { get; set; }
        public string GoldRatePerGram { get; set; }
        public string TotalCash { get; set; }
        public string ReceivedCash { get; set; }
        public string BalCash { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string ModifiedOn { get; set; }
        public bool isActive { get; set; }

        /// <summary>
        /// The constructor sets this public field to an empty list, so lines can be added without a
        /// null check.
        /// </summary>
        public System.Collections.Generic.List<RetailDetailModel> list;
        public RetailModel()
        {
            list = new System.Collections.Generic.List<RetailDetailModel>();
        }
    }


    [Serializable]
    public class RetailDetailModel
    {

        public int RD_Id { get; set; }
        public int PRD_Id { get; set; }
        public int Product_Id { get; set; }
        public string ProductName { get; set; }
        public decimal Weight { get; set; }
        public decimal NetWeight { get; set; }
        public decimal StoneWeight { get; set; }
        public int StonePrice { get; set; }
        public decimal MotiWeight { get; set; }
        public int MotiPrice { get; set; }
        public decimal Pure { get; set; }
        public string Karat { get; set; }
        public int DiamondPrice { get; set; }
        public decimal Discount { get; set; }
        public decimal MakingCharges { get; set; }
        public decimal DiamondWeight { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string Status { get; set; }
        public decimal Polish { get; set; }
        public string ArticleNumber { get; set; }
        public decimal NetPrice { get; set; }
        public decimal RatePerGram { get; set; }
        public decimal GoldCost { get; set; }

    }
}
