using System.Data.SqlClient;

namespace GarleLix.Data
{
    /// <summary>
    /// SqlConnectionファクトリー
    /// </summary>
    public class ConnectionFactory
    {
        /// <summary>
        /// Placeholder {4} is the connect timeout in seconds, taken from settings (default 30).
        /// </summary>
        private const string CONNECTION_STR_FORMAT_SQL_SERVER = "Data Source={0};Initial Catalog={1};User ID={2};Password={3};Connect Timeout={4};";

        private ConnectionFactory()
        {
        }

        public static SqlConnection CreateConnection(ConnectionInfo connInfo)
        {
            return GetConnection(connInfo.Server, connInfo.Database, connInfo.UserID, connInfo.Password);
        }

        /// <summary>
        /// SqlConnectionを返す
        /// </summary>
        /// <param name="serverName">サーバ名</param>
        /// <param name="dataBaseName">データベース名</param>
        /// <param name="userID">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <returns>未接続のSqlConnection</returns>
        private static SqlConnection GetConnection(string serverName, string dataBaseName, string userID, string password)
        {
            SqlConnection conn = new SqlConnection();
            // For example, ("SV\INST", "DB", "u", "p", 30) gives "Data Source=SV\INST;Initial
            // Catalog=DB;User ID=u;Password=p;Connect Timeout=30;".
            conn.ConnectionString = string.Format(CONNECTION_STR_FORMAT_SQL_SERVER, serverName, dataBaseName, userID, password, Properties.Settings.Default.ConnectionTimeout);
            // The connection is returned unopened. The caller opens and disposes it.
            return conn;
        }

    }
}
