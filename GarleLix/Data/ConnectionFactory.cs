using System.Data.SqlClient;

namespace GarleLix.Data
{
    /// <summary>
    /// SqlConnectionファクトリー
    /// </summary>
    public class ConnectionFactory
    {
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
            // Catalog=DB;User ID=u;Password=p;Connect Timeout=30". The builder quotes a value
            // that holds a semicolon or a quote. The connect timeout in seconds is taken from
            // settings (default 30).
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = serverName;
            builder.InitialCatalog = dataBaseName;
            builder.UserID = userID;
            builder.Password = password;
            builder.ConnectTimeout = Properties.Settings.Default.ConnectionTimeout;
            conn.ConnectionString = builder.ConnectionString;
            // The connection is returned unopened. The caller opens and disposes it.
            return conn;
        }

    }
}
