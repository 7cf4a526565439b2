/*
 * Reads the environment master and management master tables into DataTables, and checks that a
 * connection can be opened, each through one shared helper. The helper builds a connection from
 * the given connection info, opens it, runs the supplied delegate with the open connection and a
 * transaction argument, and then closes and disposes the connection. An exception from creating,
 * opening or the delegate is held until that cleanup ends and is then rethrown, so callers see the
 * failure only after the connection is released.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace GarleLix.Data
{
    /// <summary>
    /// データアクセスクラス
    /// </summary>
    class DataAccess
    {
        /// <summary>
        /// デリゲート
        /// </summary>
        /// <param name="conn">接続</param>
        /// <param name="transaction">トランザクション</param>
        private delegate void dExecute(SqlConnection conn, SqlTransaction transaction);

        /// <summary>
        /// FLOWERS_CONTROLDBの環境マスタを取得する
        /// </summary>
        /// <param name="connInfoControlDB">接続情報</param>
        /// <returns>環境マスタ</returns>
        public static DataTable GetENV_MST(ConnectionInfo connInfoControlDB)
        {
            DataTable dt = new DataTable("ENV_MST");
            // The delegate fills the local table that the method returns once Execute completes
            // without throwing.
            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand command = CommandFactory.CreateCommand(conn))
                {
                    // Columns come from the table itself; rows are ordered by renban.
                    command.CommandText = "select * from env_mst order by renban";
                    using (SqlDataAdapter sda = new SqlDataAdapter(command))
                    {
                        // The connection is already open, so Fill leaves it open and Execute
                        // closes it. An empty table gives columns and zero rows.
                        sda.Fill(dt);
                    }
                }
                return;
            }, connInfoControlDB);

            // Reached only if Execute did not throw, so a failed query never returns a partly
            // filled table.
            return dt;
        }

        /// <summary>
        /// 管理マスタを取得する
        /// </summary>
        /// <param name="connInfo">接続情報</param>
        /// <returns>管理マスタ</returns>
        public static DataTable GetKANRI_MST(ConnectionInfo connInfo)
        {
            DataTable dt = new DataTable("KANRI_MST");
            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand command = CommandFactory.CreateCommand(conn))
                {
                    command.CommandText = "select * from kanri order by renban";
                    using (SqlDataAdapter sda = new SqlDataAdapter(command))
                    {
                        sda.Fill(dt);
                    }
                }
                return;
            }, connInfo);

            return dt;
        }

        /// <summary>
        /// 接続を開いて処理を実行する
        /// </summary>
        /// <param name="execute">実行する処理</param>
        /// <param name="connInfo">接続情報</param>
        static void Execute(dExecute execute, ConnectionInfo connInfo)
        {
            // The caught exception is kept here so the connection is released before it is raised
            // again.
            System.Exception ex = null;
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            try
            {
                conn = ConnectionFactory.CreateConnection(connInfo);
                conn.Open();

                // Nothing here begins a transaction, so every delegate receives null for it and
                // runs without one.
                execute(conn, transaction);
            }
            catch (System.Exception error)
            {
                // Any failure is caught, including one from building the connection string or from
                // Open.
                ex = error;
                if (transaction != null)
                {
                    transaction.Rollback();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
                if (conn != null)
                {
                    // Close runs only when the connection is not already closed, for example after
                    // Open failed.
                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                    conn.Dispose();
                }
            }
            // The exception is rethrown only after the finally block has disposed the connection.
            if (ex != null)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 接続できるかを確認する
        /// </summary>
        /// <param name="connInfo">接続情報</param>
        public static void TestConnection(ConnectionInfo connInfo)
        {
            // The delegate does nothing, so success only means Open worked; otherwise Open's
            // exception reaches the caller.
            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                return;
            }, connInfo);
        }

    }
}
