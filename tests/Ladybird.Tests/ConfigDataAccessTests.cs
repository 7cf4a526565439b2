/*
 * Checks the SQLite settings store behind DataAccess: a full ConfigData round trip, deleting one
 * key across the per-key tables, the start-up upgrade of an old-layout file, and per-field save
 * folders. Every test first calls TestApp.ResetConfigDb, because all of them use the same file,
 * TestApp.ConfigDb. The helpers bypass DataAccess and query that file with raw SQL to count rows
 * and list columns. Settings are compared as serialized XML, so one assertion checks every public
 * field and the list order.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Ladybird.Config;
using Xunit;

namespace Ladybird.Tests
{
    /// <summary>設定の保存 (DB/configdb.db): Config.DataAccess</summary>
    public class ConfigDataAccessTests
    {
        /// <summary>
        /// T_CONF_COMMON is kept last so Take(7) leaves it out of the per-key row checks; the
        /// upgrade test compares the columns of all eight.
        /// </summary>
        static readonly string[] Tables = { "T_CONF_MAIN", "T_CONF_ENV", "T_CONF_SEIKYUU", "T_CONF_RYOUSYUU", "T_CONF_ZENGIN", "T_CONF_FONT", "T_CONF_STITLE", "T_CONF_COMMON" };

        /// <summary>
        /// Opens a new connection per call and returns the first column of the first row. Opening a
        /// path with no file creates an empty database there, which the upgrade test relies on.
        /// Counts come back as long, hence the 0L comparisons.
        /// </summary>
        static object Sql(string file, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        static string Columns(string file, string table)
        {
            return (string)Sql(file, "select group_concat(name) from pragma_table_info('" + table + "')");
        }

        static string Xml(ConfigData c)
        {
            StringWriter w = new StringWriter();
            // XmlSerializer writes fields and list items in order, so equal strings mean equal
            // values and equal list order.
            new XmlSerializer(typeof(ConfigData)).Serialize(w, c);
            return w.ToString();
        }

        /// <summary>文字列の項目はすべて別々の値 (列の取り違えが分かるように)</summary>
        static ConfigData Sample(string key)
        {
            ConfigData c = new ConfigData();
            foreach (FieldInfo f in typeof(ConfigData).GetFields().Where(f => f.FieldType == typeof(string)))
            {
                f.SetValue(c, f.Name.ToLower() + "・値");
            }
            c.KEY = key;
            c.TARGET_ENV_COUNT = 2;
            c.SEIKYUUSAKI_X = 12;
            c.SEIKYUUSAKI_Y = 34;
            // HYOJIJUN runs opposite to NO, so reading back in display order returns these two in
            // reverse.
            c.ENV_LIST = new List<ConfigData.Env> {
                new ConfigData.Env { NO = 1, SYSTEM_ID = "05", ENV_NAME = "すみれ本店", TARGET_FLG = 1, HYOJIJUN = 2 },
                new ConfigData.Env { NO = 2, SYSTEM_ID = "12", ENV_NAME = "なのはな", TARGET_FLG = 0, HYOJIJUN = 1 } };
            // Init runs before an entry is indexed; one entry gets a decimal string to check that
            // it survives storage unchanged.
            c.FONT_SIZE_LIST.Init();
            c.FONT_SIZE_LIST[9].FONT_SIZE_ = "14.25";
            // The first two titles share NO and SYSTEM_ID and differ only by service type code, so
            // storage must keep them as separate rows.
            c.SERVICE_TITLE_LIST = new List<ConfigData.STitle> {
                new ConfigData.STitle { NO = 1, SYSTEM_ID = "05", SERVICE_TYPE_CD = "11", SERVICE_TYPE_NAME = "訪問介護", TITLE = "ホームヘルプ", KIKAN = "2", TANI_TANKA = "0" },
                new ConfigData.STitle { NO = 1, SYSTEM_ID = "05", SERVICE_TYPE_CD = "A1", SERVICE_TYPE_NAME = "訪問型サービス", TITLE = "総合事業", KIKAN = "3", TANI_TANKA = "1" },
                new ConfigData.STitle { NO = 2, SYSTEM_ID = "12", SERVICE_TYPE_CD = "15", SERVICE_TYPE_NAME = "通所介護", TITLE = "デイ", KIKAN = "1", TANI_TANKA = "1" } };
            return c;
        }

        [Fact]
        public void SetConfigReadsBackAndDeleteConfigRemovesAllRows()
        {
            TestApp.ResetConfigDb();
            // A freshly reset file reports version 0; the upgrade test shows an old file reporting
            // a negative value.
            Assert.Equal(0, DataAccess.SelectVersionTable2420());

            ConfigData config = Sample("20240401090000000");
            // Two settings are saved, so reads must filter by key and the delete must leave the
            // other in place.
            DataAccess.SetConfig(config);
            DataAccess.SetConfig(Sample("20240501090000000"));
            config.ENV_LIST.Reverse();   // 環境は表示順で読まれる
            string expected = Xml(config);

            Assert.Equal(expected, Xml(DataAccess.GetConfig(config.KEY)));
            // Index 1 is the first-saved setting, so this relies on the list placing the later key
            // ahead of it.
            Assert.Equal(expected, Xml(DataAccess.GetConfigList()[1]));

            foreach (string table in Tables.Take(7))
            {
                // Each of the seven per-key tables has rows for this key, so SetConfig writes to
                // every one of them.
                Assert.NotEqual(0L, Sql(TestApp.ConfigDb, "select count(*) from " + table + " where key = '20240401090000000'"));
            }
            DataAccess.DeleteConfig(config.KEY);
            foreach (string table in Tables.Take(7))
            {
                Assert.Equal(0L, Sql(TestApp.ConfigDb, "select count(*) from " + table + " where key = '20240401090000000'"));
            }
            // An unknown key reads back as null, not as an empty setting.
            Assert.Null(DataAccess.GetConfig(config.KEY));
            Assert.Equal("20240501090000000", DataAccess.GetConfigList().Single().KEY);
        }

        [Fact]
        public void StartUpUpgradeOfOldFileBacksUpAndAddsTablesColumnsAndTitles()
        {
            // The reset file becomes the reference layout: it is copied aside, then deleted, so
            // the next Sql call creates an empty file holding only the old tables.
            string shipped = Path.Combine(TestApp.Dir, "shipped.db");
            TestApp.ResetConfigDb();
            File.Copy(TestApp.ConfigDb, shipped, true);
            File.Delete(TestApp.ConfigDb);
            // The old layout has four tables, no display-order column in T_CONF_ENV, fewer columns
            // elsewhere, and no zengin, font, service-title or common tables.
            Sql(TestApp.ConfigDb, @"
create table T_CONF_MAIN (KEY, NAME, NAME_SHORT, TARGET_ENV_COUNT INTEGER, SINGLE_SUMUP, SEIKYUUMOTO_USE_FN, SEIKYUUMOTO1, SEIKYUUMOTO2,
  SEIKYUUMOTO3, SEIKYUUMOTO4, SEIKYUUMOTO5, SEIKYUUSAKI_DIV, SEIKYUUSAKI_X INTEGER, SEIKYUUSAKI_Y INTEGER, UPDATE_DATETIME);
create table T_CONF_ENV (KEY, NO INTEGER, SYSTEM_ID, ENV_NAME, TARGET_FLG INTEGER);
create table T_CONF_SEIKYUU (KEY, TITLE, TITLE_COPY, PRINT_ISSUE_DATE, TITLE_ISSUE, TITLE_SOUGOUKEI, EXPAND_SOUGOUKEI, PRINT_IRYOUKOUJO,
  PRINT_SEIKYUUTYPE, PRINT_KYOTAKUSIEN, PRINT_PRICE, PRINT_DEBIT_DATE, PRINT_SHADE, PRINT_PAGE, COMMENT, PRINT_COMMENT_COPY);
create table T_CONF_RYOUSYUU (KEY, TITLE, TITLE_COPY, PRINT_ISSUE_DATE, TITLE_ISSUE, TITLE_SOUGOUKEI, EXPAND_SOUGOUKEI, PRINT_IRYOUKOUJO,
  PRINT_SEIKYUUTYPE, PRINT_KYOTAKUSIEN, PRINT_PRICE, PRINT_PAID_DATE, PRINT_STAMP_SPACE, PRINT_SHADE, PRINT_PAGE, COMMENT, PRINT_COMMENT_COPY);
insert into T_CONF_MAIN values ('20100401000000000', '旧設定', '', 1, '0', '1', '元1', '元2', '元3', '元4', '元5', '1', 10, 20, '2010/04/01');
insert into T_CONF_ENV values ('20100401000000000', 1, '05', 'すみれ', 1);
insert into T_CONF_SEIKYUU values ('20100401000000000', '請求書', '請求書(控)', '1', '発行日', 'ご請求額', '1', '1', '1', '1', '0', '1', '1', '1', 'いつもありがとうございます', '1');
insert into T_CONF_RYOUSYUU values ('20100401000000000', '領収書', '領収書(控)', '1', '発行日', '領収額', '1', '1', '1', '1', '1', '1', '1', '1', '1', '領収コメント', '0');");
            // Taken before the backup so the .bak file can be compared byte for byte with the
            // pre-upgrade database.
            byte[] old = File.ReadAllBytes(TestApp.ConfigDb);

            Assert.True(DataAccess.SelectVersionTable2420() < 0);
            DataAccess.BackupDatabase();
            Assert.Equal(old, File.ReadAllBytes(Directory.GetFiles(Path.Combine(TestApp.Dir, "DB"), "configdb_*.bak").Single()));
            DataAccess.VersionUpVersion2320();

            Assert.True(DataAccess.SelectVersionTable2420() >= 0);
            foreach (string table in Tables)
            {
                // After the upgrade every table, including the newly created ones, has the
                // reference file's column names in the same order.
                Assert.Equal(Columns(shipped, table), Columns(TestApp.ConfigDb, table));
            }
            ConfigData config = DataAccess.GetConfig("20100401000000000");
            // Old values survive; SEIKYUUSAKI_X, stored as INTEGER, reads back as the decimal 10m.
            Assert.Equal(new object[] { "旧設定", "元5", 10m, "2010/04/01", "領収コメント", "0" },
                new object[] { config.NAME, config.SEIKYUUMOTO5, config.SEIKYUUSAKI_X, config.UPDATE_DATETIME, config.RYOUSYUU_COMMENT, config.SEIKYUU_PRINT_PRICE });
            Assert.Equal(1, config.ENV_LIST.Single().HYOJIJUN);
            // Added columns get defaults. The invoice copy comment takes the old invoice comment,
            // whose copy flag was 1, while the receipt copy comment, whose flag was 0, is empty.
            Assert.Equal(new[] { "いつもありがとうございます", "", "1", "10.5", "ご利用ありがとうございました。", "10", "1" },
                new[] { config.SEIKYUU_COMMENT_CP, config.RYOUSYUU_COMMENT_CP, config.SEIKYUU_PATTERN, config.SEIKYUUNENGETSU_X,
                        config.SEIKYUU_SEIKYUU_COMMENT, config.HIKIOTOSHI_DAY, config.KINYU_YOKIN_SYUMOKU });
            Assert.Equal(16, config.FONT_SIZE_LIST.Count);
            // Default titles are created for system 05, the only system in the old data: one per
            // service type, titled with the type name, period 1 and unit price 0.
            Assert.Equal(new[] { "11 訪問介護 1 0", "61 介護予防訪問介護 1 0", "A1 訪問型サービス 1 0" },
                config.SERVICE_TITLE_LIST.Select(t => string.Join(" ", t.SERVICE_TYPE_CD, t.TITLE, t.KIKAN, t.TANI_TANKA)));
        }

        [Fact]
        public void SaveFolderIsRememberedPerField()
        {
            TestApp.ResetConfigDb();
            DataAccess.SetSaveFolder("SAVE_FOLDER_PATH", "/home/user/全銀");
            Assert.Equal("/home/user/全銀", DataAccess.GetSaveFolder("SAVE_FOLDER_PATH"));
            // A field that was never saved reads back as an empty string, not null.
            Assert.Equal("", DataAccess.GetSaveFolder("RESULT_FOLDER_PATH"));

            // 共通項目の行がなければバージョンとともに作る
            Sql(TestApp.ConfigDb, "delete from t_conf_common");
            // Saving after T_CONF_COMMON is emptied recreates the row, and the version check
            // reports 0 again.
            DataAccess.SetSaveFolder("RESULT_FOLDER_PATH", "/home/user/結果");
            Assert.Equal("/home/user/結果", DataAccess.GetSaveFolder("RESULT_FOLDER_PATH"));
            Assert.Equal(0, DataAccess.SelectVersionTable2420());
        }
    }
}
