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

        public DataTable GetAdminUserByID(int UserID)
        {
            return ObjDA.FillTable("SELECT UserID, FirstName, LastName, IsActive FROM AdminUsers WHERE UserID = @p0", UserID);
        }

        public void AddUser(string FirstName, string LastName, bool IsActive)
        {
            // UserID is not supplied, so the database assigns it.
            ObjDA.Execute("INSERT INTO AdminUsers (FirstName, LastName, IsActive) VALUES (@p0, @p1, @p2)", FirstName, LastName, IsActive);
        }

        public void UpdateUser(int UserID, string FirstName, string LastName, bool IsActive)
        {
            // Arguments bind by position. @p0 is UserID even though it comes last in the SQL, so
            // the argument order must stay as it is.
            ObjDA.Execute("UPDATE AdminUsers SET FirstName = @p1, LastName = @p2, IsActive = @p3 WHERE UserID = @p0", UserID, FirstName, LastName, IsActive);
        }

        public void DeleteUser(int UserID)
        {
            ObjDA.Execute("DELETE FROM AdminUsers WHERE UserID = @p0", UserID);
        }
    }
}
