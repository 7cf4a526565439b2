/*
 * Creates SQL commands bound to a given connection, each with a command timeout in seconds read
 * from application settings (default 300).
 */
using System.Data.SqlClient;

namespace GarleLix.Data
{
    /// <summary>
    /// SqlCommandファクトリー
    /// </summary>
    public class CommandFactory
    {

        private CommandFactory()
        {
        }

        public static SqlCommand CreateCommand(SqlConnection conn)
        {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandTimeout = Properties.Settings.Default.CommandTimeout;
            return cmd;
        }

    }
}
