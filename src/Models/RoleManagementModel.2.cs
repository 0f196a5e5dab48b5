namespace Garnodex.Models
{
    /// <summary>
    /// Carries only the profile id.
    /// </summary>
    public class RoleManagementModel
    {
            public int UserProfile_Id { get; set; }
    }
}
