/*
 * Manages page roles per user profile: it lists assigned and unassigned roles, grants a page to a
 * profile and switches an existing role membership on or off through RoleManagementDAL, while user
 * types and users of a type come from GeneralDAL.
 */
using Garnodex.DAL;
using Garnodex.Models;
using System.Data;

namespace Garnodex.BLL
{
    public class RoleManagementBLL
    {
        GeneralDAL GDAL;
        RoleManagementDAL RDAL;
        public RoleManagementBLL()
        {
            RDAL = new RoleManagementDAL();
            GDAL = new GeneralDAL();

        }
        public DataTable GetUserTypes() { return GDAL.GetUserTypes(); }
        public DataTable getAssignedRole(int UserProfile_Id)
        {
            return RDAL.GetROle(UserProfile_Id);
        }

        public DataTable getUnAssignedRole(int UserProfile_Id)
        {
            return RDAL.Get_UnAssigned_ROle(UserProfile_Id);
        }

        public Response Insert_New_Roles(int UserProfile_Id, int Page_Id, string Creater)
        {
            return RDAL.Insert_New_Role(UserProfile_Id, Page_Id, Creater);
        }

        /// <summary>
        /// The membership id arrives as a string and the status as a bool, and both go to the DAL
        /// unchanged.
        /// </summary>
        public Response UpdateAssignedRole(string RoleMemberId, bool RoleStatus, string ModifiedBy)
        {
            return RDAL.UpdateAssignedRole(RoleMemberId, RoleStatus, ModifiedBy);
        }

        public DataTable GetUsersListTypeWise(int UserType_Id) { return GDAL.GetUsersListTypeWise(UserType_Id); }
    }
}
