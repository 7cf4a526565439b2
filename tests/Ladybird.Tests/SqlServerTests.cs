using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GarleLix;
using Ladybird.Main;
using Xunit;

namespace Ladybird.Tests
{
    /// <summary>SQL Server 読み出し (EnvManager と Main.DataAccess) を代用品の上で確かめる。</summary>
    [Collection("SqlServer")]
    public class SqlServerTests
    {
        /// <summary>
        /// Looked up again on each access by system id and name, from the environments EnvManager
        /// built out of env_mst.
        /// </summary>
        private static EnvMst Env1 => EnvManager.getWorkableEnv("01", "ENV1");
        private static EnvMst Env2 => EnvManager.getWorkableEnv("12", "ENV2");

        public SqlServerTests()
        {
            // Removes every row except the environment and kanri masters, so data from other tests
            // in the collection cannot leak in.
            SqlServerFixture.Reset();
        }

        // 行を "列1:列2:..." にして並べ替える
        private static string[] Rows(DataTable dt, params string[] cols)
        {
            // Sorting makes the check independent of query row order. Database nulls come out as
            // empty strings through DBNull.ToString, as in "Z2:900:::::::::".
            return dt.Rows.Cast<DataRow>().Select(r => string.Join(":", cols.Select(c => r[c].ToString()))).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void EnvManagerLoadsWorkableEnvironments()
        {
            // Only environments with env_used '1' are listed; OFF (env_used '0') is left out.
            Assert.Equal(new[] { "01ENV1", "12ENV2" }, EnvManager.WorkableEnvList.Select(e => e.SYSTEM_ID + e.ENV_NAME));
            Assert.Null(EnvManager.getWorkableEnv("05", "OFF"));
            Assert.Equal("NANOHANADB2", Env2.GetDBInfo("NANOHANADB").DATABASE_NAME);
            // The test expects a source placed after an empty slot in env_mst not to be loaded.
            Assert.Null(Env2.GetDBInfo("LATEDB"));
            Assert.Equal(SqlServerFixture.Server, EnvManager.ConnInfoControlDB.Server);
        }

        [Fact]
        public void SearchSeikyuuDataOneAndTwoEnvironments()
        {
            const string risei = "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei) values ";
            // Only page '00' of January 2024 counts: the page '01' row (9) and the December row
            // (7) never add to the totals.
            SqlServerFixture.Exec("RISEIDB1", risei + "('S1', '20240131', '1', '00', '20240101', '20240131', '16', '01', 1000), "
                + "('S1', '20240131', '2', '00', '20240105', '20240120', '22', '01', 500), ('S1', '20240131', '1', '01', '20240101', '20240131', '16', '01', 9), "
                + "('S1', '20231231', '3', '00', '20231201', '20231231', '16', '01', 7);"
                + "insert into ryousyuu (csid, seiyymm, seipage, service_type, sougoukei, iryoukoujo) values ('S1', '202401', '00', '16', 800, 100)");
            // The ENV2 row carries patient number 0120 through the NW02 patmanage row.
            SqlServerFixture.Exec("RISEIDB2", risei + "('S1', '20240125', '7', '00', '20240110', '20240125', '15', '12', 300)");
            SqlServerFixture.Exec("PATIENTDB", "insert into patient (csid, yomi, name) values ('S1', 'ヤマダ', '山田');"
                + "insert into patmanage values ('S1', '01', 'NW01', '0001'), ('S1', '01', 'NW09', '9999'), ('S1', '12', 'NW02', '0120')");
            string[] cols = { "seino", "sdate", "edate", "sougoukei", "sougoukei_r", "iryoukoujo", "syspatid_min", "syspatid_max", "name" };

            // false gives one row per invoice number. The ryousyuu amounts 800 and 100 attach only
            // to the service 16 invoice; the NW09 row never shows, since both numbers stay 0001.
            Assert.Equal(new[] { "1:20240101:20240131:1000:800:100:0001:0001:山田", "2:20240105:20240120:500:0:0:0001:0001:山田" },
                Rows(DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { Env1 }, false), cols));
            // true sums per user: 1000 + 500 = 1500, with a blank invoice number and the widest
            // period, 0101–0131.
            Assert.Equal(new[] { ":20240101:20240131:1500:800:100:0001:0001:山田" },
                Rows(DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { Env1 }, true), cols));
            // With ENV2 added, 1500 + 300 = 1800, and the patient number spans 0001 to 0120.
            Assert.Equal(new[] { ":20240101:20240131:1800:800:100:0001:0120:山田" },
                Rows(DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { Env1, Env2 }, true), cols));
            Assert.Equal(new[] { "1:20240101:20240131:1000:800:100:0001:0001:山田", "2:20240105:20240120:500:0:0:0001:0001:山田",
                "7:20240110:20240125:300:0:0:0120:0120:山田" },
                Rows(DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { Env1, Env2 }, false), cols));
        }

        [Fact]
        public void SearchRyousyuuDataTakesLastPage()
        {
            SqlServerFixture.Exec("RISEIDB1", "insert into ryousyuu (csid, seiyymm, seino, seipage, service_type, systemid, sdate, edate, sougoukei, iryoukoujo) values "
                + "('R1', '202402', '5', '00', '16', '01', '20240201', '20240229', 100, 10), ('R1', '202402', '5', '01', '16', '01', '20240201', '20240229', 700, 70)");
            SqlServerFixture.Exec("PATIENTDB", "insert into patient (csid, name) values ('R1', '佐藤');insert into patmanage values ('R1', '01', 'NW01', '0002')");
            // Two pages of one receipt give the last page's 700 and 70, not the sum of 800 and 80.
            Assert.Equal(new[] { "5:700:700:70:0002:佐藤" }, Rows(DataAccess.SearchRyousyuuData("202402", new List<EnvMst> { Env1 }, false),
                "seino", "sougoukei", "sougoukei_r", "iryoukoujo", "syspatid_max", "name"));
        }

        [Fact]
        public void GetSeikyuuDataReturnsPatientDetailAndItems()
        {
            const string master = "'20000101', '99991231'";
            // Of the three family members only 長女 has fseikyu '1', and she is the one returned as
            // the billing addressee.
            SqlServerFixture.Exec("PATIENTDB", "insert into patient (csid, yomi, name, fname1, fseikyu1, fname2, fpost2, fseikyu2, fname3, fseikyu3) values "
                + "('G1', 'スズキ', '鈴木', '長男', '0', '長女', '100-0001', '1', '次女', '2');"
                + "insert into patkinyuu values ('G1', 'S001', '1', '1234567', 'ｽｽﾞｷ');"
                + "insert into kyotakusien_rireki values ('G1', '1', '20240101', '20241231', '0', 'ケアプラン花')");
            // The second page fills only item 01; items that are null are not returned as detail
            // items.
            SqlServerFixture.Exec("RISEIDB2", "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei, sriyoudate, eriyoudate, "
                + "koumei01, tanka01, suuryo01, tani01, kingaku01, yobi01, koumei03, kingaku03) values "
                + "('G1', '20240331', '1', '00', '20240301', '20240331', '15', '12', 1500, '20240301', '20240331', '通所', '100', '12', '回', '1200', '991', '食費', '300'), "
                + "('G1', '20240331', '1', '01', '20240301', '20240331', '15', '12', 0, '20240301', '20240331', '2頁', '', '', '', '', '', null, null);"
                + "insert into riseisetup values ('15', '00200', '発行元1'), ('15', '00201', '発行元2')");
            // Maps system 12 service 15 on NANOHANADB2 to resource J15, whose region is '03' in
            // every span.
            SqlServerFixture.Exec("FLOWERS_CONTROLDB", "insert into sikibetu_mst values ('12', '" + SqlServerFixture.Server + "', 'NANOHANADB2', '15', 'J15')");
            SqlServerFixture.Exec("SOCRESRCDB2", "insert into resource_mst values ('J15');insert into chiikikubun_rireki values ('J15', " + master + ", '03')");
            SqlServerFixture.Exec("HOKENMASTERDB", "insert into codefile_mst values ('C001', '15', " + master + ", '通所介護');"
                + "insert into chiikikubun_mst values ('03', " + master + ", '3級地');insert into chiikikubun_price_mst values ('03', '15', " + master + ", '1090')");

            DataSet ds = DataAccess.GetSeikyuuData("202403", "G1", "", new List<EnvMst> { Env2 });
            Assert.Equal(new[] { "鈴木:1234567:長女:100-0001" }, Rows(ds.Tables["patient"], "name", "kouzano", "fname", "fpost"));
            // Price 1090 becomes "10.90" per unit, and code 00200 in riseisetup fills
            // seikyuumoto1.
            Assert.Equal(new[] { "0:ENV2:1500:通所介護:3級地:10.90:ケアプラン花:発行元1::" },
                Rows(ds.Tables["detail"], "env_no", "env_name", "sougoukei", "code_name", "chiikikubun_name", "price", "jigyoname", "seikyuumoto1", "seikyuumoto3", "riyou"));
            // sort_no is page plus item slot: page 00 slot 01 gives 0001, slot 03 gives 0003, and
            // page 01 slot 01 gives 0101.
            Assert.Equal(new[] { "通所:1200:991:0001", "食費:300::0003", "2頁:::0101" },
                ds.Tables["detail_item"].Rows.Cast<DataRow>().Select(r => r["koumei"] + ":" + r["kingaku"] + ":" + r["yobi"] + ":" + r["sort_no"]));
        }

        [Fact]
        public void SearchZenginDataReturnsBankFields()
        {
            SqlServerFixture.Exec("RISEIDB1", "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei) values "
                + "('Z1', '20240430', '1', '00', '20240401', '20240430', '16', '01', 2000), ('Z2', '20240430', '1', '00', '20240401', '20240430', '16', '01', 900)");
            // The chain patkinyuu S001 → branch 001 with bank code 0009 → bank ｻｸﾗ supplies the
            // bank fields for Z1.
            SqlServerFixture.Exec("PATIENTDB", "insert into patkinyuu values ('Z1', 'S001', '1', '1234567', 'ﾀﾅｶ');"
                + "insert into kinyuu_siten_mst values ('S001', 'ﾎﾝﾃﾝ', '001', '0009');insert into kinyuu_mst values ('K9', 'ｻｸﾗ', '0009')");
            string[] cols = { "csid", "sougoukei", "patkinyuucsid", "kinyuuscode", "syubetu", "kouzano", "zengin_pat_yomi", "sitencode", "sitenyomi", "kinyuucode", "kinyuuyomi" };
            // Z2 has no bank rows but is still returned, with every bank column empty.
            Assert.Equal(new[] { "Z1:2000:Z1:S001:1:1234567:ﾀﾅｶ:001:ﾎﾝﾃﾝ:0009:ｻｸﾗ", "Z2:900:::::::::" },
                Rows(DataAccess.SearchZenginData("202404", new List<EnvMst> { Env1 }, true), cols));
            cols[2] = "csid2";
            // The overload for one user returns a DataSet whose risei table names the account
            // holder column csid2, and it holds only Z1.
            Assert.Equal(new[] { "Z1:2000:Z1:S001:1:1234567:ﾀﾅｶ:001:ﾎﾝﾃﾝ:0009:ｻｸﾗ" },
                Rows(DataAccess.SearchZenginData("202404", "Z1", new List<EnvMst> { Env1 }, true).Tables["risei"], cols));
        }

        [Fact]
        public void SearchChiikiKubunNamesSystemWithMissingRegion()
        {
            // たんぽぽ (01) のサービス 16, 66, 22, 25, 52
            SqlServerFixture.Exec("FLOWERS_CONTROLDB", "insert into sikibetu_mst values "
                + string.Join(", ", new[] { "16", "66", "22", "25", "52" }.Select(s => "('01', '" + SqlServerFixture.Server + "', 'TANPOPODB1', '" + s + "', 'J" + s + "')")));
            // In May J52 has a blank region code while the others have '03'; in June every service
            // has a code; July has no history rows at all.
            SqlServerFixture.Exec("SOCRESRCDB1", "insert into chiikikubun_rireki values ('J16', '20240501', '20240630', '03'), ('J66', '20240501', '20240630', '03'), "
                + "('J22', '20240501', '20240630', '03'), ('J25', '20240501', '20240630', '03'), ('J52', '20240501', '20240531', ''), ('J52', '20240601', '20240630', '05')");
            // The blank code in May yields "01", ENV1's system id. June, with no gaps, yields "",
            // and July yields "0001".
            Assert.Equal("01", DataAccess.SearchChiikiKubun("202405", new List<EnvMst> { Env1 }));
            Assert.Equal("", DataAccess.SearchChiikiKubun("202406", new List<EnvMst> { Env1 }));
            Assert.Equal("0001", DataAccess.SearchChiikiKubun("202407", new List<EnvMst> { Env1 }));
        }

        [Fact]
        public void RejectedStatementReachesCaller()
        {
            EnvMst broken = new EnvMst { SYSTEM_ID = "01", ENV_NAME = "BROKEN" };
            // RISEIDB points at a database that does not exist, while the other sources are
            // borrowed from ENV1.
            broken.AddDBInfo(new EnvMst.DBInfo { DATASOURCE_NAME = "RISEIDB", DATABASE_NAME = "NODB" });
            broken.AddDBInfo(Env1.GetDBInfo("PATIENTDB"));
            broken.AddDBInfo(Env1.GetDBInfo("TANPOPODB"));
            // The SqlException is not swallowed; it reaches the caller and names the missing
            // database.
            SqlException e = Assert.Throws<SqlException>(() => DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { broken }, false));
            Assert.Contains("NODB", e.Message);
        }
    }
}
