/*
 * Reads, writes and migrates a SQLite settings database whose file path comes from application
 * settings. Each configuration is stored under its KEY across seven t_conf_* tables, and
 * T_CONF_COMMON holds one shared row with key 1. Every operation passes an anonymous method to
 * Execute, which opens a fresh connection for that one call, runs the method, closes the
 * connection and rethrows any failure, so calls share no connection. GetConfig and SetConfig read
 * and write columns by position, so they depend on the column order that CREATE TABLE and the
 * VersionUp methods' ALTER TABLE ADD COLUMN steps produce. The VersionUp methods probe the schema
 * on separate connections, add what is missing inside a transaction, commit, and only then store
 * the running ProductVersion in T_CONF_COMMON. BackupDatabase copies the database file to a new
 * timestamped name derived from the configured path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Ladybird.Properties;

using System.Data.SQLite;
using GarleLix;
using GarleLix.Exception;

namespace Ladybird.Config
{
    /// <summary>
    /// All members are static and there is no instance state. The connection string is fixed once
    /// by the static constructor, and every database call goes through Execute.
    /// </summary>
    public class DataAccess
    {
        // デリゲートの定義
        private delegate void dExecute(SQLiteConnection conn, SQLiteTransaction transaction);

        /// <summary>
        /// データベース接続文字列
        /// </summary>
        static string CONNECTION_STRING = "";

        /// <summary>
        /// Runs once, before the first use of any member of the class, so the database path is read
        /// from Path_ConfigDBFile a single time. Changing that setting later in the same process
        /// does not move the connections this class opens.
        /// </summary>
        static DataAccess()
        {
            // Every connection Execute opens uses this string, so all reads, writes, probes and
            // migrations in the class work on this one file. Only the file name varies; the other
            // keywords are passed to System.Data.SQLite exactly as written.
            CONNECTION_STRING = string.Format("Data Source = {0};Version=3;Compress=True;New=True", GetFileName());
        }

        /// <summary>
        /// 接続ファイルを取得します
        /// </summary>
        /// <returns></returns>
        private static string GetFileName()
        {
            // Path_ConfigDBFile may be relative or absolute. A relative value is appended to the
            // application folder with a backslash, so a setting of data\configdb.db under folder X
            // gives X\data\configdb.db. BackupDatabase repeats this same rule when it builds the
            // backup path.
            string path = Properties.Settings.Default.Path_ConfigDBFile;
            string appPath = Utility.GetAppPath();
            // A backslash is always inserted here. If GetAppPath already ends with one, the result
            // contains a doubled separator, which BackupDatabase collapses before it copies the
            // file.
            appPath = appPath + "\\";
            appPath = appPath + path;

            // Path.IsPathRooted is true for values such as a drive-letter path or one that starts
            // with a backslash. In that case the combined path built above is discarded and the
            // setting is used unchanged, which lets the file live outside the application folder.
            if (Path.IsPathRooted(path))
            {
                appPath = path;
            }

            return appPath;
        }

        /// <summary>
        /// テーブル名・カラム名として使用できる文字列か確認する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string CheckIdentifier(string name)
        {
            // Table and column names cannot be bound as SQL parameters. Every place that splices
            // such a name into SQL text with string.Format passes it through here first. A null or
            // empty name throws ArgumentException with the message name.
            if (string.IsNullOrEmpty(name))
            {
                throw new System.ArgumentException("name");
            }

            // Each character must be a letter, a digit or an underscore. char.IsLetterOrDigit is
            // Unicode-aware, so non-ASCII letters pass, while spaces, quotes, brackets, dots,
            // commas and semicolons are rejected. For example, SAVE_FOLDER_PATH passes, but SAVE
            // FOLDER fails at the space and throws with the whole name as the message.
            foreach (char c in name)
            {
                if (!(char.IsLetterOrDigit(c) || c == '_'))
                {
                    throw new System.ArgumentException(name);
                }
            }

            // Returns the name unchanged so the call can sit directly inside string.Format. The
            // checked name ends up in the SQL exactly as the caller gave it, with no brackets or
            // quoting added.
            return name;
        }

        /// <summary>
        /// 設定情報（一覧）を取得
        /// </summary>
        /// <returns></returns>
        public static List<ConfigData> GetConfigList()
        {
            // データモデル
            List<ConfigData> configList = new List<ConfigData>();

            // Keys are collected first and the reader is closed before GetConfig runs, because
            // each GetConfig call opens its own connection through Execute. The list therefore
            // holds one ConfigData per key, and an empty table gives an empty list, not null.
            List<String> keys = new List<string>();

            // データベース取得
            Execute(delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // The descending key order here becomes the order of the returned list,
                    // because the loop below appends in the same order.
                    cmd.CommandText = @"select key from t_conf_main order by key desc";

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            keys.Add(reader.GetString(0));
                        }

                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
            );

            // Each key costs one more connection and seven queries inside GetConfig. If a main row
            // vanished between the two steps, GetConfig returns null and that null is added to the
            // list as it is.
            foreach (String key in keys)
            {
                configList.Add(GetConfig(key));
            }

            return configList;
        }

        /// <summary>
        /// 設定情報取得
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static ConfigData GetConfig(string key)
        {
            // データモデル
            ConfigData config = new ConfigData();
            // Both lists are created before any query, so a configuration with no environment rows
            // or no service-title rows comes back with empty lists rather than null.
            // FONT_SIZE_LIST is filled through its own add and Init methods further down.
            config.ENV_LIST = new List<ConfigData.Env>();
            config.SERVICE_TITLE_LIST = new List<ConfigData.STitle> ();

            // データベース取得
            Execute(delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // メイン設定
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // select * returns columns in table order, so the positional reads below
                    // assume the T_CONF_MAIN layout: KEY, then the original columns, then
                    // ZENGIN_ENABLE from CreateAlterMainTableV2000, then SEIKYUNENGETSU_X and _Y
                    // from CreateAlterConfmainTableV2320. ALTER TABLE ADD COLUMN always appends,
                    // which keeps these positions stable once the migrations have run in order.
                    cmd.CommandText = @"select * from t_conf_main where key = @key";

                    // The key is bound as a parameter rather than spliced into the text, so it
                    // needs no CheckIdentifier and is matched literally. Each of the six later
                    // queries binds it the same way.
                    cmd.Parameters.Add(new SQLiteParameter("@key", key));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // At most one main row is expected per key, because T_CONF_MAIN is written
                        // only by SetConfig after a delete on the same key. Only the first row is
                        // read.
                        if (reader.Read())
                        {
                            // Reading starts at index 0 because this row's KEY goes into
                            // config.KEY. The child-table blocks below start at 1 so they skip
                            // their own KEY column.
                            int i = 0;

                            // The first fifteen columns, indices 0 to 14, are read without
                            // IsDBNull checks. Each must hold a non-NULL value, because GetString
                            // and GetInt32 throw on NULL, and Execute passes that exception to the
                            // caller of GetConfig.
                            config.KEY = reader.GetString(i++);
                            config.NAME = reader.GetString(i++);
                            config.NAME_SHORT = reader.GetString(i++);
                            // TARGET_ENV_COUNT and the two SEIKYUUSAKI coordinates are the only
                            // integer columns in the main row. SetConfig binds the matching
                            // ConfigData fields into the same positions.
                            config.TARGET_ENV_COUNT = reader.GetInt32(i++);
                            config.SINGLE_SUMUP = reader.GetString(i++);
                            config.SEIKYUUMOTO_USE_FN = reader.GetString(i++);
                            config.SEIKYUUMOTO1 = reader.GetString(i++);
                            config.SEIKYUUMOTO2 = reader.GetString(i++);
                            config.SEIKYUUMOTO3 = reader.GetString(i++);
                            config.SEIKYUUMOTO4 = reader.GetString(i++);
                            config.SEIKYUUMOTO5 = reader.GetString(i++);
                            config.SEIKYUUSAKI_DIV = reader.GetString(i++);
                            config.SEIKYUUSAKI_X = reader.GetInt32(i++);
                            config.SEIKYUUSAKI_Y = reader.GetInt32(i++);
                            config.UPDATE_DATETIME = reader.GetString(i++);

                            // Columns added by later ALTER TABLE steps are NULL in rows that
                            // existed before the migration, so each one gets a default and is read
                            // only when not NULL. i is advanced outside the if, so the next column
                            // is read from the right index whether or not this one was NULL.
                            // ZENGIN_ENABLE is index 15 and defaults to an empty string.
                            config.ZENGIN_ENABLE = "";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.ZENGIN_ENABLE = reader.GetString(i);
                            }
                            i++;

                            // 請求書年月
                            config.SEIKYUUNENGETSU_X = "10.5";
                            // Index 16. A NULL keeps the default assigned just before the check,
                            // and the same holds for index 17 below.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUUNENGETSU_X = reader.GetString(i);
                            }
                            i++;

                            // 請求書年月
                            config.SEIKYUUNENGETSU_Y = "45.8";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUUNENGETSU_Y = reader.GetString(i);
                            }
                            i++;
                        }
                        else
                        {
                            // With no main row there is no configuration. config is set to null,
                            // and return leaves only the anonymous method, skipping the other six
                            // queries. Execute then closes the connection, and GetConfig returns
                            // the captured null.
                            config = null;
                            return;
                        }

                        reader.Close();
                        reader.Dispose();
                    }
                }

                // 環境設定
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // ENV_LIST keeps the order of HYOJIJUN. UpdateEnvHyojijunV2380 seeds that
                    // column from NO for rows created before the column existed.
                    cmd.CommandText = @"select * from t_conf_env where key = @key order by hyojijun;";

                    cmd.Parameters.Add(new SQLiteParameter("@key", key));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Index 1 skips KEY. NO, SYSTEM_ID, ENV_NAME, TARGET_FLG and HYOJIJUN
                            // are all read without NULL checks, so HYOJIJUN must hold a value in
                            // every row. That is the reason VersionUpVersion2320 fills it right
                            // after adding the column.
                            int i = 1;

                            ConfigData.Env env = new ConfigData.Env();
                            env.NO = reader.GetInt32(i++);
                            env.SYSTEM_ID = reader.GetString(i++);
                            env.ENV_NAME = reader.GetString(i++);
                            env.TARGET_FLG = reader.GetInt32(i++);
                            env.HYOJIJUN = reader.GetInt32(i++);

                            config.ENV_LIST.Add(env);
                        }

                        reader.Close();
                        reader.Dispose();
                    }
                }

                // 請求
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // The seikyuu row is optional. With no row, the SEIKYUU_* fields stay as
                    // ConfigData leaves them and none of the NULL defaults below apply, because
                    // the defaults are assigned inside the if.
                    cmd.CommandText = @"select * from t_conf_seikyuu where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", key));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Index 1 skips KEY. Indices 1 to 15 are the table's original columns
                            // and must be non-NULL, since they are read with plain GetString.
                            int i = 1;

                            config.SEIKYUU_TITLE = reader.GetString(i++);
                            config.SEIKYUU_TITLE_COPY = reader.GetString(i++);
                            config.SEIKYUU_PRINT_ISSUE_DATE = reader.GetString(i++);
                            config.SEIKYUU_TITLE_ISSUE = reader.GetString(i++);
                            config.SEIKYUU_TITLE_SOUGOUKEI = reader.GetString(i++);
                            config.SEIKYUU_EXPAND_SOUGOUKEI = reader.GetString(i++);
                            config.SEIKYUU_PRINT_IRYOUKOUJO = reader.GetString(i++);
                            config.SEIKYUU_PRINT_SEIKYUUTYPE = reader.GetString(i++);
                            config.SEIKYUU_PRINT_KYOTAKUSIEN = reader.GetString(i++);
                            config.SEIKYUU_PRINT_PRICE = reader.GetString(i++);
                            config.SEIKYUU_PRINT_DEBIT_DATE = reader.GetString(i++);
                            config.SEIKYUU_PRINT_SHADE = reader.GetString(i++);
                            config.SEIKYUU_PRINT_PAGE = reader.GetString(i++);
                            config.SEIKYUU_COMMENT = reader.GetString(i++);
                            config.SEIKYUU_PRINT_COMMENT_COPY = reader.GetString(i++);

                            // 利用日
                            config.SEIKYUU_PRINT_RIYOUBI = "1";
                            // From index 16 on, each column was added by a CreateAlterSeikyuuTable
                            // step and may be NULL in older rows. Indices 16 and 17 come from
                            // V2000, 18 from V2200, 19 to 21 from V2300, 22 and 23 from V2310, 24
                            // to 26 from V2320, and 27 to 29 from V2380. A NULL becomes the
                            // literal assigned just before its check.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_PRINT_RIYOUBI = reader.GetString(i);
                            }
                            i++;

                            // 備考
                            config.SEIKYUU_BIKOU = "";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_BIKOU = reader.GetString(i);
                            }
                            i++;

                            // パターン
                            config.SEIKYUU_PATTERN = "1";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_PATTERN = reader.GetString(i);
                            }
                            i++;

                            // 印紙欄
                            config.SEIKYUU_PRINT_STAMP_SPACE = "0";
                            // Index 19 is PRINT_PAID_STAMP_SPACE, and index 20 below is the column
                            // the V2300 step names PRINT_PAID_STAMP_SPACE_SP. Both default to 0
                            // when NULL.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_PRINT_STAMP_SPACE = reader.GetString(i);
                            }
                            i++;

                            // 印紙欄
                            config.SEIKYUU_PRINT_STAMP_SPACE_CP = "0";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_PRINT_STAMP_SPACE_CP = reader.GetString(i);
                            }
                            i++;

                            // 総合計
                            config.SEIKYUU_TITLE_SOUGOUKEI_CP = "請求金額";
                            // Index 21, TITLE_SOUGOUKEI_CP. A NULL gives the fixed label assigned
                            // just above, not the value of SEIKYUU_TITLE_SOUGOUKEI.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_TITLE_SOUGOUKEI_CP = reader.GetString(i);
                            }
                            i++;

                            // 実費
                            config.SEIKYUU_JIPPI = "1";
                            // Indices 22 and 23 come from the V2310 step. JIPPI defaults to 1 and
                            // its title defaults to an empty string.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_JIPPI = reader.GetString(i);
                            }
                            i++;

                            // 実費
                            config.SEIKYUU_JIPPI_TITLE = "";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_JIPPI_TITLE = reader.GetString(i);
                            }
                            i++;

                            // コメント
                            config.SEIKYUU_COMMENT_CP = "";
                            // Indices 24 to 26 come from the V2320 step. A NULL COMMENT_CP reads
                            // as an empty string here; VersionUpVersion2320 copies COMMENT into it
                            // only for rows flagged by PRINT_COMMENT_COPY.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_COMMENT_CP = reader.GetString(i);
                            }
                            i++;

                            config.SEIKYUU_SEIKYUU_NENGETSU_COMMENT = "";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_SEIKYUU_NENGETSU_COMMENT = reader.GetString(i);
                            }
                            i++;

                            config.SEIKYUU_SEIKYUU_COMMENT = "ご利用ありがとうございました。";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_SEIKYUU_COMMENT = reader.GetString(i);
                            }
                            i++;

                            // Indices 27 to 29 come from CreateAlterSeikyuuTableV2380. Rows
                            // migrated from older layouts read as 0, 1 and 0 until they are saved
                            // again.
                            config.SEIKYUU_RINO =  "0";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_RINO = reader.GetString(i);
                            }
                            i++;

                            config.SEIKYUU_ADR = "1";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_ADR = reader.GetString(i);
                            }
                            i++;

                            config.SEIKYUU_POSTMARK = "0";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.SEIKYUU_POSTMARK = reader.GetString(i);
                            }
                            i++;
                        }

                        reader.Close();
                        reader.Dispose();
                    }
                }

                // 領収
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Same pattern as the seikyuu block, but T_CONF_RYOUSYUU has one more original
                    // column, PRINT_STAMP_SPACE, at index 12. Its sixteen original columns
                    // therefore run to index 16, and the migrated columns start at 17.
                    cmd.CommandText = @"select * from t_conf_ryousyuu where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", key));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Index 1 skips KEY. Indices 1 to 16 must be non-NULL, because they
                            // are read with plain GetString.
                            int i = 1;

                            config.RYOUSYUU_TITLE = reader.GetString(i++);
                            config.RYOUSYUU_TITLE_COPY = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_ISSUE_DATE = reader.GetString(i++);
                            config.RYOUSYUU_TITLE_ISSUE = reader.GetString(i++);
                            config.RYOUSYUU_TITLE_SOUGOUKEI = reader.GetString(i++);
                            config.RYOUSYUU_EXPAND_SOUGOUKEI = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_IRYOUKOUJO = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_SEIKYUUTYPE = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_KYOTAKUSIEN = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_PRICE = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_PAID_DATE = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_STAMP_SPACE = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_SHADE = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_PAGE = reader.GetString(i++);
                            config.RYOUSYUU_COMMENT = reader.GetString(i++);
                            config.RYOUSYUU_PRINT_COMMENT_COPY = reader.GetString(i++);

                            // 利用日
                            config.RYOUSYUU_PRINT_RIYOUBI = "1";
                            // Indices 17 and 18 come from CreateAlterRyousyuuTableV2000, 19 from
                            // V2200, 20 and 21 from V2300, 22 and 23 from V2310, 24 to 26 from
                            // V2320, and 27 to 29 from V2380. Each falls back to the literal
                            // assigned just before its check.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_PRINT_RIYOUBI = reader.GetString(i);
                            }
                            i++;

                            // 備考
                            config.RYOUSYUU_BIKOU = "";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_BIKOU = reader.GetString(i);
                            }
                            i++;

                            // パターン
                            config.RYOUSYUU_PATTERN = "1";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_PATTERN = reader.GetString(i);
                            }
                            i++;



                            // 帳票用印紙欄
                            config.RYOUSYUU_PRINT_STAMP_SPACE_CP = "0";
                            // Index 20. CreateAlterRyousyuuTableV2300 copies PRINT_STAMP_SPACE
                            // into this column for existing rows, so the default of 0 applies only
                            // where that copy produced NULL.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_PRINT_STAMP_SPACE_CP = reader.GetString(i);
                            }
                            i++;

                            // 総合計
                            config.RYOUSYUU_TITLE_SOUGOUKEI_CP = "領収金額";
                            // Index 21. Like the seikyuu side, a NULL gives a fixed label rather
                            // than a copy of RYOUSYUU_TITLE_SOUGOUKEI.
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_TITLE_SOUGOUKEI_CP = reader.GetString(i);
                            }
                            i++;

                            // 実費
                            config.RYOUSYUU_JIPPI = "1";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_JIPPI = reader.GetString(i);
                            }
                            i++;

                            // 実費
                            config.RYOUSYUU_JIPPI_TITLE = "";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_JIPPI_TITLE = reader.GetString(i);
                            }
                            i++;

                            // コメント
                            config.RYOUSYUU_COMMENT_CP = "";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_COMMENT_CP = reader.GetString(i);
                            }
                            i++;

                            config.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT = "";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT = reader.GetString(i);
                            }
                            i++;

                            config.RYOUSYUU_SEIKYUU_COMMENT = "ご利用ありがとうございました。";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_SEIKYUU_COMMENT = reader.GetString(i);
                            }
                            i++;

                            // Indices 27 to 29 use the SEIKYUU_ column names in this table too.
                            // Their NULL defaults of 0, 1 and 0 match the seikyuu block.
                            config.RYOUSYUU_SEIKYUU_RINO = "0";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_SEIKYUU_RINO = reader.GetString(i);
                            }
                            i++;

                            config.RYOUSYUU_SEIKYUU_ADR = "1";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_SEIKYUU_ADR = reader.GetString(i);
                            }
                            i++;

                            config.RYOUSYUU_SEIKYUU_POSTMARK = "0";
                            if (reader.IsDBNull(i) == false)
                            {
                                config.RYOUSYUU_SEIKYUU_POSTMARK = reader.GetString(i);
                            }
                            i++;

                        }

                        reader.Close();
                        reader.Dispose();
                    }
                }

                // 全銀
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Zengin settings are optional per key. With no row, the fields keep whatever
                    // they held before, and only the empty-string checks after the if run.
                    cmd.CommandText = @"select * from t_conf_zengin where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", key));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            int i = 1;

                            // Index 1 skips KEY. All nineteen columns are read as strings without
                            // NULL checks, so a NULL in any of them throws and GetConfig fails as
                            // a whole.
                            config.ITAKU_CODE = reader.GetString(i++);
                            config.ITAKU_NAME = reader.GetString(i++);
                            config.ITAKU_YOMI = reader.GetString(i++);
                            config.ITAKU_KOKYAKU_NO = reader.GetString(i++);
                            config.KINYU_BANK_NAME = reader.GetString(i++);
                            config.KINYU_BANK_YOMI = reader.GetString(i++);
                            config.KINYU_BRANCH_NAME = reader.GetString(i++);
                            config.KINYU_BRANCH_YOMI = reader.GetString(i++);
                            config.KINYU_BANK_CODE = reader.GetString(i++);
                            config.KINYU_BRANCH_CODE = reader.GetString(i++);
                            config.KINYU_YOKIN_SYUMOKU = reader.GetString(i++);
                            config.KINYU_KOZA_NO = reader.GetString(i++);
                            config.KINYU_YUTYO_SAISYORI = reader.GetString(i++);
                            config.HIKIOTOSHI_MONTH = reader.GetString(i++);
                            config.HIKIOTOSHI_DAY = reader.GetString(i++);
                            config.HIKIOTOSHI_DAY_2ND = reader.GetString(i++);
                            config.FORMAT_KOKYAKU_NO_SEL = reader.GetString(i++);
                            config.FORMAT_RECORD_CR = reader.GetString(i++);
                            config.FORMAT_FILE_EOF = reader.GetString(i++);

                        }

                        // チェック処理
                        if (config.KINYU_YOKIN_SYUMOKU == "") { config.KINYU_YOKIN_SYUMOKU = "1"; }
                        // These checks run whether or not a zengin row was read, and together with
                        // KINYU_YOKIN_SYUMOKU just above they replace only an exact empty string.
                        // For example, an empty HIKIOTOSHI_DAY becomes 10 and an empty
                        // HIKIOTOSHI_DAY_2ND becomes 15. A field that is null or holds any other
                        // text is left unchanged.
                        if (config.HIKIOTOSHI_MONTH == "") { config.HIKIOTOSHI_MONTH = "1"; }
                        if (config.HIKIOTOSHI_DAY == "") { config.HIKIOTOSHI_DAY = "10"; }
                        if (config.HIKIOTOSHI_DAY_2ND == "") { config.HIKIOTOSHI_DAY_2ND = "15"; }
                        if (config.FORMAT_KOKYAKU_NO_SEL == "") { config.FORMAT_KOKYAKU_NO_SEL = "0"; }
                        if (config.FORMAT_RECORD_CR == "") { config.FORMAT_RECORD_CR = "1"; }
                        if (config.FORMAT_FILE_EOF == "") { config.FORMAT_FILE_EOF = "0"; }

                        reader.Close();
                        reader.Dispose();
                    }
                }
                // フォント情報
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Fonts come back ordered by DIV and then TARGET_NO, the two primary-key
                    // columns after KEY. Both are declared VARCHAR and hold strings, so the sort
                    // is textual: 10 sorts before 2.
                    cmd.CommandText = @"select * from t_conf_font where key = @key order by div,target_no";

                    cmd.Parameters.Add(new SQLiteParameter("@key", key));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Index 1 skips KEY. None of the five columns after it may be NULL,
                            // since each is read with GetString.
                            int i = 1;

                            FontSizeItem item = new FontSizeItem();
                            item.DIV_ = reader.GetString(i++);
                            item.TARGET_NO_ = reader.GetString(i++);
                            item.NAME_ = reader.GetString(i++);
                            item.FONT_FAMILY_NAME_ = reader.GetString(i++);
                            item.FONT_SIZE_ = reader.GetString(i++);
                            config.FONT_SIZE_LIST.add(item);
                        }

                        reader.Close();
                        reader.Dispose();

                        // A key with no stored font rows has FONT_SIZE_LIST.Init called instead.
                        // This covers configurations saved before T_CONF_FONT existed as well as
                        // those saved with an empty list.
                        if (config.FONT_SIZE_LIST.Count == 0)
                        {
                            config.FONT_SIZE_LIST.Init();
                        }
                    }
                }
                
                // サービス用タイトル
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Service titles come back ordered by NO and then SERVICE_TYPE_CD, the
                    // T_CONF_STITLE primary-key columns after KEY.
                    cmd.CommandText = @"select * from t_conf_stitle where key = @key ORDER BY no,service_type_cd";

                    cmd.Parameters.Add(new SQLiteParameter("@key", key));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            // Index 1 skips KEY. NO is the only integer column, and the other six
                            // string columns must be non-NULL.
                            int i = 1;

                            ConfigData.STitle Title = new ConfigData.STitle();
                            Title.NO = reader.GetInt32(i++);
                            Title.SYSTEM_ID = reader.GetString(i++);
                            Title.SERVICE_TYPE_CD = reader.GetString(i++);
                            Title.SERVICE_TYPE_NAME = reader.GetString(i++);
                            Title.TITLE = reader.GetString(i++);
                            Title.KIKAN = reader.GetString(i++);
                            Title.TANI_TANKA = reader.GetString(i++);

                            config.SERVICE_TITLE_LIST.Add(Title);
                        }

                        reader.Close();
                        reader.Dispose();

                        
                    }
                }





            }


            );

            // Returns null when t_conf_main had no row for the key. Otherwise the result holds
            // every section: optional sections absent from the database keep their defaults or
            // stay unset, as described above.
            return config;
        }

        /// <summary>
        /// 設定情報更新
        /// </summary>
        /// <param name="configData"></param>        
        public static void SetConfig(ConfigData configData)
        {
            // データベース更新
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                // メイン設定削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Saving replaces everything by key. All seven tables lose their rows for KEY
                    // and then get fresh ones, all inside the transaction begun above. Deleting
                    // first is what lets the inserts pass the primary and UNIQUE keys on KEY. A
                    // failure at any step throws before the commit at the end is reached.
                    cmd.CommandText = @"delete from t_conf_main where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));

                    cmd.ExecuteNonQuery();
                }

                // 環境設定削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_env where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));

                    cmd.ExecuteNonQuery();
                }

                // 請求削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_seikyuu where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));

                    cmd.ExecuteNonQuery();
                }

                // 領収削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_ryousyuu where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));

                    cmd.ExecuteNonQuery();
                }

                // 全銀削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_zengin where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));

                    cmd.ExecuteNonQuery();
                }

                // フォント情報削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_font where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));

                    cmd.ExecuteNonQuery();
                }

                // サービスタイトル削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // T_CONF_STITLE is cleared like every other table, so saving a configuration
                    // whose SERVICE_TITLE_LIST is null or empty leaves that key with no service
                    // titles.
                    cmd.CommandText = @"delete from t_conf_stitle where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));

                    cmd.ExecuteNonQuery();
                }

                // メイン設定挿入
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // This is a positional insert with no column list. The eighteen values must
                    // line up with T_CONF_MAIN's current column order, which is why the two V2320
                    // columns come last. If the table gains a column without a matching value
                    // here, SQLite rejects the insert for the count mismatch.
                    cmd.CommandText = @"insert into t_conf_main
                                        values ( @key
                                               , @name
                                               , @name_short
                                               , @target_env_count 
                                               , @single_sumup
                                               , @seikyuumoto_use_fn
                                               , @seikyuumoto1
                                               , @seikyuumoto2
                                               , @seikyuumoto3
                                               , @seikyuumoto4
                                               , @seikyuumoto5
                                               , @seikyuusaki_div
                                               , @seikyuusaki_x
                                               , @seikyuusaki_y
                                               , @update_datetime
                                               , @zengin_enable
                                               , @seikyunengetsu_x
                                               , @seikyunengetsu_y
                                               )";

                    // Parameters bind by name, so the order of these Add calls does not matter.
                    // Only the order of the placeholders in the VALUES list decides which column
                    // gets which value.
                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));
                    cmd.Parameters.Add(new SQLiteParameter("@name", configData.NAME));
                    cmd.Parameters.Add(new SQLiteParameter("@name_short", configData.NAME_SHORT));
                    cmd.Parameters.Add(new SQLiteParameter("@target_env_count", configData.TARGET_ENV_COUNT));
                    cmd.Parameters.Add(new SQLiteParameter("@single_sumup", configData.SINGLE_SUMUP));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuumoto_use_fn", configData.SEIKYUUMOTO_USE_FN));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuumoto1", configData.SEIKYUUMOTO1));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuumoto2", configData.SEIKYUUMOTO2));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuumoto3", configData.SEIKYUUMOTO3));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuumoto4", configData.SEIKYUUMOTO4));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuumoto5", configData.SEIKYUUMOTO5));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuusaki_div", configData.SEIKYUUSAKI_DIV));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuusaki_x", configData.SEIKYUUSAKI_X));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuusaki_y", configData.SEIKYUUSAKI_Y));
                    cmd.Parameters.Add(new SQLiteParameter("@update_datetime", configData.UPDATE_DATETIME));
                    cmd.Parameters.Add(new SQLiteParameter("@zengin_enable", configData.ZENGIN_ENABLE));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyunengetsu_x", configData.SEIKYUUNENGETSU_X));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyunengetsu_y", configData.SEIKYUUNENGETSU_Y));

                    cmd.ExecuteNonQuery();
                }

                // 環境設定挿入
                if (configData.ENV_LIST != null)
                {
                    foreach (ConfigData.Env item in configData.ENV_LIST)
                    {
                        using (SQLiteCommand cmd = conn.CreateCommand())
                        {
                            // T_CONF_ENV is KEY followed by NO, SYSTEM_ID, ENV_NAME, TARGET_FLG
                            // and HYOJIJUN. HYOJIJUN is the column CreateAlterEnvTableV2380
                            // appends, so this insert needs that migration.
                            cmd.CommandText = @"insert into t_conf_env 
                                                            values ( @key
                                                                   , @no
                                                                   , @system_id
                                                                   , @env_name
                                                                   , @target_flg
                                                                   , @hyojijun
                                                                   )";

                            cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));
                            cmd.Parameters.Add(new SQLiteParameter("@no", item.NO));
                            cmd.Parameters.Add(new SQLiteParameter("@system_id", item.SYSTEM_ID));
                            cmd.Parameters.Add(new SQLiteParameter("@env_name", item.ENV_NAME));
                            cmd.Parameters.Add(new SQLiteParameter("@target_flg", item.TARGET_FLG));
                            cmd.Parameters.Add(new SQLiteParameter("@hyojijun", item.HYOJIJUN));

                            // One command runs per environment, so n environments mean n inserts
                            // inside the single transaction.
                            cmd.ExecuteNonQuery();

                        }
                    }
                }

                // 請求挿入
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Thirty positional values follow the column order GetConfig reads: KEY, the
                    // fifteen original columns, then the fourteen migrated ones in the order their
                    // ALTER steps add them. The placeholder named print_paid_stamp_space_cp fills
                    // the column the V2300 step calls PRINT_PAID_STAMP_SPACE_SP. Placeholder names
                    // need not match column names because the insert is positional.
                    cmd.CommandText = @"insert into t_conf_seikyuu 
                                                    values ( @key 
                                                           , @title 
                                                           , @title_copy 
                                                           , @print_issue_date     
                                                           , @title_issue 
                                                           , @title_sougoukei 
                                                           , @expand_sougoukei 
                                                           , @print_iryoukoujo 
                                                           , @print_seikyuutype 
                                                           , @print_kyotakusien 
                                                           , @print_price 
                                                           , @print_debit_date 
                                                           , @print_shade 
                                                           , @print_page 
                                                           , @comment 
                                                           , @print_comment_copy
                                                           , @print_riyoubi
                                                           , @bikou 
                                                           , @pattern 
                                                           , @print_paid_stamp_space
                                                           , @print_paid_stamp_space_cp
                                                           , @title_sougoukei_cp
                                                           , @jippi
                                                           , @jippi_title
                                                           , @comment_cp
                                                           , @seikyuu_nengetsu_comment 
                                                           , @seikyuu_comment
                                                           , @seikyuu_rino
                                                           , @seikyuu_adr
                                                           , @seikyuu_postmark
                                                           )
                                               ";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));
                    cmd.Parameters.Add(new SQLiteParameter("@title", configData.SEIKYUU_TITLE));
                    cmd.Parameters.Add(new SQLiteParameter("@title_copy", configData.SEIKYUU_TITLE_COPY));
                    cmd.Parameters.Add(new SQLiteParameter("@print_issue_date", configData.SEIKYUU_PRINT_ISSUE_DATE));
                    cmd.Parameters.Add(new SQLiteParameter("@title_issue", configData.SEIKYUU_TITLE_ISSUE));
                    cmd.Parameters.Add(new SQLiteParameter("@title_sougoukei", configData.SEIKYUU_TITLE_SOUGOUKEI));
                    cmd.Parameters.Add(new SQLiteParameter("@expand_sougoukei", configData.SEIKYUU_EXPAND_SOUGOUKEI));
                    cmd.Parameters.Add(new SQLiteParameter("@print_iryoukoujo", configData.SEIKYUU_PRINT_IRYOUKOUJO));
                    cmd.Parameters.Add(new SQLiteParameter("@print_seikyuutype", configData.SEIKYUU_PRINT_SEIKYUUTYPE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_kyotakusien", configData.SEIKYUU_PRINT_KYOTAKUSIEN));
                    cmd.Parameters.Add(new SQLiteParameter("@print_price", configData.SEIKYUU_PRINT_PRICE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_debit_date", configData.SEIKYUU_PRINT_DEBIT_DATE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_shade", configData.SEIKYUU_PRINT_SHADE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_page", configData.SEIKYUU_PRINT_PAGE));
                    cmd.Parameters.Add(new SQLiteParameter("@comment", configData.SEIKYUU_COMMENT));
                    cmd.Parameters.Add(new SQLiteParameter("@print_comment_copy", configData.SEIKYUU_PRINT_COMMENT_COPY));
                    cmd.Parameters.Add(new SQLiteParameter("@print_riyoubi", configData.SEIKYUU_PRINT_RIYOUBI));
                    cmd.Parameters.Add(new SQLiteParameter("@bikou", configData.SEIKYUU_BIKOU));
                    cmd.Parameters.Add(new SQLiteParameter("@pattern", configData.SEIKYUU_PATTERN));
                    cmd.Parameters.Add(new SQLiteParameter("@print_paid_stamp_space", configData.SEIKYUU_PRINT_STAMP_SPACE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_paid_stamp_space_cp", configData.SEIKYUU_PRINT_STAMP_SPACE_CP));
                    cmd.Parameters.Add(new SQLiteParameter("@title_sougoukei_cp", configData.SEIKYUU_TITLE_SOUGOUKEI_CP));
                    cmd.Parameters.Add(new SQLiteParameter("@jippi", configData.SEIKYUU_JIPPI));
                    cmd.Parameters.Add(new SQLiteParameter("@jippi_title", configData.SEIKYUU_JIPPI_TITLE));
                    cmd.Parameters.Add(new SQLiteParameter("@comment_cp", configData.SEIKYUU_COMMENT_CP));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_nengetsu_comment", configData.SEIKYUU_SEIKYUU_NENGETSU_COMMENT));                                        
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_comment", configData.SEIKYUU_SEIKYUU_COMMENT));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_rino", configData.SEIKYUU_RINO));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_adr", configData.SEIKYUU_ADR));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_postmark", configData.SEIKYUU_POSTMARK));

                    cmd.ExecuteNonQuery();
                }

                // 領収挿入
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Thirty values again, laid out like T_CONF_RYOUSYUU: KEY, sixteen original
                    // columns including PRINT_STAMP_SPACE at index 12, then thirteen migrated
                    // columns. This table has no separate PRINT_PAID_STAMP_SPACE, so its list is
                    // one migrated column shorter than the seikyuu one.
                    cmd.CommandText = @"insert into t_conf_ryousyuu 
                                                    values ( @key 
                                                           , @title 
                                                           , @title_copy 
                                                           , @print_issue_date     
                                                           , @title_issue 
                                                           , @title_sougoukei 
                                                           , @expand_sougoukei 
                                                           , @print_iryoukoujo 
                                                           , @print_seikyuutype 
                                                           , @print_kyotakusien 
                                                           , @print_price 
                                                           , @print_paid_date 
                                                           , @print_stamp_space 
                                                           , @print_shade 
                                                           , @print_page
                                                           , @comment 
                                                           , @print_comment_copy 
                                                           , @print_riyoubi 
                                                           , @bikou 
                                                           , @pattern 
                                                           , @print_paid_stamp_space_cp
                                                           , @title_sougoukei_cp
                                                           , @jippi
                                                           , @jippi_title
                                                           , @comment_cp
                                                           , @seikyuu_nengetsu_comment
                                                           , @seikyuu_comment
                                                           , @seikyuu_rino
                                                           , @seikyuu_adr
                                                           , @seikyuu_postmark
                                                           )
                                                 ";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));
                    cmd.Parameters.Add(new SQLiteParameter("@title", configData.RYOUSYUU_TITLE));
                    cmd.Parameters.Add(new SQLiteParameter("@title_copy", configData.RYOUSYUU_TITLE_COPY));
                    cmd.Parameters.Add(new SQLiteParameter("@print_issue_date", configData.RYOUSYUU_PRINT_ISSUE_DATE));
                    cmd.Parameters.Add(new SQLiteParameter("@title_issue", configData.RYOUSYUU_TITLE_ISSUE));
                    cmd.Parameters.Add(new SQLiteParameter("@title_sougoukei", configData.RYOUSYUU_TITLE_SOUGOUKEI));
                    cmd.Parameters.Add(new SQLiteParameter("@expand_sougoukei", configData.RYOUSYUU_EXPAND_SOUGOUKEI));
                    cmd.Parameters.Add(new SQLiteParameter("@print_iryoukoujo", configData.RYOUSYUU_PRINT_IRYOUKOUJO));
                    cmd.Parameters.Add(new SQLiteParameter("@print_seikyuutype", configData.RYOUSYUU_PRINT_SEIKYUUTYPE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_kyotakusien", configData.RYOUSYUU_PRINT_KYOTAKUSIEN));
                    cmd.Parameters.Add(new SQLiteParameter("@print_price", configData.RYOUSYUU_PRINT_PRICE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_paid_date", configData.RYOUSYUU_PRINT_PAID_DATE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_stamp_space", configData.RYOUSYUU_PRINT_STAMP_SPACE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_shade", configData.RYOUSYUU_PRINT_SHADE));
                    cmd.Parameters.Add(new SQLiteParameter("@print_page", configData.RYOUSYUU_PRINT_PAGE));
                    cmd.Parameters.Add(new SQLiteParameter("@comment", configData.RYOUSYUU_COMMENT));
                    cmd.Parameters.Add(new SQLiteParameter("@print_comment_copy", configData.RYOUSYUU_PRINT_COMMENT_COPY));
                    cmd.Parameters.Add(new SQLiteParameter("@print_riyoubi", configData.RYOUSYUU_PRINT_RIYOUBI));
                    cmd.Parameters.Add(new SQLiteParameter("@bikou", configData.RYOUSYUU_BIKOU));
                    cmd.Parameters.Add(new SQLiteParameter("@pattern", configData.RYOUSYUU_PATTERN));
                    cmd.Parameters.Add(new SQLiteParameter("@print_paid_stamp_space_cp", configData.RYOUSYUU_PRINT_STAMP_SPACE_CP));
                    cmd.Parameters.Add(new SQLiteParameter("@title_sougoukei_cp", configData.RYOUSYUU_TITLE_SOUGOUKEI_CP));
                    cmd.Parameters.Add(new SQLiteParameter("@jippi", configData.RYOUSYUU_JIPPI));
                    cmd.Parameters.Add(new SQLiteParameter("@jippi_title", configData.RYOUSYUU_JIPPI_TITLE));
                    cmd.Parameters.Add(new SQLiteParameter("@comment_cp", configData.RYOUSYUU_COMMENT_CP));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_nengetsu_comment", configData.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT));                    
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_comment", configData.RYOUSYUU_SEIKYUU_COMMENT));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_rino", configData.RYOUSYUU_SEIKYUU_RINO));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_adr", configData.RYOUSYUU_SEIKYUU_ADR));
                    cmd.Parameters.Add(new SQLiteParameter("@seikyuu_postmark", configData.RYOUSYUU_SEIKYUU_POSTMARK));

                    cmd.ExecuteNonQuery();
                }

                // 全銀挿入
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Twenty values fill KEY and the nineteen columns CreateZenginTable defines.
                    // T_CONF_ZENGIN declares KEY UNIQUE, so this insert depends on the delete
                    // above having removed the previous row.
                    cmd.CommandText = @"insert into t_conf_zengin 
                                        values ( @key 
                                               , @itaku_code 
                                               , @itaku_name 
                                               , @itaku_yomi 
                                               , @itaku_kokyaku_no 
                                               , @kinyu_bank_name 
                                               , @kinyu_bank_yomi 
                                               , @kinyu_branch_name 
                                               , @kinyu_branch_yomi 
                                               , @kinyu_bank_code 
                                               , @kinyu_branch_code 
                                               , @kinyu_yokin_syumoku 
                                               , @kinyu_koza_no 
                                               , @kinyu_yutyo_saisyori
                                               , @hikiotoshi_month
                                               , @hikiotoshi_day
                                               , @hikiotoshi_day_2nd
                                               , @format_kokyaku_no_sel
                                               , @format_record_cr
                                               , @format_file_eof)";

                    cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));
                    cmd.Parameters.Add(new SQLiteParameter("@itaku_code", configData.ITAKU_CODE));
                    cmd.Parameters.Add(new SQLiteParameter("@itaku_name", configData.ITAKU_NAME));
                    cmd.Parameters.Add(new SQLiteParameter("@itaku_yomi", configData.ITAKU_YOMI));
                    cmd.Parameters.Add(new SQLiteParameter("@itaku_kokyaku_no", configData.ITAKU_KOKYAKU_NO));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_bank_name", configData.KINYU_BANK_NAME));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_bank_yomi", configData.KINYU_BANK_YOMI));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_branch_name", configData.KINYU_BRANCH_NAME));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_branch_yomi", configData.KINYU_BRANCH_YOMI));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_bank_code", configData.KINYU_BANK_CODE));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_branch_code", configData.KINYU_BRANCH_CODE));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_yokin_syumoku", configData.KINYU_YOKIN_SYUMOKU));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_koza_no", configData.KINYU_KOZA_NO));
                    cmd.Parameters.Add(new SQLiteParameter("@kinyu_yutyo_saisyori", configData.KINYU_YUTYO_SAISYORI));
                    cmd.Parameters.Add(new SQLiteParameter("@hikiotoshi_month", configData.HIKIOTOSHI_MONTH));
                    cmd.Parameters.Add(new SQLiteParameter("@hikiotoshi_day", configData.HIKIOTOSHI_DAY));
                    cmd.Parameters.Add(new SQLiteParameter("@hikiotoshi_day_2nd", configData.HIKIOTOSHI_DAY_2ND));
                    cmd.Parameters.Add(new SQLiteParameter("@format_kokyaku_no_sel", configData.FORMAT_KOKYAKU_NO_SEL));
                    cmd.Parameters.Add(new SQLiteParameter("@format_record_cr", configData.FORMAT_RECORD_CR));
                    cmd.Parameters.Add(new SQLiteParameter("@format_file_eof", configData.FORMAT_FILE_EOF));

                    cmd.ExecuteNonQuery();
                }

                // フォント情報
                if (configData.FONT_SIZE_LIST != null)
                {
                    foreach (FontSizeItem item in configData.FONT_SIZE_LIST)
                    {
                        using (SQLiteCommand cmd = conn.CreateCommand())
                        {
                            // T_CONF_FONT's primary key is KEY, DIV and TARGET_NO. Two
                            // FontSizeItems with the same DIV_ and TARGET_NO_ make this insert
                            // fail, and the commit is then never reached.
                            cmd.CommandText = @"insert into t_conf_font values ( @key
                                                                               , @div
                                                                               , @target_no
                                                                               , @target_name
                                                                               , @font_family_name
                                                                               , @font_size
                                                                               )";

                            cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));
                            cmd.Parameters.Add(new SQLiteParameter("@div", item.DIV_));
                            cmd.Parameters.Add(new SQLiteParameter("@target_no", item.TARGET_NO_));
                            cmd.Parameters.Add(new SQLiteParameter("@target_name", item.NAME_));
                            cmd.Parameters.Add(new SQLiteParameter("@font_family_name", item.FONT_FAMILY_NAME_));
                            cmd.Parameters.Add(new SQLiteParameter("@font_size", item.FONT_SIZE_));

                            cmd.ExecuteNonQuery();

                        }
                    }
                }

                // サービスタイトル
                if (configData.SERVICE_TITLE_LIST != null)
                {
                    foreach (ConfigData.STitle item in configData.SERVICE_TITLE_LIST)
                    {
                        using (SQLiteCommand cmd = conn.CreateCommand())
                        {
                            // T_CONF_STITLE's primary key is KEY, NO and SERVICE_TYPE_CD. The list
                            // must not hold two titles that share both NO and SERVICE_TYPE_CD, or
                            // this insert fails before the commit.
                            cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                               , @no
                                                                               , @system_id
                                                                               , @service_type_cd
                                                                               , @service_type_name
                                                                               , @title
                                                                               , @kikan
                                                                               , @tani_tanka
                                                                               )";

                            cmd.Parameters.Add(new SQLiteParameter("@key", configData.KEY));
                            cmd.Parameters.Add(new SQLiteParameter("@no", item.NO));
                            cmd.Parameters.Add(new SQLiteParameter("@system_id", item.SYSTEM_ID));
                            cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", item.SERVICE_TYPE_CD));
                            cmd.Parameters.Add(new SQLiteParameter("@service_type_name", item.SERVICE_TYPE_NAME));
                            cmd.Parameters.Add(new SQLiteParameter("@title", item.TITLE));
                            cmd.Parameters.Add(new SQLiteParameter("@kikan", item.KIKAN));
                            cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", item.TANI_TANKA));

                            cmd.ExecuteNonQuery();

                        }
                    }
                }                


                // トランザクションコミット
                transaction.Commit();

            }
            );
        }

        /// <summary>
        /// 設定情報削除
        /// </summary>
        /// <param name="key"></param>        
        public static void DeleteConfig(string key)
        {
            // データベース削除
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                // メイン設定削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Removes the key from the same seven tables SetConfig rewrites, inside one
                    // transaction committed at the end. A key that does not exist simply affects
                    // no rows and raises no error.
                    cmd.CommandText = @"delete from t_conf_main where key = @key";
                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                    cmd.ExecuteNonQuery();
                }

                // 環境設定削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_env where key = @key";
                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                    cmd.ExecuteNonQuery();
                }

                // 請求設定削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_seikyuu where key = @key";
                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                    cmd.ExecuteNonQuery();
                }

                // 領収設定削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_ryousyuu where key = @key";
                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                    cmd.ExecuteNonQuery();
                }

                // 全銀設定削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_zengin where key = @key";
                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                    cmd.ExecuteNonQuery();
                }

                // フォント設定削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_font where key = @key";
                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                    cmd.ExecuteNonQuery();
                }

                // サービスタイトル削除
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"delete from t_conf_stitle where key = @key";
                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                    cmd.ExecuteNonQuery();
                }



                // トランザクションコミット
                transaction.Commit();

            }

            );
        }

        /// <summary>
        /// お気に入りフォルダを登録する
        /// </summary>
        /// <param name="fieldName">項目名</param>
        /// <param name="folderName">保存先フォルダ名</param>
        public static void SetSaveFolder(string fieldName, string folderName)
        {
            // SelectVersionTable reports on the single key-1 row of T_CONF_COMMON: 1 if the row
            // exists, 0 if the table exists without it, -1 if the query failed, for example
            // because the table is missing. On -1 neither branch below runs, and the folder is not
            // stored.
            int find = SelectVersionTable();

            // Versionカラムが存在する場合、更新する
            if (find == 1)
            {
                UpdateFolderPath(fieldName, folderName);
                return;
            }

            // Versionカラムが存在しない場合、登録する
            if (find == 0)
            {
                // The insert path also writes the current ProductVersion, because it creates the
                // same single row that InsertVersion would otherwise create.
                InsertFolderPath(fieldName, folderName);
                return;
            }
        }

        /// <summary>
        /// お気に入りフォルダを取得する
        /// </summary>
        /// <returns></returns>
        public static string GetSaveFolder(string fieldName)
        {
            // 戻り値
            string ret = "";

            // データベース取得
            Execute(delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // fieldName is used twice: first checked and spliced into the SQL as a column
                // name, then used to read that column back by name. An invalid name throws
                // ArgumentException before any query runs, and Execute passes that exception on to
                // the caller.
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // メイン設定
                    cmd.CommandText = string.Format(@"select key,{0} from t_conf_common where key = @key", CheckIdentifier(fieldName));

                    // T_CONF_COMMON is only ever written with key 1 in this class, so this lookup
                    // finds the one shared row.
                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // A NULL column comes back as DBNull.Value, which is not null, so this
                            // branch still runs and DBNull's ToString yields an empty string. When
                            // there is no row at all, ret also stays empty, so callers cannot tell
                            // the two cases apart.
                            if (reader[fieldName] != null)
                            {
                                ret = reader[fieldName].ToString();
                            }
                        }

                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
            );

            return ret;
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable()
        {
            // 外部から指定
            dExecute execute = null;

            // 関数で処理
            {
                // find is captured by the anonymous method, which sets it to 1 when the key-1 row
                // exists. It stays 0 when the query works but finds no row.
                int find = 0;

                try
                {
                    if (execute == null)
                    {
                        execute = delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                conn.Close();
                conn.Open();

                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select key from t_conf_common where key = @key";

                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            find = 1;
                        }
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }

                        ;
                    }

                    // Execute rethrows anything raised inside the method, such as the error for a
                    // missing table. The catch below turns that into -1.
                    Execute(execute);

                }
                catch
                {
                    // テーブル取得時にエラーが出た場合は、見つからなかったものとして処理する
                    find = -1;

                }

                // There are three results: 1 when the row is present, 0 when the table is present
                // without the row, and -1 when the query failed. SetSaveFolder and SetVersion
                // branch on exactly these values.
                return find;
            }
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2200()
        {
            // 外部から指定
            dExecute execute = null;

            // 関数で処理
            {
                int find = 0;

                try
                {
                    if (execute == null)
                    {
                        execute = delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                        {
                            conn.Close();
                            conn.Open();

                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                cmd.CommandText = @"select version from t_conf_common where key = @key";

                                //同じバージョン以外は
                                //クリアできないのでこのまま登録される
                                cmd.Parameters.Add(new SQLiteParameter("@key", "1"));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    // A NULL VERSION makes GetString throw, and the outer catch
                                    // reports that as -1, the same as a different version.
                                    if (reader.Read())
                                    {
                                        //見つかったバージョンが同じ場合
                                        if (reader.GetString(0) == "2.2.0.0")
                                        {
                                            find = 0;

                                        }
                                        else
                                        {
                                            //異なるバージョン
                                            find = -1;
                                        }

                                    }
                                    reader.Close();
                                    reader.Dispose();
                                }
                            }
                        }

                        ;
                    }

                    Execute(execute);
                }
                catch
                {
                    // テーブル取得時にエラーが出た場合は、見つからなかったものとして処理する
                    find = -1;

                }

                return find;
            }
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2300()
        {
            // 外部から指定
            dExecute execute = null;

            // 関数で処理
            {
                int find = 0;

                try
                {
                    if (execute == null)
                    {
                        execute = delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                        {
                            conn.Close();
                            conn.Open();

                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                cmd.CommandText = @"select version from t_conf_common where key = @key";

                                //同じバージョン以外は
                                //クリアできないのでこのまま登録される
                                cmd.Parameters.Add(new SQLiteParameter("@key", "1"));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        //見つかったバージョンが同じ場合
                                        if (reader.GetString(0) == "2.3.0.0")
                                        {
                                            find = 0;

                                        }
                                        else
                                        {
                                            //異なるバージョン
                                            find = -1;
                                        }

                                    }
                                    reader.Close();
                                    reader.Dispose();
                                }
                            }
                        }

                        ;
                    }

                    Execute(execute);
                }
                catch
                {
                    // テーブル取得時にエラーが出た場合は、見つからなかったものとして処理する
                    find = -1;

                }

                return find;
            }
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2310()
        {
            // 外部から指定
            dExecute execute = null;

            // 関数で処理
            {
                // Same contract again, for 2.3.1.0.
                int find = 0;

                try
                {
                    if (execute == null)
                    {
                        execute = delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                        {
                            conn.Close();

                            // Here the query sits in its own try inside the method, so a failure
                            // sets -1 without reaching Execute's catch. The result is the same -1
                            // the outer catch would give. conn.Close stays outside this inner try,
                            // so a failure there still takes the outer route.
                            try
                            {
                                conn.Open();

                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"select version from t_conf_common where key = @key";

                                    //同じバージョン以外は
                                    //クリアできないのでこのまま登録される
                                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));

                                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                                    {
                                        if (reader.Read())
                                        {
                                            //見つかったバージョンが同じ場合
                                            if (reader.GetString(0) == "2.3.1.0")
                                            {
                                                find = 0;

                                            }
                                            else
                                            {
                                                //異なるバージョン
                                                find = -1;
                                            }

                                        }
                                        reader.Close();
                                        reader.Dispose();
                                    }
                                }
                            }
                            catch
                            {
                                find = -1;
                            }
                        }

                        ;
                    }

                    Execute(execute);
                }
                catch
                {
                    // テーブル取得時にエラーが出た場合は、見つからなかったものとして処理する
                    find = -1;

                }

                return find;
            }
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2320()
        {
            // 外部から指定
            dExecute execute = null;

            // 関数で処理
            {
                // Same contract and structure as SelectVersionTable2310, for 2.3.2.0.
                int find = 0;

                try
                {
                    if (execute == null)
                    {
                        execute = delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                        {
                            conn.Close();

                            try
                            {
                                conn.Open();

                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"select version from t_conf_common where key = @key";

                                    //同じバージョン以外は
                                    //クリアできないのでこのまま登録される
                                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));

                                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                                    {
                                        if (reader.Read())
                                        {
                                            //見つかったバージョンが同じ場合
                                            if (reader.GetString(0) == "2.3.2.0")
                                            {
                                                find = 0;

                                            }
                                            else
                                            {
                                                //異なるバージョン
                                                find = -1;
                                            }

                                        }
                                        reader.Close();
                                        reader.Dispose();
                                    }
                                }
                            }
                            catch
                            {
                                find = -1;
                            }
                        }

                        ;
                    }

                    Execute(execute);
                }
                catch
                {
                    // テーブル取得時にエラーが出た場合は、見つからなかったものとして処理する
                    find = -1;

                }

                return find;
            }
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2380()
        {
            return SelectVersionTable("2.3.8.0");
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2390()
        {
            return SelectVersionTable("2.3.9.0");
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2400()
        {
            return SelectVersionTable("2.4.0.0");
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2410()
        {
            return SelectVersionTable("2.4.1.0");
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable2420()
        {
            return SelectVersionTable("2.4.2.0");
        }

        /// <summary>
        /// Versionテーブルがあるかどうかチェックする
        /// </summary>
        /// <returns></returns>
        public static int SelectVersionTable(string target_version)
        {
            // 外部から指定
            dExecute execute = null;

            // 関数で処理
            {
                int find = 0;

                try
                {
                    if (execute == null)
                    {
                        execute = delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                        {
                            conn.Close();

                            try
                            {
                                // The inner catch turns failures of Open, the query or GetString
                                // into -1 inside the method. A failure of conn.Close, just above,
                                // instead travels through Execute to the outer catch, which also
                                // yields -1.
                                conn.Open();

                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"select version from t_conf_common where key = @key";

                                    //同じバージョン以外は
                                    //クリアできないのでこのまま登録される
                                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));

                                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                                    {
                                        if (reader.Read())
                                        {
                                            //見つかったバージョンが同じ場合
                                            if (reader.GetString(0) == target_version)
                                            {
                                                find = 0;

                                            }
                                            else
                                            {
                                                //異なるバージョン
                                                find = -1;
                                            }
                                        }
                                        reader.Close();
                                        reader.Dispose();
                                    }
                                }
                            }
                            catch
                            {
                                find = -1;
                            }
                        }

                        ;
                    }

                    Execute(execute);
                }
                catch
                {
                    // テーブル取得時にエラーが出た場合は、見つからなかったものとして処理する
                    find = -1;

                }

                return find;
            }
        }

        /// <summary>
        /// お気に入りフォルダを更新する
        /// </summary>
        /// <param name="fieldName">項目名</param>
        /// <param name="folderName">保存先フォルダ名</param>
        private static void UpdateFolderPath(string fieldName, string folderName)
        {
            // Runs only after SetSaveFolder has found the key-1 row. If that row were missing, the
            // update would match nothing and store nothing.
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // The column name goes through CheckIdentifier because it is spliced into the
                    // text. The folder path is bound as @pathName, so it is stored exactly as
                    // given, whatever characters it contains.
                    cmd.CommandText = string.Format(@" update t_conf_common set {0} = @pathName where key = @key ", CheckIdentifier(fieldName));

                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));
                    cmd.Parameters.Add(new SQLiteParameter("@pathName", folderName));

                    cmd.ExecuteNonQuery();
                }

                // トランザクションコミット
                transaction.Commit();
            }

            );
        }

        /// <summary>
        /// お気に入りフォルダを登録する
        /// </summary>
        /// <param name="fieldName">項目名</param>
        /// <param name="folderName">保存先フォルダ名</param>
        private static void InsertFolderPath(string fieldName, string folderName)
        {
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    // Creates the key-1 row with the running ProductVersion and the chosen folder
                    // column. Any other column, such as the other folder path, starts as NULL. A
                    // second insert would break the UNIQUE key, which SetSaveFolder avoids by
                    // calling this only when find is 0.
                    cmd.CommandText = string.Format("insert into t_conf_common (key, version, {0}) values ( @key, @version,  @pathName )", CheckIdentifier(fieldName));

                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));
                    cmd.Parameters.Add(new SQLiteParameter("@version", System.Windows.Forms.Application.ProductVersion));
                    cmd.Parameters.Add(new SQLiteParameter("@pathName", folderName));

                    cmd.ExecuteNonQuery();
                }

                // トランザクションコミット
                transaction.Commit();
            }
            );
        }

        /// <summary>
        /// バージョンを設定する
        /// </summary>
        /// <param name="conn"></param>
        public static void SetVersion(SQLiteConnection conn)
        {
            // The check runs on a separate connection through Execute, while the write below goes
            // through the caller's conn. With find -1, for example when T_CONF_COMMON cannot be
            // queried, no version is written and no error is raised.
            int find = SelectVersionTable();

            // Versionカラムが存在する場合、更新する
            if (find == 1)
            {
                UpdateVersion(conn);
            }
            else
            {
                // Versionカラムが存在しない場合、登録する
                if (find == 0)
                {
                    InsertVersion(conn);
                }
            }
        }

        /// <summary>
        /// バージョンを更新する
        /// </summary>
        /// <param name="conn"></param>
        private static void UpdateVersion(SQLiteConnection conn)
        {
                // Runs on the caller's connection without opening a transaction of its own. When
                // the caller has none open, SQLite commits the statement as soon as it executes.
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText =@" update t_conf_common set version = @version where key = @key ";

                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));
                    // ProductVersion is the running program's version string. It is the value the
                    // SelectVersionTable checks later compare with their literals, such as
                    // 2.3.8.0.
                    cmd.Parameters.Add(new SQLiteParameter("@version", System.Windows.Forms.Application.ProductVersion));

                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// バージョンを登録する
        /// </summary>
        /// <param name="conn"></param>
        public static void InsertVersion(SQLiteConnection conn)
        {
                // Creates the key-1 row with only KEY and VERSION, leaving both folder columns
                // NULL. GetSaveFolder then returns an empty string for either of them.
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "insert into t_conf_common (key, version) values ( @key, @version )";

                    cmd.Parameters.Add(new SQLiteParameter("@key", "1"));
                    cmd.Parameters.Add(new SQLiteParameter("@version", System.Windows.Forms.Application.ProductVersion));

                    cmd.ExecuteNonQuery();
                }
        }

        /// <summary>
        /// データベースのバックアップを行う
        /// </summary>
        public static void BackupDatabase()
        {
            // The timestamp in the backup name comes from this local clock reading, formatted down
            // to milliseconds.
            DateTime date = System.DateTime.Now;

            // 現在のデータベース名           
            string srcFile = DataAccess.GetFileName();

            // バックアップ先データベース名
            string destFile;
            string appPath = Utility.GetAppPath();
            string orgFile = Properties.Settings.Default.Path_ConfigDBFile;

            //バックアップファイル名生成
            string backupFile = string.Format("configdb_{0}.bak",date.ToString("yyyyMMddHHmmssfff"));
            // The backup name swaps the text configdb.db inside the configured path for configdb_
            // followed by the yyyyMMddHHmmssfff timestamp and .bak, so any folder part of the
            // setting is kept. For example, data\configdb.db becomes
            // data\configdb_<timestamp>.bak. string.Replace here is case-sensitive.
            backupFile = orgFile.Replace("configdb.db", backupFile);

            // A rooted result is used as it is, and a relative one is placed under the application
            // folder, the same rule GetFileName applies.
            if (Path.IsPathRooted(backupFile))
            {
                destFile = backupFile;
            }
            else
            {
                destFile = appPath + "\\" + backupFile;
            }

            //既存のファイルと同じ名前だった場合は見つからなくなるまで繰り返し
            while (File.Exists(destFile))
            {
                // Each pass takes a new clock reading and rebuilds the name the same way. The loop
                // repeats while the resulting path already exists.
                date = System.DateTime.Now;
                //バックアップファイル名生成
                backupFile = string.Format("configdb_{0}.bak", date.ToString("yyyyMMddHHmmssfff"));
                backupFile = orgFile.Replace("configdb.db", backupFile);

                destFile = Path.IsPathRooted(backupFile) ? backupFile : appPath + "\\" + backupFile;
            }

            try
            {
                //ファイルストリームの重複接続回避
                srcFile = srcFile.Replace("\\\\", "\\");
                // Doubled backslashes, which appear for example when the application folder
                // already ends with one, are collapsed to single ones in both paths before the
                // copy.
                destFile = destFile.Replace("\\\\", "\\");

                // The file is copied directly, without a SQLite connection. overwrite is passed as
                // true even though the loop has already chosen a name that did not exist.
                System.IO.File.Copy(srcFile, destFile, true);
            }
            catch (Exception e)
            {                
                 // Any copy failure is rethrown as GarleLix's ApplicationException. Its message
                 // carries the inner exception's message if there is one, otherwise the
                 // exception's own message. Message-box buttons, icon and default button are
                 // passed along with it.
                 throw new GarleLix.Exception.ApplicationException("ＤＢのバックアップ中にエラーが発生しました" + "\r\n" +
                              "\r\n" +
                              "[エラー詳細]" + "\r\n" + 
                              (e.InnerException != null ? e.InnerException.Message : e.Message), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// バージョン2.0.0.0へのバージョンアップ時のメソッド
        /// </summary>
        public static void VersionUpVersion2000()
        {
            // バージョン更新フラグ
            int rtn = -1;

            // 外部から指定
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                // 必要な場合、テーブルを作成する
                if (SelectFontTable() < 0) { CreateFontTable(conn); }
                // Each check runs SelectTable or SelectField on its own short-lived connection and
                // returns a negative value when the query fails, which here means the table or
                // column is absent. Only then is the DDL run on conn, inside the transaction
                // started above.
                if (SelectZenginTable() < 0) { CreateZenginTable(conn); }

                // 必要な場合、テーブルカラムを追加する
                if (SelectMainTableV2000() < 0) { CreateAlterMainTableV2000(conn); }
                // Each seikyuu and ryousyuu probe looks at one column, but the matching Create
                // method adds two. For example, SelectSeikyuuTableV2000 probes PRINT_RIYOUBI while
                // CreateAlterSeikyuuTableV2000 adds both PRINT_RIYOUBI and BIKOU.
                if (SelectSeikyuuTableV2000() < 0) { CreateAlterSeikyuuTableV2000(conn); }
                if (SelectRyousyuuTableV2000() < 0) { CreateAlterRyousyuuTableV2000(conn); }

                // 共通項目テーブルの作成
                CreateCommonTable(conn);

                // トランザクションのコミット
                transaction.Commit();

                // バージョン更新フラグ
                rtn = 0;

            }

            );

            // バージョン更新フラグの確認
            if (rtn == 0)
            {
                // バージョンの挿入
                Execute(
                delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                {
                    // Reached only when the first Execute returned normally, because Execute
                    // rethrows any failure and the method would already have left. The version is
                    // written on a new connection after the schema commit, so the
                    // SelectVersionTable inside SetVersion can see the T_CONF_COMMON table created
                    // in that transaction.
                    SetVersion(conn);
                }

                );
            }
        }

        /// <summary>
        /// バージョン2.2.0.0へのバージョンアップ時のメソッド
        /// </summary>
        public static void VersionUpVersion2200()
        {
            // バージョン更新フラグ
            int rtn = -1;

            // 外部から指定
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                // 必要な場合、テーブルカラムを追加する
                if (SelectSeikyuuTableV2000() < 0) { CreateAlterSeikyuuTableV2000(conn); }
                if (SelectRyousyuuTableV2000() < 0) { CreateAlterRyousyuuTableV2000(conn); }
                // The V2000 steps run before the V2200 ones because ALTER TABLE appends columns.
                // Applying the steps in any other order would shift the positions GetConfig and
                // SetConfig rely on.
                if (SelectSeikyuuTableV2200() < 0) { CreateAlterSeikyuuTableV2200(conn); }
                if (SelectRyousyuuTableV2200() < 0) { CreateAlterRyousyuuTableV2200(conn); }

                // トランザクションのコミット
                transaction.Commit();

                // バージョン更新フラグ
                rtn = 0;

            }

            );

            // バージョン更新フラグの確認
            if (rtn == 0)
            {
                // バージョンの挿入
                Execute(
                delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                {
                    // Same two-phase pattern as VersionUpVersion2000: the version row is touched
                    // only after the schema transaction has committed.
                    SetVersion(conn);
                }

                );
            }
        }

        /// <summary>
        /// バージョン2.3.0.0へのバージョンアップ時のメソッド
        /// </summary>
        public static void VersionUpVersion2300()
        {
            // バージョン更新フラグ
            int rtn = -1;

            // 外部から指定
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                // 必要な場合、テーブルカラムを追加する
                if (SelectSeikyuuTableV2000() < 0) { CreateAlterSeikyuuTableV2000(conn); }
                if (SelectRyousyuuTableV2000() < 0) { CreateAlterRyousyuuTableV2000(conn); }
                if (SelectSeikyuuTableV2200() < 0) { CreateAlterSeikyuuTableV2200(conn); }
                if (SelectRyousyuuTableV2200() < 0) { CreateAlterRyousyuuTableV2200(conn); }
                // The V2300 steps are added after all earlier ones, in the same order. Each step
                // is skipped when its probe column already exists, so this method works against
                // any older layout of these two tables.
                if (SelectSeikyuuTableV2300() < 0) { CreateAlterSeikyuuTableV2300(conn); }
                if (SelectRyousyuuTableV2300() < 0) { CreateAlterRyousyuuTableV2300(conn); }

                // トランザクションのコミット
                transaction.Commit();

                // バージョン更新フラグ
                rtn = 0;

            }

            );

            // バージョン更新フラグの確認
            if (rtn == 0)
            {
                // バージョンの挿入
                Execute(
                delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                {
                    SetVersion(conn);
                }

                );
            }
        }

        /// <summary>
        /// バージョン2.3.1.0へのバージョンアップ時のメソッド
        /// </summary>
        public static void VersionUpVersion2310()
        {
            // バージョン更新フラグ
            int rtn = -1;

            // 外部から指定
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                // 必要な場合、テーブルカラムを追加する
                if (SelectSeikyuuTableV2000() < 0) { CreateAlterSeikyuuTableV2000(conn); }
                if (SelectRyousyuuTableV2000() < 0) { CreateAlterRyousyuuTableV2000(conn); }
                if (SelectSeikyuuTableV2200() < 0) { CreateAlterSeikyuuTableV2200(conn); }
                if (SelectRyousyuuTableV2200() < 0) { CreateAlterRyousyuuTableV2200(conn); }
                if (SelectSeikyuuTableV2300() < 0) { CreateAlterSeikyuuTableV2300(conn); }
                if (SelectRyousyuuTableV2300() < 0) { CreateAlterRyousyuuTableV2300(conn); }
                // Extends the chain with the V2310 steps, which add JIPPI and JIPPI_TITLE to both
                // tables after the V2300 columns.
                if (SelectSeikyuuTableV2310() < 0) { CreateAlterSeikyuuTableV2310(conn); }
                if (SelectRyousyuuTableV2310() < 0) { CreateAlterRyousyuuTableV2310(conn); }

                // トランザクションのコミット
                transaction.Commit();

                // バージョン更新フラグ
                rtn = 0;

            }

            );

            // バージョン更新フラグの確認
            if (rtn == 0)
            {
                // バージョンの挿入
                Execute(
                delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                {
                    SetVersion(conn);
                }

                );
            }
        }

        /// <summary>
        /// バージョン2.3.2.0へのバージョンアップ時のメソッド
        /// </summary>
        public static void VersionUpVersion2320()
        {
            // バージョン更新フラグ
            int rtn = -1;

            // 外部から指定
            Execute(
            delegate(SQLiteConnection conn, SQLiteTransaction transaction)
            {
                // トランザクション開始
                transaction = conn.BeginTransaction();

                //新規のサービスに対応した処理を追加した場合はメソッドに切り出して分岐させる
                //そうしないと一気に複数バージョン上がったとき新規のサービスを
                //追加するメソッドが呼び出されない事になる
                int find_conf_s_title = 0;
                // These flags record what this run created. The data fixes after the commit run
                // only for a newly created T_CONF_STITLE or a newly added HYOJIJUN, so a database
                // that already had them is not changed again.
                int find_env = 0;

                // 必要な場合、テーブルを作成する
                if (SelectFontTable() < 0) { CreateFontTable(conn); }
                // This is the full chain: every table and column step from V2000 through V2380, in
                // order. This one method brings any earlier database to the layout GetConfig and
                // SetConfig expect.
                if (SelectZenginTable() < 0) { CreateZenginTable(conn); }

                // 必要な場合、テーブルカラムを追加する
                if (SelectMainTableV2000() < 0) { CreateAlterMainTableV2000(conn); }
                if (SelectSeikyuuTableV2000() < 0) { CreateAlterSeikyuuTableV2000(conn); }
                if (SelectRyousyuuTableV2000() < 0) { CreateAlterRyousyuuTableV2000(conn); }
                if (SelectSeikyuuTableV2200() < 0) { CreateAlterSeikyuuTableV2200(conn); }
                if (SelectRyousyuuTableV2200() < 0) { CreateAlterRyousyuuTableV2200(conn); }
                if (SelectSeikyuuTableV2300() < 0) { CreateAlterSeikyuuTableV2300(conn); }
                if (SelectRyousyuuTableV2300() < 0) { CreateAlterRyousyuuTableV2300(conn); }
                if (SelectSeikyuuTableV2310() < 0) { CreateAlterSeikyuuTableV2310(conn); }
                if (SelectRyousyuuTableV2310() < 0) { CreateAlterRyousyuuTableV2310(conn); }
                if (SelectConfmainTableV2320() < 0) { CreateAlterConfmainTableV2320(conn); }
                if (SelectSeikyuuTableV2320() < 0) { CreateAlterSeikyuuTableV2320(conn); }
                if (SelectRyousyuuTableV2320() < 0) { CreateAlterRyousyuuTableV2320(conn); }
                // SelectConfSTitleTableV2320 uses select *, which fails only when T_CONF_STITLE is
                // missing. An existing but empty table returns 0, so it is neither recreated nor
                // filled by InsertConfSTitle.
                if (SelectConfSTitleTableV2320() < 0) { CreateConfSTitle(conn); find_conf_s_title = 1; }
                // T_CONF_COMMON is created here only when selecting from it fails, unlike
                // VersionUpVersion2000, which calls CreateCommonTable without a check.
                if (SelectTable("T_CONF_COMMON") < 0) { CreateCommonTable(conn); }

                // HYOJIJUN is added after the V2320 steps, followed by the seikyuu and ryousyuu
                // V2380 columns, again in the order GetConfig reads them.
                if (SelectEnvTableV2380() < 0) { CreateAlterEnvTableV2380(conn); find_env = 1; }
                if (SelectSeikyuuTableV2380() < 0) { CreateAlterSeikyuuTableV2380(conn); }
                if (SelectRyousyuuTableV2380() < 0) { CreateAlterRyousyuuTableV2380(conn); }
                

                // トランザクションのコミット
                transaction.Commit();

                //追加した環境情報に値を入れる
                if (find_env == 1)
                {
                    // Runs after the commit, on conn with no transaction open. Every environment
                    // row gets HYOJIJUN equal to NO, so existing environments keep their NO order
                    // in GetConfig's HYOJIJUN-ordered query.
                    UpdateEnvHyojijunV2380(conn);
                }

                // テーブルを作成した場合は、サービスタイトルを挿入し
                // 請求書と領収書の比較用コメントを初期化する
                if (find_conf_s_title == 1)
                {
                    // InsertConfSTitle reads through GetConfigList and writes through SetConfig,
                    // each on new connections opened by Execute. That is why it runs after the
                    // commit: only then are the new table and columns visible to those other
                    // connections.
                    InsertConfSTitle(conn);

                    // Copies COMMENT into COMMENT_CP in both tables, but only for rows whose
                    // PRINT_COMMENT_COPY is the string 1. Other rows keep their COMMENT_CP, which
                    // GetConfig reads as an empty string while it is NULL.
                    UpdateSeikyuHikaeV2320(conn);
                    UpdateRyousyuHikaeV2320(conn);
                }

                // 初期化処理の一番最後に表示文の基本設定を読み替えて挿入しているが
                // トランザクションを分割しておかないと
                // 三つのテーブルを作成しても読込処理で読み出していないので項目がないと認識されてしまう
                transaction = conn.BeginTransaction();

                // 新規に追加されたサービスの表示文を挿入する
                InsertConfSTitleNewService(conn);

                // トランザクションのコミット
                transaction.Commit();


                // バージョン更新フラグ
                rtn = 0;

            }

            );

            // バージョン更新フラグの確認
            if (rtn == 0)
            {
                // バージョンの挿入
                Execute(
                delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                {
                    // Reached only if both transactions above committed and every step between
                    // them returned normally.
                    SetVersion(conn);
                }

                );
            }
        }

        /// <summary>
        /// サービスタイトルを追加挿入する
        /// </summary>
        private static void InsertConfSTitle(SQLiteConnection conn)
        {
            // Reads every configuration through GetConfigList, which opens one connection per key.
            // SetConfig below opens yet another connection for each configuration it saves.
            List<ConfigData> configList = DataAccess.GetConfigList();

            // With no configurations, nothing is loaded or written.
            if (configList != null && configList.Count > 0)
            {
                List<ConfigData.STitle> title = new List<ConfigData.STitle>();

                nextServiceTypeClass TypeList = new nextServiceTypeClass();
                // The service master is loaded from nextServiceTypeClass.loadFromFile. getService
                // then returns the service-type rows for one SYSTEM_ID, and each row becomes one
                // title.
                TypeList.loadFromFile();

                foreach (ConfigData item in configList)
                {
                    // The same list object is cleared and refilled for each configuration.
                    // SetConfig below stores it before the next Clear, so each write to the
                    // database sees only that configuration's titles.
                    title.Clear();

                    foreach (ConfigData.Env env in item.ENV_LIST)
                    {
                        nextServiceTypeClass service = TypeList.getService(env.SYSTEM_ID);

                        foreach (nextSerivceTypeItemClass row in service)
                        {
                        // Each title takes NO and SYSTEM_ID from its environment, sets KIKAN to 1,
                        // copies TANI_TANKA from the configuration's SEIKYUU_PRINT_PRICE, and
                        // takes both SERVICE_TYPE_NAME and TITLE from the master's name.
                        ConfigData.STitle s_title = new ConfigData.STitle();
                        s_title.SYSTEM_ID = env.SYSTEM_ID;
                        s_title.NO = env.NO;
                        s_title.KIKAN = "1";
                        s_title.TANI_TANKA = item.SEIKYUU_PRINT_PRICE;
                        s_title.SERVICE_TYPE_CD = row.service_type_;
                        s_title.SERVICE_TYPE_NAME = row.service_type_name_;
                        s_title.TITLE = row.service_type_name_;           

                            title.Add(s_title);
                        }
                    }

                    // 表示文の基本設定がまだ登録されていない場合のみ
                    // ここで作った項目を挿入する
                    if (item.SERVICE_TITLE_LIST.Count == 0)
                    {
                        // Only configurations with no stored titles are saved, so titles that
                        // already exist are never overwritten here. The save is a full SetConfig,
                        // which deletes and rewrites all seven tables for that key using the
                        // values GetConfig just read.
                        item.SERVICE_TITLE_LIST = title;

                        // 作成した表示文の基本設定を挿入する
                        SetConfig(item);
                    }
                }
            }
        }

        /// <summary>
        /// 環境テーブルに表示順項目の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectEnvTableV2380()
        {
            // Negative when T_CONF_ENV has no HYOJIJUN column, because selecting that column
            // fails.
            return SelectField("T_CONF_ENV", "HYOJIJUN");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterEnvTableV2380(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // The new INTEGER column is NULL in existing rows until UpdateEnvHyojijunV2380
                // fills it. GetConfig reads it with GetInt32 and so needs a value there.
                cmd.CommandText = @"ALTER TABLE T_CONF_ENV ADD COLUMN [HYOJIJUN] INTEGER;";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 環境情報の表示順項目に値を入れる
        /// </summary>
        /// <returns></returns>
        private static void  UpdateEnvHyojijunV2380(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // There is no WHERE clause, so every environment of every key gets HYOJIJUN equal
                // to NO. For example, an environment with NO 3 gets HYOJIJUN 3.
                cmd.CommandText =@" update t_conf_env set hyojijun = no;";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 比較用コメント項目初期化
        /// </summary>
        private static void UpdateSeikyuHikaeV2320(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Only rows flagged with PRINT_COMMENT_COPY '1' get COMMENT copied into
                // COMMENT_CP. For the other rows COMMENT_CP stays as it was.
                cmd.CommandText = @" update t_conf_seikyuu set comment_cp = comment where print_comment_copy = '1'";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 比較用コメント項目初期化
        /// </summary>
        private static void UpdateRyousyuHikaeV2320(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // The same flagged copy for T_CONF_RYOUSYUU.
                cmd.CommandText = @" update t_conf_ryousyuu set comment_cp = comment where print_comment_copy = '1'";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 共通項目テーブルを作成する
        /// </summary>
        /// <param name="conn"></param>
        public static void CreateCommonTable(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // A one-row table keyed by KEY, always 1 in this class, holding the version string
                // and two folder paths. SQLite does not enforce the declared VARCHAR lengths, so
                // longer values are stored in full.
                cmd.CommandText = @"CREATE TABLE [T_CONF_COMMON] ([KEY] VARCHAR(1) NOT NULL UNIQUE,[VERSION] VARCHAR(8),[SAVE_FOLDER_PATH] VARCHAR(255),[RESULT_FOLDER_PATH] VARCHAR(255),PRIMARY KEY(KEY))";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// テーブルの存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectTable(string tableName)
        {
            // 外部から指定
            dExecute execute = null;

            // 関数で処理
            {
                // Returns 1 when the table has at least one row, 0 when it exists but is empty,
                // and -1 when the select fails. Callers test for a negative value, so only a
                // failed query counts as missing.
                int find = 0;

                try
                {
                    if (execute == null)
                    {
                        execute = delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                        {
                            conn.Close();
                            conn.Open();

                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // The table name is spliced in after CheckIdentifier, because
                                // names cannot be bound as parameters. An invalid name throws
                                // inside the method and ends up as -1, exactly like a missing
                                // table.
                                cmd.CommandText = string.Format(@"select * from {0}", CheckIdentifier(tableName));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    // Only the first row is read; the table's rows are not
                                    // counted.
                                    if (reader.Read())
                                    {
                                        find = 1;
                                    }
                                    reader.Close();
                                    reader.Dispose();
                                }

                            }


                        }

                        ;
                    }

                    Execute(execute);

                }
                catch
                {
                    // テーブル取得時にエラーが出た場合は、見つからなかったものとして処理する
                    find = -1;

                }

                return find;
            }
        }

        /// <summary>
        /// 項目の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectField(string tableName, string fieldName)
        {
            // 外部から指定
            dExecute execute = null;

            // 関数で処理
            {
                // Same three results as SelectTable. Selecting a single column fails when that
                // column does not exist, which is how the V probes detect a step that has not been
                // applied. A table that has the column but no rows gives 0 and still counts as
                // present.
                int find = 0;

                try
                {
                    if (execute == null)
                    {
                        execute = delegate(SQLiteConnection conn, SQLiteTransaction transaction)
                        {
                            conn.Close();
                            conn.Open();

                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // Both names pass CheckIdentifier first. An invalid one is
                                // reported as -1 and cannot be told apart from a missing column.
                                cmd.CommandText = string.Format(@"select {0} from {1}", CheckIdentifier(fieldName), CheckIdentifier(tableName));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find = 1;
                                    }
                                    reader.Close();
                                    reader.Dispose();
                                }

                            }


                        }

                        ;
                    }

                    Execute(execute);

                }
                catch
                {
                    // テーブル取得時にエラーが出た場合は、見つからなかったものとして処理する
                    find = -1;

                }

                return find;
            }
        }

        /// <summary>
        /// フォントテーブルの存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectFontTable()
        {
            // Negative only when T_CONF_FONT cannot be queried, which VersionUpVersion2000 and
            // VersionUpVersion2320 treat as the table being absent.
            return SelectTable("T_CONF_FONT");
        }

        /// <summary>
        /// フォントテーブルを作成する。
        /// </summary>
        public static void CreateFontTable(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // One row per KEY, DIV and TARGET_NO, the grouping GetConfig orders by and
                // SetConfig inserts. All columns are text, so DIV and TARGET_NO compare as
                // strings.
                cmd.CommandText = @"CREATE TABLE [T_CONF_FONT] ([KEY] VARCHAR(17) NOT NULL,[DIV] VARCHAR(1) NOT NULL,[TARGET_NO] VARCHAR(2) NOT NULL,[TARGET_NAME] VARCHAR(40),[FONT_FAMILY_NAME] VARCHAR(40),[FONT_SIZE] VARCHAR(5),PRIMARY KEY(KEY,DIV,TARGET_NO))";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 全銀テーブルの存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectZenginTable()
        {
            // Negative only when T_CONF_ZENGIN cannot be queried.
            return SelectTable("T_CONF_ZENGIN");
        }

        /// <summary>
        /// 全銀テーブルを作成する。
        /// </summary>
        public static void CreateZenginTable(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Twenty columns: KEY first, then the nineteen columns GetConfig reads in the same
                // order. KEY is both UNIQUE and the primary key, so each configuration has at most
                // one zengin row.
                cmd.CommandText = @"CREATE TABLE [T_CONF_ZENGIN] ([KEY] VARCHAR(17) NOT NULL UNIQUE,[ITAKU_CODE] VARCHAR(10),[ITAKU_NAME] VARCHAR(64),[ITAKU_YOMI] VARCHAR(40),[ITAKU_KOKYAKU_NO] VARCHAR(10),[KINYU_BANK_NAME] VARCHAR(50),[KINYU_BANK_YOMI] VARCHAR(15),[KINYU_BRANCH_NAME] VARCHAR(50),[KINYU_BRANCH_YOMI] VARCHAR(15),[KINYU_BANK_CODE] VARCHAR(4),[KINYU_BRANCH_CODE] VARCHAR(3),[KINYU_YOKIN_SYUMOKU] VARCHAR(1),[KINYU_KOZA_NO] VARCHAR(7),[KINYU_YUTYO_SAISYORI] VARCHAR(1),[HIKIOTOSHI_MONTH] VARCHAR(1),[HIKIOTOSHI_DAY] VARCHAR(2),[HIKIOTOSHI_DAY_2ND] VARCHAR(2),[FORMAT_KOKYAKU_NO_SEL] VARCHAR(1),[FORMAT_RECORD_CR] VARCHAR(1),[FORMAT_FILE_EOF] VARCHAR(1),PRIMARY KEY(KEY))";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// メインテーブルに存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectMainTableV2000()
        {
            // ZENGIN_ENABLE is the only column the V2000 main step adds, so its presence marks
            // that step as done.
            return SelectField("T_CONF_MAIN", "ZENGIN_ENABLE");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterMainTableV2000(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Existing rows get NULL in the new column, which GetConfig turns into an empty
                // string.
                cmd.CommandText = @"ALTER TABLE T_CONF_MAIN ADD COLUMN [ZENGIN_ENABLE] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 請求テーブルに存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectSeikyuuTableV2000()
        {
            // PRINT_RIYOUBI marks the V2000 seikyuu step; BIKOU, added by the same step, is not
            // probed separately.
            return SelectField("T_CONF_SEIKYUU", "PRINT_RIYOUBI");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterSeikyuuTableV2000(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // PRINT_RIYOUBI and then BIKOU become indices 16 and 17, which GetConfig reads
                // with defaults of 1 and an empty string.
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [PRINT_RIYOUBI] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [BIKOU] VARCHAR(225);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 請求テーブルに存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectSeikyuuTableV2200()
        {
            // PATTERN marks the V2200 seikyuu step.
            return SelectField("T_CONF_SEIKYUU", "PATTERN");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterSeikyuuTableV2200(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Becomes index 18, which GetConfig defaults to 1 when NULL.
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [PATTERN] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 請求テーブルに印紙情報列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectSeikyuuTableV2300()
        {
            // PRINT_PAID_STAMP_SPACE marks the V2300 seikyuu step.
            return SelectField("T_CONF_SEIKYUU", "PRINT_PAID_STAMP_SPACE");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterSeikyuuTableV2300(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Adds indices 19 to 21 in order. The second column's name ends in _SP, and
                // SetConfig fills it through a placeholder ending in _cp, which works because that
                // insert is positional.
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [PRINT_PAID_STAMP_SPACE] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [PRINT_PAID_STAMP_SPACE_SP] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [TITLE_SOUGOUKEI_CP] VARCHAR(16);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 領収テーブルに印紙情報列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectRyousyuuTableV2300()
        {
            // For the receipt table, the V2300 step is marked by PRINT_PAID_STAMP_SPACE_CP, since
            // this table already had a PRINT_STAMP_SPACE column.
            return SelectField("T_CONF_RYOUSYUU", "PRINT_PAID_STAMP_SPACE_CP");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterRyousyuuTableV2300(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Indices 20 and 21 of T_CONF_RYOUSYUU, following the V2200 PATTERN column.
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [PRINT_PAID_STAMP_SPACE_CP] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [TITLE_SOUGOUKEI_CP] VARCHAR(16);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Existing rows copy their current PRINT_STAMP_SPACE into the new column, so the
                // copy setting starts equal to the original instead of GetConfig's default of 0.
                cmd.CommandText = @"UPDATE T_CONF_RYOUSYUU SET PRINT_PAID_STAMP_SPACE_CP = PRINT_STAMP_SPACE;";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 請求テーブルに実費情報列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectSeikyuuTableV2310()
        {
            // JIPPI marks the V2310 step for the seikyuu table.
            return SelectField("T_CONF_SEIKYUU", "JIPPI");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterSeikyuuTableV2310(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // JIPPI and then JIPPI_TITLE become indices 22 and 23, which GetConfig defaults to
                // 1 and an empty string.
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [JIPPI] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [JIPPI_TITLE] VARCHAR(30);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 領収テーブルに実費情報列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectRyousyuuTableV2310()
        {
            // JIPPI marks the V2310 step for the receipt table as well.
            return SelectField("T_CONF_RYOUSYUU", "JIPPI");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterRyousyuuTableV2310(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Indices 22 and 23 of T_CONF_RYOUSYUU, with the same defaults as the seikyuu
                // side.
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [JIPPI] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [JIPPI_TITLE] VARCHAR(30);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 請求書・領収書のレイアウトテーブルに請求年月の位置情報列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectConfmainTableV2320()
        {
            // SEIKYUNENGETSU_X marks the V2320 main step; the Y column is added together with it.
            return SelectField("T_CONF_MAIN", "SEIKYUNENGETSU_X");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterConfmainTableV2320(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // These become indices 16 and 17 of T_CONF_MAIN. GetConfig supplies 10.5 and 45.8
                // when they are NULL.
                cmd.CommandText = @"ALTER TABLE T_CONF_MAIN ADD COLUMN [SEIKYUNENGETSU_X] VARCHAR(4);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_MAIN ADD COLUMN [SEIKYUNENGETSU_Y] VARCHAR(4);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 請求テーブルに対象月以外のコメント列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectSeikyuuTableV2320()
        {
            // COMMENT_CP marks the V2320 seikyuu step.
            return SelectField("T_CONF_SEIKYUU", "COMMENT_CP");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterSeikyuuTableV2320(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Indices 24 to 26, in order: COMMENT_CP, SEIKYUU_NENGETSU_COMMENT and
                // SEIKYUU_COMMENT.
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [COMMENT_CP] VARCHAR(100);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [SEIKYUU_NENGETSU_COMMENT] VARCHAR(30);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [SEIKYUU_COMMENT] VARCHAR(100);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 領収テーブルに対象月以外のコメント列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectRyousyuuTableV2320()
        {
            // COMMENT_CP marks the V2320 receipt step.
            return SelectField("T_CONF_RYOUSYUU", "COMMENT_CP");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterRyousyuuTableV2320(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Indices 24 to 26 of T_CONF_RYOUSYUU, with the same three column names as the
                // seikyuu table.
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [COMMENT_CP] VARCHAR(100);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [SEIKYUU_NENGETSU_COMMENT] VARCHAR(30);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [SEIKYUU_COMMENT] VARCHAR(100);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// サービスタイトルテーブルの存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectConfSTitleTableV2320()
        {
            // select * on T_CONF_STITLE fails only when the table is absent. VersionUpVersion2320
            // uses that negative result to create the table and then fill it.
            return SelectTable("T_CONF_STITLE");
        }

        /// <summary>
        /// サービスタイトルテーブルを作成する。
        /// </summary>
        public static void CreateConfSTitle(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // The primary key KEY, NO, SERVICE_TYPE_CD allows one title per service type per
                // environment number. InsertConfSTitleNewService checks that combination before
                // each insert.
                cmd.CommandText = @"CREATE TABLE [T_CONF_STITLE] ([KEY]               VARCHAR(17) NOT NULL,[NO]                INTEGER NOT NULL,[SYSTEM_ID]         VARCHAR(2),[SERVICE_TYPE_CD]   VARCHAR(2) NOT NULL,[SERVICE_TYPE_NAME] VARCHAR(100),[TITLE]             VARCHAR(10),[KIKAN]             VARCHAR(1),[TANI_TANKA]        VARCHAR(1),PRIMARY KEY(KEY,NO,SERVICE_TYPE_CD))";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 領収テーブルに存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectRyousyuuTableV2000()
        {
            // The receipt V2000 step is probed by BIKOU, the second of the two columns it adds.
            return SelectField("T_CONF_RYOUSYUU", "BIKOU");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterRyousyuuTableV2000(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Indices 17 and 18 of T_CONF_RYOUSYUU, after its sixteen original columns.
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [PRINT_RIYOUBI] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [BIKOU] VARCHAR(225);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 領収テーブルに存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectRyousyuuTableV2200()
        {
            // PATTERN marks the V2200 receipt step.
            return SelectField("T_CONF_RYOUSYUU", "PATTERN");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterRyousyuuTableV2200(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Index 19 of T_CONF_RYOUSYUU, defaulting to 1 in GetConfig.
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [PATTERN] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 請求テーブルにレイアウト情報列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectSeikyuuTableV2380()
        {
            // SEIKYUU_RINO marks the V2380 step for the seikyuu table.
            return SelectField("T_CONF_SEIKYUU", "SEIKYUU_RINO");
        }

        /// <summary>
        /// 領収テーブルにレイアウト情報列の存在を確認する
        /// </summary>
        /// <returns></returns>
        public static int SelectRyousyuuTableV2380()
        {
            // The receipt table uses the same SEIKYUU_RINO column name as its V2380 marker.
            return SelectField("T_CONF_RYOUSYUU", "SEIKYUU_RINO");
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterSeikyuuTableV2380(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Indices 27 to 29: SEIKYUU_RINO, SEIKYUU_ADR and SEIKYUU_POSTMARK, which
                // GetConfig defaults to 0, 1 and 0.
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [SEIKYUU_RINO] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [SEIKYUU_ADR] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_SEIKYUU ADD COLUMN [SEIKYUU_POSTMARK] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// テーブルカラムを追加する
        /// </summary>
        public static void CreateAlterRyousyuuTableV2380(SQLiteConnection conn)
        {
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // The same three columns, at the same indices 27 to 29, in T_CONF_RYOUSYUU.
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [SEIKYUU_RINO] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [SEIKYUU_ADR] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = @"ALTER TABLE T_CONF_RYOUSYUU ADD COLUMN [SEIKYUU_POSTMARK] VARCHAR(1);";

                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// データベース接続を行う。
        /// </summary>        
        private static void Execute(dExecute execute)
        {
            // メソッド内で発生した例外
            Exception func_exception = null;

            // Declared outside the try so the finally block can release them. Every call builds a
            // brand-new connection to the file named in CONNECTION_STRING.
            SQLiteConnection conn = null;
            SQLiteTransaction transaction = null;

            // Any exception from opening the connection or from the method is caught, and the
            // connection is released in finally. The same exception object is then thrown again
            // below, so callers such as the Select probes can catch it and turn it into a result
            // code.
            try
            {
                // 接続オブジェクト
                conn = new SQLiteConnection();

                // DB接続文字列
                conn.ConnectionString = CONNECTION_STRING;

                // データベース接続
                conn.Open();

                // メソッド呼び出し
                execute(conn, transaction);
            }
            catch (Exception e)
            {
                // メソッド内で発生した例外
                func_exception = e;

                if (transaction != null)
                {
                    // トランザクションロールバック
                    transaction.Rollback();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    // トランザクション開放
                    transaction.Dispose();
                }

                // The connection is closed only if it is still open, and it is disposed in every
                // case, whether the method succeeded or threw.
                if (conn != null)
                {
                    if (conn.State != System.Data.ConnectionState.Closed)
                    {
                        // データベース切断
                        conn.Close();
                    }

                    // DB接続開放
                    conn.Dispose();
                }
            }

            // メソッド内で発生した例外を呼び出し元へ通知する
            if (func_exception != null)
            {
                // Thrown only after cleanup, so the connection is already disposed when the caller
                // sees the exception.
                throw func_exception;
            }
        }

        /// <summary>
        /// Runs inside VersionUpVersion2320's second transaction on its conn. For every key and
        /// every environment it adds service-title rows for newer service types that are still
        /// missing. Each addition checks the exact T_CONF_STITLE primary key before inserting, so
        /// running it again adds nothing twice. SYSTEM_ID 05 gets A1, 06 gets 78 and A5, 12 gets
        /// A5, 23 gets 68 and 69 plus two renames, and 25 gets 77, 70 and 79, all with KIKAN and
        /// TANI_TANKA set to 1.
        /// </summary>
        private static void InsertConfSTitleNewService(SQLiteConnection conn)
        {
            // サービスマスター作り直し
            nextServiceTypeClass TypeList = new nextServiceTypeClass();
            TypeList.deleteFromFile();
            TypeList.loadFromFile();

            // キーのみ取得する
            List<String> keys = new List<string>();

            // データベース取得
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Keys are collected first, so the per-key queries and inserts below run after
                // this reader has been closed.
                cmd.CommandText = @"select key from t_conf_main order by key desc";

                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        keys.Add(reader.GetString(0));
                    }

                    reader.Close();
                    reader.Dispose();
                }
            }

            foreach (String key in keys)
            {
                List<ConfigData.Env> envs = new List<ConfigData.Env>();

                // 環境設定
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select * from t_conf_env where key = @key;";

                    cmd.Parameters.Add(new SQLiteParameter("@key", key));

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int i = 1; // キー(0)は事前に取得しているので最初は(1)始める

                            ConfigData.Env cd = new ConfigData.Env();

                            // Only NO and SYSTEM_ID are read. They are all the checks below need,
                            // and the other Env fields are left unset.
                            cd.NO = reader.GetInt32(i++);
                            cd.SYSTEM_ID = reader.GetString(i++);

                            envs.Add(cd);
                        }

                        reader.Close();
                        reader.Dispose();
                    }
                }

                // One environment can match more than one block: SYSTEM_ID 06 runs both the 78
                // block and the A5 block shared with 12.
                foreach (ConfigData.Env e in envs)
                {
                        // 訪問型
                        if (e.SYSTEM_ID == "05")
                        {

                            bool find05 = false;

                            // 存在しているか確認する
                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {                                
                                // The check targets exactly one primary-key combination: this key,
                                // this NO and code A1. Inserting without it would violate the
                                // T_CONF_STITLE primary key whenever the row already exists.
                                cmd.CommandText = @"select * from t_conf_stitle where key = @key and no = @no and service_type_cd = 'A1' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                
                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find05 = true;                                       
                                    }

                                    reader.Close();
                                    reader.Dispose();
                                }
                            }

                            // Inserted only when absent. The name and title both start as the same
                            // fixed label, and KIKAN and TANI_TANKA are set to 1, unlike
                            // InsertConfSTitle, which takes TANI_TANKA from SEIKYUU_PRINT_PRICE.
                            if (find05 == false)
                            {
                                // サービスタイトル挿入
                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                                    , @no
                                                                                    , @system_id
                                                                                    , @service_type_cd
                                                                                    , @service_type_name
                                                                                    , @title
                                                                                    , @kikan
                                                                                    , @tani_tanka
                                                                                    )";

                                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                    cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                    cmd.Parameters.Add(new SQLiteParameter("@system_id", e.SYSTEM_ID));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", "A1"));                                    
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_name", "訪問型サービス"));
                                    cmd.Parameters.Add(new SQLiteParameter("@title", "訪問型サービス"));
                                    cmd.Parameters.Add(new SQLiteParameter("@kikan", "1"));
                                    cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", "1"));

                                    cmd.ExecuteNonQuery();
                                }
                            }

                        }

                        // 地域密着型通所介護
                        if (e.SYSTEM_ID == "06")
                        {

                            bool find06 = false;

                            // 存在しているか確認する
                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // Code 78 is checked per environment in the same way as A1 above.
                                cmd.CommandText = @"select * from t_conf_stitle where key = @key and no = @no and service_type_cd = '78' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find06 = true;
                                    }

                                    reader.Close();
                                    reader.Dispose();
                                }
                            }

                            if (find06 == false)
                            {
                                // サービスタイトル挿入
                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                                    , @no
                                                                                    , @system_id
                                                                                    , @service_type_cd
                                                                                    , @service_type_name
                                                                                    , @title
                                                                                    , @kikan
                                                                                    , @tani_tanka
                                                                                    )";

                                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                    cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                    cmd.Parameters.Add(new SQLiteParameter("@system_id", e.SYSTEM_ID));

                                    // 訪問型と地域密着型通所介護が新しく追加になった分
                                    // だから途中で呼ばれても問題ない
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", "78"));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_name", "地域密着型通所介護"));
                                    cmd.Parameters.Add(new SQLiteParameter("@title", "地域密着型通所介護"));
                                    cmd.Parameters.Add(new SQLiteParameter("@kikan", "1"));
                                    cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", "1"));

                                    cmd.ExecuteNonQuery();
                                }
                            }

                        }

                        // 通所型
                        if (e.SYSTEM_ID == "06" || e.SYSTEM_ID == "12")
                        {

                            bool find0612 = false;

                            // 存在しているか確認する
                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // Code A5 is ensured for SYSTEM_ID 06 or 12. For 06 this is the
                                // second title added in the same pass.
                                cmd.CommandText = @"select * from t_conf_stitle where key = @key and no = @no and service_type_cd = 'A5' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find0612 = true;
                                    }

                                    reader.Close();
                                    reader.Dispose();
                                }
                            }

                            if (find0612 == false)
                            {
                                // サービスタイトル挿入
                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                                    , @no
                                                                                    , @system_id
                                                                                    , @service_type_cd
                                                                                    , @service_type_name
                                                                                    , @title
                                                                                    , @kikan
                                                                                    , @tani_tanka
                                                                                    )";

                                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                    cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                    cmd.Parameters.Add(new SQLiteParameter("@system_id", e.SYSTEM_ID));

                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", "A5"));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_name", "通所型サービス"));
                                    cmd.Parameters.Add(new SQLiteParameter("@title", "通所型サービス"));
                                    cmd.Parameters.Add(new SQLiteParameter("@kikan", "1"));
                                    cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", "1"));

                                    cmd.ExecuteNonQuery();
                                }
                            }

                        }

                        // 小規模多機能型居宅介護
                        if (e.SYSTEM_ID == "23")
                        {

                            // 表示文が変わる
                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // Renames only where both code 73 and the old name still match, so
                                // a name that was already changed is left alone. Only
                                // SERVICE_TYPE_NAME changes here; TITLE keeps its value.
                                cmd.CommandText = @"update t_conf_stitle set service_type_name = '小規模多機能型居宅介護（短期利用以外）' 
                                                              where key = @key and no = @no and service_type_cd = '73' and service_type_name = '小規模多機能型居宅介護' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                cmd.ExecuteNonQuery();
                            }
                                
                            // 表示文が変わる
                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // The same guarded rename for code 75.
                                cmd.CommandText = @"update t_conf_stitle set service_type_name = '介護予防小規模多機能型居宅介護（短期利用以外）' 
                                                              where key = @key and no = @no and service_type_cd = '75' and service_type_name = '介護予防小規模多機能型居宅介護' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                cmd.ExecuteNonQuery();
                            }

                            bool find23 = false;

                            // 存在しているか確認する
                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // After the renames, codes 68 and 69 are ensured, each with its
                                // own existence check and insert.
                                cmd.CommandText = @"select * from t_conf_stitle where key = @key and no = @no and service_type_cd = '68' "; ;

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find23 = true;
                                    }

                                    reader.Close();
                                    reader.Dispose();
                                }
                            }

                            // 存在しなければ挿入する
                            if (find23 == false)
                            {
                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                                    , @no
                                                                                    , @system_id
                                                                                    , @service_type_cd
                                                                                    , @service_type_name
                                                                                    , @title
                                                                                    , @kikan
                                                                                    , @tani_tanka
                                                                                    )";

                                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                    cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                    cmd.Parameters.Add(new SQLiteParameter("@system_id", e.SYSTEM_ID));

                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", "68"));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_name", "小規模多機能型居宅介護（短期利用）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@title", "小規模多機能型居宅介護（短期利用）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@kikan", "1"));
                                    cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", "1"));

                                    cmd.ExecuteNonQuery();
                                }
                            }

                            bool find23_2 = false;

                            // 存在しているか確認する
                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // Code 69 is checked independently of 68, so a key that already
                                // has one of them receives only the other.
                                cmd.CommandText = @"select * from t_conf_stitle where key = @key and no = @no and service_type_cd = '69' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find23_2 = true;
                                    }

                                    reader.Close();
                                    reader.Dispose();
                                }
                            }

                            // 存在しなければ挿入する
                            if (find23_2 == false)
                            {
                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                                    , @no
                                                                                    , @system_id
                                                                                    , @service_type_cd
                                                                                    , @service_type_name
                                                                                    , @title
                                                                                    , @kikan
                                                                                    , @tani_tanka
                                                                                    )";

                                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                    cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                    cmd.Parameters.Add(new SQLiteParameter("@system_id", e.SYSTEM_ID));

                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", "69"));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_name", "介護予防小規模多機能型居宅介護（短期利用）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@title", "介護予防小規模多機能型居宅介護（短期利用）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@kikan", "1"));
                                    cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", "1"));

                                    cmd.ExecuteNonQuery();
                                }
                            }

                        }
                        
                        // みなし訪問看護事業者
                        if (e.SYSTEM_ID == "25")
                        {
                            
                            // 存在しているか確認する
                            bool find = false;

                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // For SYSTEM_ID 25, three codes are ensured in turn, 77, 70 and
                                // 79, each checked and inserted on its own. A key that already has
                                // some of them gets only the missing ones.
                                cmd.CommandText = @"select * from t_conf_stitle where key = @key and no = @no and service_type_cd = '77' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find = true;
                                    }

                                    reader.Close();
                                    reader.Dispose();
                                }
                            }

                            // 存在しない場合挿入する
                            if (find == false)
                            {
                                // サービスタイトル挿入
                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                                    , @no
                                                                                    , @system_id
                                                                                    , @service_type_cd
                                                                                    , @service_type_name
                                                                                    , @title
                                                                                    , @kikan
                                                                                    , @tani_tanka
                                                                                    )";

                                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                    cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                    cmd.Parameters.Add(new SQLiteParameter("@system_id", e.SYSTEM_ID));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", "77"));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_name", "複合型サービス（看護小規模多機能型居宅介護）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@title", "複合型サービス（看護小規模多機能型居宅介護）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@kikan", "1"));
                                    cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", "1"));

                                    cmd.ExecuteNonQuery();
                                }
                            }

                            bool find25 = false;

                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // Code 70 is checked after 77 has possibly been inserted on the
                                // same conn. The two codes differ, so the earlier insert does not
                                // affect this check.
                                cmd.CommandText = @"select * from t_conf_stitle where key = @key and no = @no and service_type_cd = '70' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find25 = true;
                                    }

                                    reader.Close();
                                    reader.Dispose();
                                }
                            }

                            // 存在しない場合挿入する
                            if (find25 == false)
                            {
                                // サービスタイトル挿入
                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                                    , @no
                                                                                    , @system_id
                                                                                    , @service_type_cd
                                                                                    , @service_type_name
                                                                                    , @title
                                                                                    , @kikan
                                                                                    , @tani_tanka
                                                                                    )";

                                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                    cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                    cmd.Parameters.Add(new SQLiteParameter("@system_id", e.SYSTEM_ID));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", "70"));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_name", "訪問看護（医療）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@title", "訪問看護（医療）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@kikan", "1"));
                                    cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", "1"));

                                    cmd.ExecuteNonQuery();
                                }
                            }

                            bool find25_2 = false;

                            using (SQLiteCommand cmd = conn.CreateCommand())
                            {
                                // Code 79 is the last of the three for SYSTEM_ID 25, with the same
                                // check-then-insert pattern.
                                cmd.CommandText = @"select * from t_conf_stitle where key = @key and no = @no and service_type_cd = '79' ";

                                cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));

                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        find25_2 = true;
                                    }

                                    reader.Close();
                                    reader.Dispose();
                                }
                            }

                            // 存在しない場合挿入する
                            if (find25_2 == false) 
                            {
                                // サービスタイトル挿入
                                using (SQLiteCommand cmd = conn.CreateCommand())
                                {
                                    cmd.CommandText = @"insert into t_conf_stitle values ( @key
                                                                                    , @no
                                                                                    , @system_id
                                                                                    , @service_type_cd
                                                                                    , @service_type_name
                                                                                    , @title
                                                                                    , @kikan
                                                                                    , @tani_tanka
                                                                                    )";

                                    cmd.Parameters.Add(new SQLiteParameter("@key", key));
                                    cmd.Parameters.Add(new SQLiteParameter("@no", e.NO));
                                    cmd.Parameters.Add(new SQLiteParameter("@system_id", e.SYSTEM_ID));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_cd", "79"));
                                    cmd.Parameters.Add(new SQLiteParameter("@service_type_name", "複合型サービス（看護小規模多機能型居宅介護・短期利用）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@title", "複合型サービス（看護小規模多機能型居宅介護・短期利用）"));
                                    cmd.Parameters.Add(new SQLiteParameter("@kikan", "1"));
                                    cmd.Parameters.Add(new SQLiteParameter("@tani_tanka", "1"));

                                    cmd.ExecuteNonQuery();
                                }
                            }


                        }
                }
            }
        }
    }
}
