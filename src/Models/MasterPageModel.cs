/*
 * Pairs a user profile id with a display name.
 */
namespace Garnodex.Models
{
    public class MasterPageModel 
    {
        public int UserProfile_Id { get; set; }
        public string Name { get; set; }    
    }
}
