/*
 * Routes account requests to two data-access objects: profile writes and per-user reads go to
 * AccountDAL, and shared lists such as cities, user types and agent types come from GeneralDAL.
 */
using System.Data;
using Garnodex.DAL;
using Garnodex.Models;

namespace Garnodex.BLL
{
    public class AccountBLL
    {
        /// <summary>
        /// Both DAL objects are made once in the constructor and reused for every call on this
        /// instance.
        /// </summary>
        AccountDAL ADAL;
        GeneralDAL GDAL;
        public AccountBLL()
        {
            ADAL = new AccountDAL();
            GDAL = new GeneralDAL();
        }

        /// <summary>
        /// Create and update hand the model to AccountDAL as is, and its Response is returned
        /// unchanged.
        /// </summary>
        public Response CreateUserProfile(AccountModel obj)
        {
            return ADAL.CreateUserProfile(obj);
        }

        public Response UpdateUserProfile(AccountModel obj)
        {
            return ADAL.UpdateUserProfile(obj);
        }
        /// <summary>
        /// These pass straight through with no validation; a DAL error goes to the caller.
        /// </summary>
        public DataTable GetUsersListTypeWise(int UserType_Id) { return GDAL.GetUsersListTypeWise(UserType_Id); }
        public DataTable GetCities() { return GDAL.GetCities(); }
        public DataTable GetUserTypes() { return GDAL.GetUserTypes(); }
        public DataTable AgentTypes() { return GDAL.AgentTypes(); }
        public DataTable GetExistedUser(AccountModel obj) { return ADAL.GetExistedUser(obj); }
        public DataTable GetUserData(string _userProfile_Id) { return ADAL.GetUserData(_userProfile_Id); }
    }
}
