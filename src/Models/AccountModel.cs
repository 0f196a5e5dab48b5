/*
 * Holds one user profile passed to the profile insert and update calls. Unset string fields
 * default to "0", except CarOf, which defaults to a single space, so the data layer sends those
 * values rather than null. Numeric ids default to 0 and isActive to true.
 */
namespace Garnodex.Models
{
    public class AccountModel
    {
        public int UserProfile_Id { get; set; }
        public string Name { get; set; } = "0";
        public string shortname { get; set; } = "0";
        public string Mobile { get; set; } = "0";
        public string Landline { get; set; } = "0";
        public int City_Id { get; set; }
        public string City_Name { get; set; } = "0";
        public string Address { get; set; } = "0";
        public string ShopName { get; set; } = "0";
        public string CarOf { get; set; } = " ";
        public int Agent_Id { get; set; }
        public double Comission { get; set; }
        public string Image { get; set; } = "0";
        public int UserType_Id { get; set; }
        public string UserType_Name { get; set; } = "0";
        public bool isActive { get; set; } = true;
        public string Created_DateTime { get; set; } = "0";
        public int Created_By { get; set; }
        public string Modified_DateTime { get; set; } = "0";
        public int ModifiedBy { get; set; }

        public int CreatedByUserType { get; set; }
    }
}
