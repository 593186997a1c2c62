/*
 * Building an InstanceDB replaces the static DataBaseEPPS with a new DataBase from the given path,
 * so the last instance created wins for every caller.
 */
namespace Belvator.DataBase
{
    public class InstanceDB
    {
        public static DataBase DataBaseEPPS { get; set; }

        public InstanceDB(string db_path)
        {
            
            DataBaseEPPS = new DataBase(db_path);
         
        }
    }
}
