/*
 * Loads, once per process, the connection settings for the control database and the list of usable
 * environments it describes. The static constructor reads server, user and password from the
 * registry, lets application settings replace all four values, tests the connection, then reads
 * the ENV_MST table and turns each active row into an EnvMst keyed by system ID plus environment
 * name. All state is static and filled before any member is first used; the public members only
 * read it.
 */
namespace GarleLix
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;
    using GarleLix.Data;

    public class EnvManager
    {
        /// <summary>
        /// Built in the static constructor and used for both the connection test and the ENV_MST
        /// query, then exposed through ConnInfoControlDB.
        /// </summary>
        private static ConnectionInfo connInfoControlDB_;
        //環境情報を保持するデータセット
        private static DataSet dsControlDB_;
        //接続可能な環境情報
        private static List<EnvMst> workableEnvList_;
        //接続可能な環境情報(キー付き
        private static Dictionary<string, EnvMst> dWorkableEnvList_;

        private EnvManager()
        {
        }


        /// <summary>
        /// Any exception here, including the missing-server one below, a failed connection test or
        /// a duplicate environment key, reaches callers as a TypeInitializationException on first
        /// use of EnvManager, and the type stays unusable for the rest of the process.
        /// </summary>
        static EnvManager()
        {
            //接続情報無しでログインした場合例外発生、システムエラー終了
            string serverName = "";
            // Only the database name has a default; server, user and password stay empty unless
            // the registry key or the settings override supply them.
            string databaseName = "FLOWERS_CONTROLDB";
            string userId = "";
            string password = "";
            
            Microsoft.Win32.RegistryKey rk;
            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey
            ("SOFTWARE\\CONDUCT\\FLOWERS_NEXT\\COMMON\\SERVERINF\\FLOWERSSERVER");
            //取得できなかった場合は空文字
            if (rk != null)
            {
                serverName = (string)rk.GetValue("ServerName");
                userId = (string)rk.GetValue("UserID");
                string encryptedPsw = (string)rk.GetValue("PassWord");
                Password pType = new Password();
                // The registry holds the password in encrypted form, so it goes through
                // DiscryPassWord before being kept.
                password = pType.DiscryPassWord(encryptedPsw);
            }

            //接続情報設定ファイルからのオーバーライド
            if (global::GarleLix.Properties.Settings.Default.ControlDB_OverrideConfig)
            {
                // When the override flag is on, all four values are replaced, including the
                // database name, even if the registry key was found.
                serverName = global::GarleLix.Properties.Settings.Default.ControlDB_ServerName;
                databaseName = global::GarleLix.Properties.Settings.Default.ControlDB_DatabaseName;
                userId = global::GarleLix.Properties.Settings.Default.ControlDB_UserID;
                password = global::GarleLix.Properties.Settings.Default.ControlDB_Password;            
            }

            // Reached with an empty server name when the registry key was missing and no override
            // is configured.
            if (serverName == "")
            {
                throw new ApplicationException("サーバ接続設定が取得できませんでした");
            }
            
            // ControlDB接続情報を保持
            connInfoControlDB_ = new ConnectionInfo(serverName, databaseName, userId, password);

            //ここまでに確実に接続できる情報になっているかを確認する
            //DBサーバ情報が無いと環境情報を取得出来ないので、ここで接続確認を行う。ここで失敗した場合は後の動作は保証されない。
            DataAccess.TestConnection(connInfoControlDB_);

            dsControlDB_ = new DataSet();

            // 環境情報マスタ（ENV_MST）取得
            dsControlDB_.Tables.Add(DataAccess.GetENV_MST(connInfoControlDB_));

            //環境情報リストを作成。
            workableEnvList_ = new List<EnvMst>();
            dWorkableEnvList_ = new Dictionary<string, EnvMst>();
            EnvMst e;
            int i;
            string seq;
            string datasource;
            string dbname;
            string sqlsrv;
            string sqluser;
            string sqlpsw;
            EnvMst.DBInfo dbinfo;
            //利用可能な環境情報を取得する
            foreach (DataRow dr in dsControlDB_.Tables["ENV_MST"].Select("env_used = '1'"))
            {
                // Only rows whose env_used is '1' reach here, and each becomes one EnvMst.
                e = new EnvMst();
                e.SYSTEM_ID = dr["systemid"].ToString();
                e.ENV_NAME = dr["envname"].ToString();
                // Assigning a fresh list through the setter also clears the EnvMst's DBInfo
                // dictionary, so AddDBInfo below fills both from empty.
                e.DBINFO_LIST = new List<EnvMst.DBInfo>();
                // Up to twelve numbered column groups per row; the loop stops at the first group
                // whose five columns are all empty, so groups after a gap are ignored. For
                // example, with groups 1, 2 and 4 filled and 3 empty, only 1 and 2 are kept.
                for (i = 1; i <= 12; i++)
                {
                    //Seq1～12すべてを精査する
                    seq = i.ToString();
                    // ToString turns a DBNull cell into an empty string, so a null column counts
                    // as empty in the check below.
                    datasource = dr["datasource_name_" + seq].ToString();
                    dbname = dr["database_name_" + seq].ToString();
                    sqlsrv = dr["sql_servername_" + seq].ToString();
                    sqluser = dr["sql_userid_" + seq].ToString();
                    sqlpsw = dr["sql_password_" + seq].ToString();
                    if (datasource == "" && dbname == "" && sqlsrv == "" && sqluser == "" && sqlpsw == "")
                    {
                        //データが入っていなかったら抜ける
                        break;
                    }
                    dbinfo = new EnvMst.DBInfo();
                    dbinfo.DATASOURCE_NAME = datasource;
                    dbinfo.DATABASE_NAME = dbname;
                    dbinfo.SQL_SERVERNAME = sqlsrv;
                    dbinfo.SQL_USERID = sqluser;
                    dbinfo.SQL_PASSWORD = sqlpsw;
                    //EnvMstのDBINFO_listに追加
                    e.AddDBInfo(dbinfo);
                }
                workableEnvList_.Add(e);
                // The key is SYSTEM_ID and ENV_NAME joined with no separator, matching
                // getWorkableEnv; a second active row with the same pair makes Add throw and
                // aborts initialization.
                dWorkableEnvList_.Add(e.SYSTEM_ID + e.ENV_NAME, e);
            }
        }

        /// <summary>
        /// 接続可能な環境情報
        /// </summary>
        public static List<EnvMst> WorkableEnvList
        {
            // Returns the shared list itself, not a copy, so changes made by one caller are seen
            // by every other caller.
            get { return workableEnvList_;}
        }

        /// <summary>
        /// Builds the same concatenated key as the constructor; returns null when no active
        /// environment matches, so callers must check.
        /// </summary>
        public static EnvMst getWorkableEnv(string sysID,string envName)
        {
            string sysEnv = sysID + envName;
            if(dWorkableEnvList_.ContainsKey(sysEnv))
            {
                return dWorkableEnvList_[sysEnv];
            }
            return null;
        }

        public static GarleLix.Data.ConnectionInfo ConnInfoControlDB
        {
            get { return connInfoControlDB_; }
        }
    }
}
