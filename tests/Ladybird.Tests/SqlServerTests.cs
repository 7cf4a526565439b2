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
        private static EnvMst Env1 => EnvManager.getWorkableEnv("01", "ENV1");
        private static EnvMst Env2 => EnvManager.getWorkableEnv("12", "ENV2");

        public SqlServerTests()
        {
            SqlServerFixture.Reset();
        }

        // 行を "列1:列2:..." にして並べ替える
        private static string[] Rows(DataTable dt, params string[] cols)
        {
            return dt.Rows.Cast<DataRow>().Select(r => string.Join(":", cols.Select(c => r[c].ToString()))).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void EnvManagerLoadsWorkableEnvironments()
        {
            Assert.Equal(new[] { "01ENV1", "12ENV2" }, EnvManager.WorkableEnvList.Select(e => e.SYSTEM_ID + e.ENV_NAME));
            Assert.Null(EnvManager.getWorkableEnv("05", "OFF"));
            Assert.Equal("NANOHANADB2", Env2.GetDBInfo("NANOHANADB").DATABASE_NAME);
            Assert.Null(Env2.GetDBInfo("LATEDB"));
            Assert.Equal(SqlServerFixture.Server, EnvManager.ConnInfoControlDB.Server);
        }

        [Fact]
        public void SearchSeikyuuDataOneAndTwoEnvironments()
        {
            const string risei = "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei) values ";
            SqlServerFixture.Exec("RISEIDB1", risei + "('S1', '20240131', '1', '00', '20240101', '20240131', '16', '01', 1000), "
                + "('S1', '20240131', '2', '00', '20240105', '20240120', '22', '01', 500), ('S1', '20240131', '1', '01', '20240101', '20240131', '16', '01', 9), "
                + "('S1', '20231231', '3', '00', '20231201', '20231231', '16', '01', 7);"
                + "insert into ryousyuu (csid, seiyymm, seipage, service_type, sougoukei, iryoukoujo) values ('S1', '202401', '00', '16', 800, 100)");
            SqlServerFixture.Exec("RISEIDB2", risei + "('S1', '20240125', '7', '00', '20240110', '20240125', '15', '12', 300)");
            SqlServerFixture.Exec("PATIENTDB", "insert into patient (csid, yomi, name) values ('S1', 'ヤマダ', '山田');"
                + "insert into patmanage values ('S1', '01', 'NW01', '0001'), ('S1', '01', 'NW09', '9999'), ('S1', '12', 'NW02', '0120')");
            string[] cols = { "seino", "sdate", "edate", "sougoukei", "sougoukei_r", "iryoukoujo", "syspatid_min", "syspatid_max", "name" };

            Assert.Equal(new[] { "1:20240101:20240131:1000:800:100:0001:0001:山田", "2:20240105:20240120:500:0:0:0001:0001:山田" },
                Rows(DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { Env1 }, false), cols));
            Assert.Equal(new[] { ":20240101:20240131:1500:800:100:0001:0001:山田" },
                Rows(DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { Env1 }, true), cols));
            Assert.Equal(new[] { ":20240101:20240131:1800:800:100:0001:0120:山田" },
                Rows(DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { Env1, Env2 }, true), cols));
            Assert.Equal(new[] { "1:20240101:20240131:1000:800:100:0001:0001:山田", "2:20240105:20240120:500:0:0:0001:0001:山田",
                "7:20240110:20240125:300:0:0:0120:0120:山田" },
                Rows(DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { Env1, Env2 }, false), cols));
        }

        [Fact]
        public void RejectedStatementReachesCaller()
        {
            EnvMst broken = new EnvMst { SYSTEM_ID = "01", ENV_NAME = "BROKEN" };
            broken.AddDBInfo(new EnvMst.DBInfo { DATASOURCE_NAME = "RISEIDB", DATABASE_NAME = "NODB" });
            broken.AddDBInfo(Env1.GetDBInfo("PATIENTDB"));
            broken.AddDBInfo(Env1.GetDBInfo("TANPOPODB"));
            SqlException e = Assert.Throws<SqlException>(() => DataAccess.SearchSeikyuuData("202401", new List<EnvMst> { broken }, false));
            Assert.Contains("NODB", e.Message);
        }
    }
}
