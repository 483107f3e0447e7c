using System.Configuration;
using System.Data;
using Npgsql;

namespace MVPClassLib.DataAccess
{
    /// <summary>
    /// Runs SQL against the database whose connection string is made of two appSettings:
    /// the server part (Host and Database) and the credential part (Username and Password).
    /// </summary>
    public class DataAccess
    {
        private readonly string ConnectionString;

        public DataAccess(string ServerKey, string CredentialKey)
        {
            ConnectionString = ConfigurationManager.AppSettings[ServerKey] + ";" + ConfigurationManager.AppSettings[CredentialKey];
        }

        /// <summary>Fills a table from a query whose values are @p0, @p1, ...</summary>
        public DataTable FillTable(string Sql, params object[] Values)
        {
            DataTable Dt = new DataTable();
            using (NpgsqlConnection Con = new NpgsqlConnection(ConnectionString))
            using (NpgsqlDataAdapter Da = new NpgsqlDataAdapter(CreateCommand(Con, Sql, Values)))
            {
                Da.Fill(Dt);
            }
            return Dt;
        }

        /// <summary>Runs a command whose values are @p0, @p1, ... and returns the rows it touched.</summary>
        public int Execute(string Sql, params object[] Values)
        {
            using (NpgsqlConnection Con = new NpgsqlConnection(ConnectionString))
            {
                Con.Open();
                return CreateCommand(Con, Sql, Values).ExecuteNonQuery();
            }
        }

        private static NpgsqlCommand CreateCommand(NpgsqlConnection Con, string Sql, object[] Values)
        {
            NpgsqlCommand Cmd = new NpgsqlCommand(Sql, Con);
            for (int i = 0; i < Values.Length; i++)
            {
                Cmd.Parameters.AddWithValue("p" + i, Values[i]);
            }
            return Cmd;
        }
    }
}
