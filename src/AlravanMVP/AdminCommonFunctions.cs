using System.Data;
using MVPClassLib.DataAccess;

namespace AlravanMVP.General
{
    /// <summary>
    /// The admin pages' reads and writes of AdminUsers.
    /// </summary>
    public class AdminCommonFunctions
    {
        private readonly DataAccess ObjDA;

        public AdminCommonFunctions(DataAccess ObjDA)
        {
            this.ObjDA = ObjDA;
        }

        public DataTable GetAdminUsers()
        {
            return ObjDA.FillTable("SELECT UserID, FirstName, LastName, IsActive FROM AdminUsers ORDER BY UserID");
        }

        public void DeleteUser(int UserID)
        {
            ObjDA.Execute("DELETE FROM AdminUsers WHERE UserID = @p0", UserID);
        }
    }
}
