using System.Configuration;
using System.Data.SqlClient;

namespace NotaDeEntrega.DA.DA
{
    public class DataAccessHandler
    {
        public static string ConnectionString { get; private set; }

        /// <summary>
        /// Takes the connection string of that name from the program's config and opens it once,
        /// so an unreachable database fails here rather than on the first query.
        /// </summary>
        public static void Conectar(string Name)
        {
            ConnectionString = ConfigurationManager.ConnectionStrings[Name].ConnectionString;

            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
            }
        }
    }
}
