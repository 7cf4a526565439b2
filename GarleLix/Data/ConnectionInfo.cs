/*
 * Holds the server, database, user ID and password for one SQL Server connection. The values are
 * fixed at construction and read by the connection factory to build the connection string.
 */
namespace GarleLix.Data
{
    /// <summary>
    /// コネクション作成に必要な情報
    /// </summary>
    public class ConnectionInfo
    {
        private string server_ = "";
        private string database_ = "";
        private string userID_ = "";
        private string password_ = "";

        /// <summary>
        /// Arguments are stored as given with no check, so a null replaces the empty-string
        /// default.
        /// </summary>
        public ConnectionInfo(string server, string database, string userID, string password)
        {
            server_ = server;
            database_ = database;
            userID_ = userID;
            password_ = password;
        }

        public string Server
        {
            get { return server_; }
        }
        public string Database
        {
            get { return database_; }
        }
        public string UserID
        {
            get { return userID_; }
        }
        public string Password
        {
            get { return password_; }
        }
    }
}
