/*
 * Checks GarleLix helpers that need no database. It covers lookups of system name, datasources and
 * service types by system id, era date formatting, month-end days, datasource lookup in an
 * environment, and connection string building.
 */
using System;
using GarleLix;
using Xunit;

namespace Ladybird.Tests
{
    public class GarleLixTests
    {
        [Fact]
        public void SystemAndDatasourceNamesBySystemId()
        {
            Assert.Equal("たんぽぽ", FlowersNEXT.GetSysName("01"));
            Assert.Equal(new[] { "NANOHANADB", "SHRTLIVEDB", "DAYSERVICEDB" }, FlowersNEXT.GetKobetsuDatasourceName("12"));
            Assert.Equal(new[] { "11", "61", "A1", "A2", "A3", "A4" }, FlowersNEXT.GetServiceTypeList("05"));
            // An unknown id gives an empty name, three empty datasource names and a null service
            // list, so callers must check the list for null.
            Assert.Equal("", FlowersNEXT.GetSysName("99"));
            Assert.Equal(new[] { "", "", "" }, FlowersNEXT.GetKobetsuDatasourceName("99"));
            Assert.Null(FlowersNEXT.GetServiceTypeList("99"));
        }

        [Fact]
        public void JapaneseEraDates()
        {
            Assert.Equal("平成31年04月30日", Utility.ConvertJpDateTime("20190430", "ggyy年MM月dd日"));
            // These are the day before and the day of the era change; the first year of an era
            // prints as 01.
            Assert.Equal("令和01年05月01日", Utility.ConvertJpDateTime(new DateTime(2019, 5, 1), "ggyy年MM月dd日"));
            // This format pads month and day with a space to two characters and adds a leading
            // space.
            Assert.Equal(" 令和05年 3月 5日", Utility.ConvertJpDateTime2("20230305"));
            Assert.Equal(" 令和05年12月25日", Utility.ConvertJpDateTime2(new DateTime(2023, 12, 25)));
            Assert.Equal("令和05年 3月", Utility.ConvertJpDateTime3(new DateTime(2023, 3, 5)));
            // Input that is not an eight-digit date gives an empty string instead of an exception.
            Assert.Equal("", Utility.ConvertJpDateTime("202303", "ggyy"));
            Assert.Equal("", Utility.ConvertJpDateTime2("2023030"));
        }

        [Fact]
        public void MonthEnd()
        {
            // February of a leap year has 29 days.
            Assert.Equal(29, Utility.GetGetumatsu(2024, 2));
            Assert.Equal(28, Utility.GetGetumatsu(2023, 2));
            Assert.Equal(31, Utility.GetGetumatsu(2023, 12));
        }

        [Fact]
        public void EnvironmentDatasourceLookupByName()
        {
            EnvMst env = new EnvMst();
            env.DBINFO_LIST = new System.Collections.Generic.List<EnvMst.DBInfo> {
                new EnvMst.DBInfo { DATASOURCE_NAME = "TANPOPODB", DATABASE_NAME = "TANPOPODB_1" } };
            // AddDBInfo appends to the existing list, and an unknown datasource name returns null.
            env.AddDBInfo(new EnvMst.DBInfo { DATASOURCE_NAME = "SHRTNURSEDB", DATABASE_NAME = "SHRTNURSEDB_1" });
            Assert.Equal("TANPOPODB_1", env.GetDBInfo("TANPOPODB").DATABASE_NAME);
            Assert.Equal("SHRTNURSEDB_1", env.GetDBInfo("SHRTNURSEDB").DATABASE_NAME);
            Assert.Null(env.GetDBInfo("COSMOSDB"));
        }

        [Fact]
        public void ConnectionStringKeepsPasswordWithSemicolonAndQuote()
        {
            using (System.Data.SqlClient.SqlConnection conn = GarleLix.Data.ConnectionFactory.CreateConnection(
                new GarleLix.Data.ConnectionInfo("127.0.0.1,14330", "PATIENTDB", "sa", "pa;ss'w\"d")))
            {
                // Parsing the string back shows the semicolon and quotes were escaped, not treated
                // as separators.
                System.Data.SqlClient.SqlConnectionStringBuilder b = new System.Data.SqlClient.SqlConnectionStringBuilder(conn.ConnectionString);
                Assert.Equal(new[] { "127.0.0.1,14330", "PATIENTDB", "sa", "pa;ss'w\"d" }, new[] { b.DataSource, b.InitialCatalog, b.UserID, b.Password });
            }
        }
    }
}
