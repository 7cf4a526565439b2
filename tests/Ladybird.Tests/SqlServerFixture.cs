using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Ladybird.Tests
{
    /// <summary>
    /// SQL Server の代用品 (stubs/SqlServer) を 127.0.0.1,14330 で一度だけ起動する共有フィクスチャ。
    /// 使い方: テストクラスに [Collection("SqlServer")] を付け、SqlServerFixture.Exec(データベース名, SQL) で
    /// データを入れる (SQL は ; 区切りで複数可。プログラムと同じく TDS を通る)。
    /// 用意するもの (App.config の ControlDB_* がここを指す):
    /// - 下の Databases すべてに schema.sql の表 (空)。kanri_mst は TANPOPODB1 に 'NW01'、NANOHANADB2 に 'NW02' (code '1')。
    /// - FLOWERS_CONTROLDB.env_mst: ENV1 (systemid 01 たんぽぽ: RISEIDB1, SOCRESRCDB1, TANPOPODB1),
    ///   ENV2 (systemid 12 なのはな: RISEIDB2, SOCRESRCDB2, NANOHANADB2; 空きスロットの後に LATEDB),
    ///   どちらも PATIENTDB, HOKENMASTERDB, KAIHOKENDB を共有。OFF (systemid 05, env_used '0') は使えない環境。
    /// EnvManager は最初に触れた時に一度だけ env_mst を読むので、EnvManager に (間接的にでも) 触れるテストは
    /// すべてこのコレクションに入れること。Reset() は env_mst と kanri_mst 以外の全行を消す (各テストの最初に呼ぶ)。
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public const string Server = "127.0.0.1,14330";
        public static readonly string[] Databases = { "FLOWERS_CONTROLDB", "PATIENTDB", "HOKENMASTERDB", "KAIHOKENDB",
            "RISEIDB1", "SOCRESRCDB1", "TANPOPODB1", "RISEIDB2", "SOCRESRCDB2", "NANOHANADB2" };
        private static readonly string[] Kept = { "env_mst", "kanri_mst" };

        private readonly string folder_ = Path.Combine(Path.GetTempPath(), "ladybird-sql-" + Guid.NewGuid().ToString("N"));
        private readonly SqlServer.Server server_;
        private static string schema_;

        public SqlServerFixture()
        {
            LoadSettings();
            server_ = new SqlServer.Server(14330, folder_);
            schema_ = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            foreach (string db in Databases)
            {
                Exec(db, schema_);
            }
            Exec("TANPOPODB1", "insert into kanri_mst values ('NW01', '1')");
            Exec("NANOHANADB2", "insert into kanri_mst values ('NW02', '1')");
            Exec("FLOWERS_CONTROLDB", EnvRow(1, "1", "01", "ENV1", "RISEIDB=RISEIDB1", "PATIENTDB", "HOKENMASTERDB", "KAIHOKENDB", "SOCRESRCDB=SOCRESRCDB1", "TANPOPODB=TANPOPODB1")
                + EnvRow(2, "1", "12", "ENV2", "RISEIDB=RISEIDB2", "PATIENTDB", "HOKENMASTERDB", "KAIHOKENDB", "SOCRESRCDB=SOCRESRCDB2", "NANOHANADB=NANOHANADB2", "", "LATEDB")
                + EnvRow(3, "0", "05", "OFF", "RISEIDB=RISEIDB1"));
        }

        // Mono の設定プロバイダは入口のアセンブリの .config を読むが、テストの AppDomain には入口がない。
        // そこで App.config の applicationSettings の各節を、同じ名前の Settings.Default に写す。
        private static void LoadSettings()
        {
            var group = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).GetSectionGroup("applicationSettings");
            foreach (ClientSettingsSection section in group.Sections)
            {
                string name = section.SectionInformation.Name;
                Type type = Type.GetType(name + ", " + name.Split('.')[0], true);
                var settings = (ApplicationSettingsBase)type.GetProperty("Default").GetValue(null);
                foreach (SettingElement e in section.Settings)
                {
                    settings[e.Name] = Convert.ChangeType(e.Value.ValueXml.InnerText, settings.Properties[e.Name].PropertyType);
                }
            }
        }

        // env_mst の 1 行。スロットは "データソース名=データベース名" ("=" なしなら同名、"" なら空きスロット)
        private static string EnvRow(int renban, string used, string systemid, string envname, params string[] slots)
        {
            string cols = "renban, env_used, systemid, envname", vals = renban + ", '" + used + "', '" + systemid + "', '" + envname + "'";
            for (int i = 0; i < slots.Length; i++)
            {
                if (slots[i] == "") continue;
                string[] s = slots[i].Split('=');
                cols += string.Format(", datasource_name_{0}, database_name_{0}, sql_servername_{0}", i + 1);
                vals += ", '" + s[0] + "', '" + s.Last() + "', '" + Server + "'";
            }
            return "insert into env_mst (" + cols + ") values (" + vals + ");";
        }

        /// <summary>database につないで sql を実行する。</summary>
        public static void Exec(string database, string sql)
        {
            using (var conn = new SqlConnection("Data Source=" + Server + ";Initial Catalog=" + database + ";User ID=sa;Password=test;"))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>env_mst と kanri_mst 以外の全データベースの全行を消す。</summary>
        public static void Reset()
        {
            string[] tables = schema_.Split('\n').Where(l => l.StartsWith("create table ")).Select(l => l.Split(' ')[2]).Except(Kept).ToArray();
            foreach (string db in Databases)
            {
                Exec(db, string.Concat(tables.Select(t => "delete from " + t + ";")));
            }
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            server_.Stop();
            Directory.Delete(folder_, true);
        }
    }

    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
