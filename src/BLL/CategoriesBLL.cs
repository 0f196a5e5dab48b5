/*
 * Reads product categories and inserts a new one by name and creator through a single
 * CategoriesDAL made in the constructor; both calls return DataTables.
 */
using Garnodex.DAL;
using System.Data;

namespace Garnodex.BLL
{
    public class CategoriesBLL
    {
        CategoriesDAL CDAL;
        public CategoriesBLL()
        { 
            CDAL = new CategoriesDAL();
        }

        public DataTable get_Product_Category()
        {
            return CDAL.get_Product_Category();
        }
        public DataTable insert_Category(string name, string CreatedBy)
        {
            return CDAL.insert_Category(name, CreatedBy);
        }
    }
}
