/*
 * Passes a username and password to loginDAL.identifyUser and returns the table it gives, using
 * one DAL per instance.
 */
using Garnodex.DAL;
using System.Data;

namespace Garnodex.BLL
{
    public class loginBLL
    {
        loginDAL lDAL = new loginDAL();
        public loginBLL()
        {
            
        }
        public DataTable identifyUser(string Username, string password)
        {
            return lDAL.identifyUser(Username, password);
        }
    }
}
