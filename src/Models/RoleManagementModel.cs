/*
 * Holds the fields used when assigning and listing user roles: user-role, profile, role, module
 * and category ids, a Password string, creation time, an active flag and display names.
 */
using System;
using System.Web;

namespace Garnodex.Models
{
    public class RoleManagementModel
    {
        public int UserRole_Id { get; set; }
        public int UserProfile_Id { get; set; }
        public int Role_Id { get; set; }
        public string Password { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool IsActive { get; set; }
        public string ModuleName { get; set; }
        public int ModuleId { get; set; }
        public string sUser_Id { get; set; }
        public string Name { get; set; }
        public int CategoryId { get; set; }
        public int Id { get; set; }     
    }
}
