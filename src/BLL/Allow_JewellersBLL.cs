/*
 * Links jewellers to a user profile: it lists the jewellers assigned and not yet assigned to a
 * profile, adds a link and changes a link's status, passing each call to Allow_JewellersDAL, while
 * user and salesman lists come from GeneralDAL.
 */
using System.Data;
using Garnodex.DAL;
using Garnodex.Models;

namespace Garnodex.BLL
{
    public class Allow_JewellersBLL
    {
        GeneralDAL GDAL;
        Allow_JewellersDAL AJDAL;
        public Allow_JewellersBLL() 
        {
            GDAL = new GeneralDAL();
            AJDAL = new Allow_JewellersDAL();
        }

        public DataTable GetUsersListTypeWise(int UserType_Id)
        {
            return GDAL.GetUsersListTypeWise(UserType_Id);
        }

        public DataTable GetJewllers(string Saleman_Id)
        {
            return GDAL.Getjewllwers(Saleman_Id);
        }

        /// <summary>
        /// The unassigned lookup takes the profile id as an int and the assigned lookup takes it as
        /// a string, so callers must pass the matching type.
        /// </summary>
        public DataTable Get_UnAssigned_Jeweller(int UserProfile_Id)
        {
            return AJDAL.Get_UnAssigned_Jeweller(UserProfile_Id);
        }

        public DataTable Get_Assigned_Jeweller(string UserProfile_Id)
        {
            return AJDAL.GetAssignedJewellers(UserProfile_Id);
        }
        public Response Assign_New_Jeweller(int UserProfile_Id, int Jeweller_Id, string Creater)
        {
            return AJDAL.Assign_New_Jeweller(UserProfile_Id, Jeweller_Id, Creater);
        }
        public Response UpdateAssignJeweller(string AllowJeweller_id, bool Status, string ModifyBy)
        {
            return AJDAL.UpdateAssignJeweller(AllowJeweller_id, Status, ModifyBy);
        }
    }
}
