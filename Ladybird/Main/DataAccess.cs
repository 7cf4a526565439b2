/*
 * Builds and runs SQL Server queries that collect per-client rows from the risei and ryousyuu
 * tables of one or more environments and join them to patient, master and bank tables. Each public
 * method takes the shared patient and master database names from the first EnvMst entry and the
 * per-environment database names from each entry. It writes them into the SQL text as three-part
 * names and joins the environment branches with "union all". The finished text goes to Execute
 * inside a delegate; Execute opens a connection to EnvManager.ConnInfoControlDB, runs it and
 * closes it. The Search methods return one summary table grouped by csid and seino, while the Get
 * methods fill a DataSet's patient, detail and detail_item tables with separate queries in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using GarleLix;
using GarleLix.Data;
using System.Windows.Forms;

namespace Ladybird.Main
{
    /// <summary>
    /// Holds only static query methods and one constant, so calls share no state. Every query runs
    /// on the control database connection and reaches the other databases through the names read
    /// from EnvMst, so all of those databases must be reachable from that one server login.
    /// </summary>
    public class DataAccess
    {
        /// <summary>
        /// Threshold for batching the detail_item queries in GetSeikyuuData and GetRyousyuuData.
        /// With this many environments or fewer, the selects of every environment go into one
        /// statement run once. With more, each environment gets its own statement and round trip.
        /// For example, 3 environments give one query of 90 selects, and 6 environments give six
        /// queries of 30 selects each.
        /// </summary>
        private const int UNION_COUNT = 5;

        // 変換された処理データの検索
        public static DataTable SearchSeikyuuData(string yyyyMM, List<EnvMst> envList, Boolean isSumup)
        {
            // Returns one row per client and number for the month prefix in yyyyMM. It nests three
            // levels: raw risei rows per environment, a per-environment aggregate, and an
            // aggregate across environments. The result is then left-joined to the patient table
            // for yomi and name. isSumup chooses whether seino is kept or blanked and which keys
            // each level groups by.
            DataTable dt = new DataTable();

            // The patient database is read from the first environment only and used for every
            // environment's patmanage and patient joins, so envList must hold at least one entry;
            // an empty list throws at envList[0].
            string patientdb = envList[0].GetDBInfo("PATIENTDB").DATABASE_NAME;
            string riseidb = "";
            string kobetsudb = "";

            StringBuilder sbSQL = new StringBuilder();

            // 医療費者情報
            sbSQL.Append(" select * from ( ");

            // The outer level re-aggregates the per-environment rows, taking the minimum of the
            // minimums and the maximum of the maximums. For example, service ids 11 and 15 from
            // one environment and 13 and 21 from another end up as service_id_min 11 and
            // service_id_max 21.
            sbSQL.Append("     select ");
            sbSQL.Append("     csid, ");
            sbSQL.Append("     seino, ");
            sbSQL.Append("     min(sdate) as sdate, ");
            sbSQL.Append("     max(edate) as edate, ");
            sbSQL.Append("     sum(sougoukei) as sougoukei, ");
            sbSQL.Append("     min(service_id_min) as service_id_min, ");
            sbSQL.Append("     max(service_id_max) as service_id_max, ");
            sbSQL.Append("     min(syspatid_min) as syspatid_min, ");
            sbSQL.Append("     max(syspatid_max) as syspatid_max, ");
            sbSQL.Append("     sum(sougoukei_r) as sougoukei_r, ");
            sbSQL.Append("     sum(iryoukoujo) as iryoukoujo ");
            sbSQL.Append("     from ( ");

            // Each environment adds one branch built from its own risei database. Branches are
            // joined by "union all", so one environment contributes one branch to the derived
            // table that the outer level groups.
            for (int i = 0; i < envList.Count; i++)
            {
                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;
                // Only the first kobetsu data source name is used here, and it feeds the kanri_mst
                // subquery that picks the networkid for the patmanage join. GetDBInfo must return
                // an entry for that name, because DATABASE_NAME is read with no check.
                kobetsudb = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]).DATABASE_NAME;

                // The first branch has no prefix, and every later branch starts with "union all",
                // which keeps the text valid SQL for any count of environments from one up.
                if (i > 0)
                {
                    sbSQL.Append("         union all ");
                }

                // The per-environment level collapses the joined raw rows into one row per
                // grouping key. It turns service_id and syspatid into min/max pairs, because a
                // group can span several services or patient ids.
                sbSQL.Append("         select ");
                sbSQL.Append("         csid, ");
                sbSQL.Append("         seino, ");
                sbSQL.Append("         min(sdate) as sdate, ");
                sbSQL.Append("         max(edate) as edate, ");
                sbSQL.Append("         sum(sougoukei) as sougoukei, ");
                sbSQL.Append("         min(service_id) as service_id_min, ");
                sbSQL.Append("         max(service_id) as service_id_max, ");
                sbSQL.Append("         min(syspatid) as syspatid_min, ");
                sbSQL.Append("         max(syspatid) as syspatid_max, ");
                sbSQL.Append("         sum(sougoukei_r) as sougoukei_r, ");
                sbSQL.Append("         sum(iryoukoujo) as iryoukoujo ");
                sbSQL.Append("         from (");

                // システムから変換された登録情報
                sbSQL.Append("             select ");
                sbSQL.Append("             risei.*, ");
                sbSQL.Append("             patmanage.syspatid, ");
                // Receipt amounts come from the joined ryousyuu row and are forced to int with
                // NULL turned into 0. A risei row that has no matching ryousyuu row therefore adds
                // 0 to the sums instead of making them NULL.
                sbSQL.Append("             convert(int, isnull(ryousyuu.sougoukei, 0)) as sougoukei_r, ");
                sbSQL.Append("             convert(int, isnull(ryousyuu.iryoukoujo, 0)) as iryoukoujo ");

                sbSQL.Append("             from (");

                sbSQL.Append("                 select ");
                sbSQL.Append("                 csid, ");
                // With isSumup, seino is replaced by an empty string in the raw rows. Every
                // grouping level above then sees one seino value per client, so all of a client's
                // numbers fold into one row.
                if (isSumup != true)
                { 
                    sbSQL.Append("                 seino, ");
                }
                else
                { 
                    sbSQL.Append("                 '' as seino, ");
                }
                sbSQL.Append("                 sdate, ");
                sbSQL.Append("                 edate, ");
                sbSQL.Append("                 convert(int, isnull(sougoukei, 0)) as sougoukei, ");
                sbSQL.Append("                 service_id, ");
                sbSQL.Append("                 systemid ");
                sbSQL.Append("                 from ");
                sbSQL.Append("                 " + riseidb + ".dbo.risei");
                sbSQL.Append("                 where ");
                // Matching is by prefix: seidate must start with the yyyyMM text, and only page
                // '00' rows are read. A null yyyyMM is sent as "", which turns the pattern into
                // '%' and matches every non-null seidate.
                sbSQL.Append("                 seidate like @yyyyMM + '%' and ");
                sbSQL.Append("                 seipage = '00' ");

                sbSQL.Append("             ) risei ");

                // Links each risei row to the patient id used by its source system. The match
                // needs csid, systemid equal to systemname, and the networkid stored under code
                // '1' in this environment's kanri_mst. Rows with no match keep a NULL syspatid.
                sbSQL.Append("             left join (select csid, systemname, networkid, syspatid from " + patientdb + ".dbo.patmanage) as patmanage ");
                sbSQL.Append("                 on (risei.csid = patmanage.csid and ");
                sbSQL.Append("                     risei.systemid = patmanage.systemname and ");
                sbSQL.Append("                     patmanage.networkid = (select networkid from " + kobetsudb + ".dbo.kanri_mst where code = '1')) ");
                // Receipt rows are matched on the exact month (seiyymm equals the whole parameter,
                // page '00') and on csid plus service id against service_type. The join does not
                // compare seino.
                sbSQL.Append("             left join (select * from " + riseidb + ".dbo.ryousyuu where seiyymm = @yyyyMM and seipage = '00') ryousyuu ");
                sbSQL.Append("                 on (risei.csid = ryousyuu.csid and ");
                sbSQL.Append("                     risei.service_id = ryousyuu.service_type) ");
                
                // At the per-environment level, isSumup groups by csid and the blank seino.
                // Otherwise systemid is also a key, so one environment can yield a separate row
                // per source system for the same client and number.
                if (isSumup == true)
                { 
                    sbSQL.Append("         ) risei group by csid, seino ");
                }
                else
                { 
                    sbSQL.Append("     ) risei group by csid, seino, systemid ");
                }
            }

            // At the outer level, isSumup merges everything per client. Otherwise syspatid_max is
            // also a key, so rows from different environments or systems merge only when their
            // highest patient id agrees. For example, the same csid and seino with syspatid_max
            // values A and B stay as two rows.
            if (isSumup == true)
            { 
                sbSQL.Append("     ) risei group by csid, seino ");
            } 
            else          
            { 
                sbSQL.Append("     ) risei group by csid, seino, syspatid_max ");
            }

            sbSQL.Append(" ) risei ");

            // Name columns are added after aggregation. A csid with no patient row still appears,
            // with NULL yomi and name.
            sbSQL.Append(" left join (select csid, yomi, name from " + patientdb + ".dbo.patient) patient on (risei.csid = patient.csid) ");

            string cmd_text = sbSQL.ToString();
            sbSQL = null;

            // The delegate closes over dt and cmd_text and fills dt in place, so Execute only has
            // to manage the connection. Any database error comes back out of Execute to the
            // caller.
            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                {
                    cmd.CommandText = cmd_text;
                    // Only @yyyyMM is a parameter. The database names and all other literals are
                    // already part of cmd_text.
                    cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");
                   
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }, EnvManager.ConnInfoControlDB);

            return dt;
        }

        // 変換された処理データの検索
        public static DataSet GetSeikyuuData(string yyyyMM, string csid, string seino, List<EnvMst> envList)
        {
            // Fills three tables for one client: patient (name, address, patkinyuu columns and one
            // family member), detail (one row per risei page-'00' row with master names and
            // prices), and detail_item (the non-empty item slots of every risei page). Each table
            // gets its own query and Execute call, and Fill creates the columns of each empty
            // table from the first result.
            DataSet ds = new DataSet();

            // 医療費者
            ds.Tables.Add("patient");
            ds.Tables.Add("detail");
            ds.Tables.Add("detail_item");

            // The insurance master and patient databases are read from the first environment and
            // shared by every environment's branches.
            string hokenmasterdb = envList[0].GetDBInfo("HOKENMASTERDB").DATABASE_NAME;
            string patientdb = envList[0].GetDBInfo("PATIENTDB").DATABASE_NAME;
            string socresrcdb = "";
            string riseidb = ""; 
            string kobetsudb = "";
            string kobetsudb2 = ""; 
            string kobetsudb3 = "";

            StringBuilder sbSQL = new StringBuilder();

            // 医療費者情報
            sbSQL.Append(" select ");
            sbSQL.Append(" patient.*, ");
            sbSQL.Append(" patkinyuu.*, ");
            sbSQL.Append(" familiy.* ");

            sbSQL.Append(" from (");
            // The patient subquery yields at most the rows for @csid. If the csid is unknown, the
            // whole patient table stays empty, because every other part is left-joined to it.
            sbSQL.Append("     select csid, yomi, name, post, address from " + patientdb + ".dbo.patient where csid = @csid ");
            sbSQL.Append(" ) patient ");

            sbSQL.Append(" left join " + patientdb + ".dbo.patkinyuu patkinyuu on (patient.csid = patkinyuu.csid) ");

            // 家族1~7
            sbSQL.Append(" left join (");
            // Seven family slots are turned into rows tagged with seq 1 to 7. Only slots whose
            // fseikyu flag is '1' or '2' and whose name is non-empty qualify. "top 1 ... order by
            // seq" keeps the lowest qualifying slot; for example, when slots 2 and 5 qualify, slot
            // 2's name, post and address are returned. If no slot qualifies, the family columns
            // are NULL.
            sbSQL.Append("     select top 1 * from (");
            sbSQL.Append("     select csid, 1 as seq, fname1 as fname, fpost1 as fpost, faddress1 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu1 in ('1', '2') and len(fname1) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 2 as seq, fname2 as fname, fpost2 as fpost, faddress2 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu2 in ('1', '2') and len(fname2) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 3 as seq, fname3 as fname, fpost3 as fpost, faddress3 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu3 in ('1', '2') and len(fname3) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 4 as seq, fname4 as fname, fpost4 as fpost, faddress4 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu4 in ('1', '2') and len(fname4) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 5 as seq, fname5 as fname, fpost5 as fpost, faddress5 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu5 in ('1', '2') and len(fname5) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 6 as seq, fname6 as fname, fpost6 as fpost, faddress6 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu6 in ('1', '2') and len(fname6) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 7 as seq, fname7 as fname, fpost7 as fpost, faddress7 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu7 in ('1', '2') and len(fname7) > 0 ");
            sbSQL.Append("     )familiy order by seq ");
            sbSQL.Append(" )familiy on (patient.csid = familiy.csid) ");

            string cmd_text = sbSQL.ToString();
            sbSQL = null;

            // The patient query runs first, on its own connection; the detail and item queries
            // below open fresh connections through Execute.
            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                {
                    cmd.CommandText = cmd_text;
                    cmd.Parameters.AddWithValue("@csid", csid ?? "");
                    
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    { 
                        da.Fill(ds.Tables["patient"]);
                    }
                }
            }, EnvManager.ConnInfoControlDB);

            // 明細
            StringBuilder sb2 = new StringBuilder();

            // Each environment adds one detail branch. The environment database names are re-read
            // on every pass, so no value carries over from the previous environment.
            for (int i = 0; i < envList.Count; i++)
            {
                socresrcdb = envList[i].GetDBInfo("SOCRESRCDB").DATABASE_NAME;
                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;
                kobetsudb = "";
                kobetsudb2 = "";
                kobetsudb3 = "";

                // Each of the first three kobetsu data source names for the system is resolved
                // separately, and any name with no DB entry leaves its slot as "".
                // GetKobetsuDatasourceName must return at least three names, because indexes 0 to
                // 2 are read.
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]) != null)
                {
                    kobetsudb = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]).DATABASE_NAME;
                }
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[1]) != null)
                {
                    kobetsudb2 = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[1]).DATABASE_NAME;
                }
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[2]) != null)
                {
                    kobetsudb3 = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[2]).DATABASE_NAME;
                }
                   

                if (i > 0)
                {
                    sb2.Append(" union all ");
                }

                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;

                sb2.Append(" select ");
                // env_no is the environment's position in envList, written as a numeric literal,
                // and env_name is its ENV_NAME written as a quoted literal. These let callers tell
                // apart rows from different environments after the union.
                sb2.Append(i.ToString() + " as env_no, ");
                sb2.Append("'" + envList[i].ENV_NAME + "' as env_name, ");
                sb2.Append(" risei.*, ");
                sb2.Append(" chiikikubun_mst.name as chiikikubun_name, ");
                // The four-character bunshi value is reformatted as two digits, a dot and two
                // digits. For example, '1072' becomes '10.72'. A NULL bunshi, where no price row
                // matched, gives a NULL price.
                sb2.Append(" substring(bunshi,1,2) + '.' + substring(bunshi,3,2) as price, ");
                sb2.Append(" kyotakusien_rireki.jigyoname as jigyoname,  ");
                sb2.Append(" riseisetup200.naiyou as seikyuumoto1,  ");
                sb2.Append(" riseisetup201.naiyou as seikyuumoto2,  ");
                sb2.Append(" riseisetup202.naiyou as seikyuumoto3,   ");
                sb2.Append(" riseisetup203.naiyou as seikyuumoto4  ");
                sb2.Append(" from (");

                sb2.Append("     select ");
                sb2.Append("     risei.*, ");
                sb2.Append("     j_sikibetu, ");
                sb2.Append("     code_name, ");
                sb2.Append("     chiikikubun_rireki.chiikikubun as area_kubun");
                sb2.Append("     from (");
                sb2.Append("         select ");
                sb2.Append("         csid, ");
                sb2.Append("         seidate, ");
                sb2.Append("         seino, ");
                // 自立度の設定用に保険期間を持たせる
                sb2.Append("         sdate, ");
                sb2.Append("         edate, ");
                sb2.Append("         service_id, ");
                // kaigoyobou is derived from service_id through two fixed lists: ids in the first
                // list get '0', ids in the second get '1', and anything else gets ''. The value is
                // used only to pick the matching kyotakusien_rireki row further down.
                sb2.Append("         case when service_id in ('11', '12', '13', '14', '15', '16', '17', '21', '22', '23', '27','28', '31', '32', '33', '36', '38', '51', '52', '53', '54', '68', '72', '73', '77', '78', '79') then '0' ");
                sb2.Append("         when service_id in ('24', '25', '26', '34', '35', '37', '39', '61', '62', '63', '64', '65', '66', '67', '69', '74', '75', 'A1', 'A5') then '1' ");
                sb2.Append("         else '' end as kaigoyobou, ");
                sb2.Append("         systemid, ");
                sb2.Append("         sriyoudate, ");
                sb2.Append("         eriyoudate, ");
                sb2.Append("         sougoukei, ");
                sb2.Append("         riyouzen, ");
                sb2.Append("         riyou ");
                sb2.Append("         from " + riseidb + ".dbo.risei ");
                sb2.Append("         where ");
                sb2.Append("         csid = @csid and ");
                sb2.Append("         seidate like @yyyyMM + '%' and ");
                // The seino filter is added only when seino differs from "". A null seino passes
                // that test, so the clause is added while @seino is sent as "", which restricts
                // rows to seino = ''. An empty seino returns every number for the client and
                // month.
                if (seino != "")
                {
                    sb2.Append("         seino = @seino and ");
                }
                sb2.Append("         seipage = '00' ");
                sb2.Append("     ) risei ");
                // sikibetu_mst lives in the control database and is matched on systemid, service
                // id, the upper-cased server name of the control connection, and one of the three
                // kobetsu database names. Its j_sikibetu is the key that the resource and
                // area-history joins below depend on.
                sb2.Append("     left join " + EnvManager.ConnInfoControlDB.Database + ".dbo.sikibetu_mst sikibetu_mst ");
                sb2.Append("     on (risei.systemid = sikibetu_mst.systemid and ");
                sb2.Append("         upper(sikibetu_mst.sql_servername) = '" + EnvManager.ConnInfoControlDB.Server.ToUpper() + "' and ");
                sb2.Append("         sikibetu_mst.kobetu_dbname in ('" + kobetsudb + "', '" + kobetsudb2 + "', '" + kobetsudb3 + "' ) and ");
                sb2.Append("         risei.service_id = sikibetu_mst.service_id) ");
                // The code name is taken from codefile_mst type 'C001' whose validity period
                // contains the row's sdate. The sdate kept in the inner select exists for these
                // date-range matches.
                sb2.Append("     left join " + hokenmasterdb + ".dbo.codefile_mst codefile_mst ");
                sb2.Append("     on (codefile_mst.code_type_no = 'C001' and ");
                sb2.Append("         risei.service_id = codefile_mst.code and ");
                sb2.Append("         risei.sdate >= codefile_mst.tekiyo_stdate and ");
                sb2.Append("         risei.sdate <= codefile_mst.tekiyo_eddate) ");
                sb2.Append("     left join " + socresrcdb + ".dbo.resource_mst resource_mst ");
                sb2.Append("     on (sikibetu_mst.j_sikibetu = resource_mst.code) ");
                // The area code (area_kubun) is taken from the history row, for this j_sikibetu,
                // whose period contains sdate. A missing sikibetu_mst match leaves j_sikibetu
                // NULL, so area_kubun, chiikikubun_name and price are all NULL.
                sb2.Append("     left join " + socresrcdb + ".dbo.chiikikubun_rireki chiikikubun_rireki ");
                sb2.Append("     on (sikibetu_mst.j_sikibetu = chiikikubun_rireki.code AND ");
                sb2.Append("     risei.sdate >= chiikikubun_rireki.sdate AND ");
                sb2.Append("     risei.sdate <= chiikikubun_rireki.edate )");
                sb2.Append(" ) risei ");

                // The area code found above is resolved to its name and, with the service id, to
                // its price row, both limited to master rows valid on the row's sdate.
                sb2.Append(" left join " + hokenmasterdb + ".dbo.chiikikubun_mst chiikikubun_mst ");
                sb2.Append(" on (risei.area_kubun = chiikikubun_mst.code and ");
                sb2.Append(" risei.sdate >= chiikikubun_mst.yuukou_sdate and ");
                sb2.Append(" risei.sdate <= chiikikubun_mst.yuukou_edate )");

                sb2.Append(" left join " + hokenmasterdb + ".dbo.chiikikubun_price_mst chiikikubun_price_mst ");
                sb2.Append(" on (chiikikubun_mst.code = chiikikubun_price_mst.code and ");
                sb2.Append("     risei.service_id = chiikikubun_price_mst.servicetype and ");
                sb2.Append("     risei.sdate >= chiikikubun_price_mst.yuukou_sdate and ");
                sb2.Append("     risei.sdate <= chiikikubun_price_mst.yuukou_edate) ");

                // jigyoname comes from the client's kyotakusien_rireki row with num '1' whose
                // period contains seidate and whose kaigoyobou equals the value derived from
                // service_id.
                sb2.Append(" left join " + patientdb + ".dbo.kyotakusien_rireki kyotakusien_rireki ");
                sb2.Append(" on (risei.csid = kyotakusien_rireki.csid and ");
                sb2.Append("     kyotakusien_rireki.num = '1' and ");
                sb2.Append("     risei.seidate >= kyotakusien_rireki.sdate and ");
                sb2.Append("     risei.seidate <= kyotakusien_rireki.edate and ");
                sb2.Append("     risei.kaigoyobou = kyotakusien_rireki.kaigoyobou ) ");

                // Four riseisetup rows, codes 00200 to 00203 for the row's service id, are joined
                // separately and exposed as seikyuumoto1 to seikyuumoto4. Each stays NULL when its
                // code is missing.
                sb2.Append(" left join " + riseidb + ".dbo.riseisetup riseisetup200 ");
                sb2.Append(" on (risei.service_id = riseisetup200.service_type and riseisetup200.code = '00200')");
                sb2.Append(" left join " + riseidb + ".dbo.riseisetup riseisetup201 ");
                sb2.Append(" on (risei.service_id = riseisetup201.service_type and riseisetup201.code = '00201')");
                sb2.Append(" left join " + riseidb + ".dbo.riseisetup riseisetup202 ");
                sb2.Append(" on (risei.service_id = riseisetup202.service_type and riseisetup202.code = '00202')");
                sb2.Append(" left join " + riseidb + ".dbo.riseisetup riseisetup203 ");
                sb2.Append(" on (risei.service_id = riseisetup203.service_type and riseisetup203.code = '00203')");
            }

            // The single order by follows the last branch and sorts the whole union, grouping rows
            // by environment first and then by client and usage dates.
            sb2.Append("order by env_no, risei.csid, sriyoudate, eriyoudate ");

            string cmd_text2 = sb2.ToString();
            sb2 = null;

            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                {
                    cmd.CommandText = cmd_text2;
                    cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");
                    cmd.Parameters.AddWithValue("@csid", csid ?? "");
                    cmd.Parameters.AddWithValue("@seino", seino ?? "");
                    
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(ds.Tables["detail"]);
                    }
                }
            }, EnvManager.ConnInfoControlDB);

            // 明細項目
            StringBuilder sb3 = null;

            // Each environment contributes 30 selects, one per numbered item slot. The builder is
            // shared across environments when there are at most UNION_COUNT of them, and recreated
            // per environment otherwise. In both cases Fill appends each statement's rows to
            // detail_item.
            for (int i = 0; i < envList.Count; i++)
            {
                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;

                // 1システムから30ずつ取得
                for (int j = 1; j <= 30; j++)
                {
                    // This starts a new statement on the first slot of the first environment in
                    // the small case, and on the first slot of every environment in the large
                    // case. Every other slot continues the open statement with "union all".
                    if (envList.Count <= UNION_COUNT && i == 0 && j == 1 ||
                        envList.Count > UNION_COUNT && j == 1)
                    {
                        sb3 = new StringBuilder();
                        sb3.Append("select * from (");
                    }
                    else
                    { 
                        sb3.Append(" union all");
                    }

                    // The slot number is padded to two digits to form column suffixes: 1 gives
                    // "01" and 30 gives "30". Column names such as koumei01 to koumei30 are
                    // therefore built from it.
                    string j_edit = string.Format("{0:0#}", j);

                    sb3.Append(" select ");
                    // Here env_no is written as a quoted string, while the detail query writes it
                    // as a numeric literal, so the env_no columns of the two tables hold different
                    // types.
                    sb3.Append(" '" + i + "' as env_no, ");
                    sb3.Append("'" + envList[i].ENV_NAME + "' as env_name, ");
                    sb3.Append(" csid, ");
                    sb3.Append(" seidate, ");
                    sb3.Append(" seino, ");
                    sb3.Append(" sdate, ");
                    sb3.Append(" edate, ");
                    sb3.Append(" seipage, ");
                    sb3.Append(" '" + j_edit + "' as item_no, ");
                    sb3.Append(" service_id, ");
                    sb3.Append(" systemid, ");
                    sb3.Append(" sougoukei, ");
                    // Each select maps one slot's numbered columns onto common names (koumei,
                    // tanka, suuryo, tani, kingaku, yobi), so the 30 slots stack into one uniform
                    // item list.
                    sb3.Append(" koumei" + j_edit + " as koumei, ");
                    sb3.Append(" tanka" + j_edit + " as tanka, ");
                    sb3.Append(" suuryo" + j_edit + " as suuryo, ");
                    sb3.Append(" tani" + j_edit + " as tani, ");
                    sb3.Append(" kingaku" + j_edit + " as kingaku, ");
                    sb3.Append(" yobi" + j_edit + " as yobi, ");         
                    // sort_no joins the page and the slot text. For example, page '01' slot 7
                    // gives '0107', so items sort by page and then by slot.
                    sb3.Append(" seipage + '" + j_edit + "' as sort_no");
                    sb3.Append(" from " + riseidb + ".dbo.risei ");
                    sb3.Append(" where ");
                    sb3.Append(" csid = @csid and ");
                    sb3.Append(" seidate like @yyyyMM + '%' and ");
                    // A slot yields a row only if at least one of its five main columns is
                    // non-empty. The page is not filtered here, so items from every page of the
                    // month are returned, not just page '00'.
                    sb3.Append(" (len(koumei" + j_edit + ") > 0 or ");
                    sb3.Append(" len(tanka" + j_edit + ") > 0 or ");
                    sb3.Append(" len(suuryo" + j_edit + ") > 0 or ");
                    sb3.Append(" len(tani" + j_edit + ") > 0 or ");
                    sb3.Append(" len(kingaku" + j_edit + ") > 0 )");
                }

                // The statement is closed and run after the last environment in the small case,
                // and after every environment in the large case. Each run sorts only its own rows.
                if ((envList.Count <= UNION_COUNT && i == envList.Count -1) ||
                    envList.Count > UNION_COUNT)
                { 
                    sb3.Append(") risei order by csid, sdate, edate, seino, sort_no ");
                
                    string cmd_text3 = sb3.ToString();
                    sb3 = null;

                    Execute(delegate(SqlConnection conn, SqlTransaction transaction)
                    {
                        using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                        {
                            cmd.CommandText = cmd_text3;
                            cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");
                            cmd.Parameters.AddWithValue("@csid", csid ?? "");

                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                // Fill adds to the same detail_item table on every run, so in the
                                // large case the rows arrive in envList order and are sorted
                                // within each environment.
                                da.Fill(ds.Tables["detail_item"]);
                            }
                        }
                    }, EnvManager.ConnInfoControlDB);
                }
            }

            return ds;
        }

        // 受領情報の検索
        public static DataTable SearchRyousyuuData(string yyyyMM, List<EnvMst> envList, Boolean isSumup)
        {
            // Returns one row per client and number built from ryousyuu instead of risei, using
            // only the latest page of each number for the exact month in yyyyMM. The nesting is
            // the same as SearchSeikyuuData, but the receipt total also fills sougoukei_r. The
            // grouping keys do not depend on isSumup.
            DataTable dt = new DataTable();

            string patientdb = envList[0].GetDBInfo("PATIENTDB").DATABASE_NAME;
            string riseidb = "";
            string kobetsudb = "";

            StringBuilder sbSQL = new StringBuilder();

            // 医療費者情報
            sbSQL.Append(" select * from ( ");

            sbSQL.Append("     select ");
            sbSQL.Append("     csid, ");
            sbSQL.Append("     seino, ");
            sbSQL.Append("     min(sdate) as sdate, ");
            sbSQL.Append("     max(edate) as edate, ");
            sbSQL.Append("     sum(sougoukei) as sougoukei, ");
            sbSQL.Append("     min(service_id_min) as service_id_min, ");
            sbSQL.Append("     max(service_id_max) as service_id_max, ");
            sbSQL.Append("     min(syspatid_min) as syspatid_min, ");
            sbSQL.Append("     max(syspatid_max) as syspatid_max, ");
            sbSQL.Append("     sum(sougoukei_r) as sougoukei_r, ");
            sbSQL.Append("     sum(iryoukoujo) as iryoukoujo ");
            sbSQL.Append("     from ( ");

            for (int i = 0; i < envList.Count; i++)
            {
                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;
                kobetsudb = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]).DATABASE_NAME;

                if (i > 0)
                {
                    sbSQL.Append("         union all ");
                }

                sbSQL.Append("         select ");
                sbSQL.Append("         csid, ");
                sbSQL.Append("         seino, ");
                sbSQL.Append("         min(sdate) as sdate, ");
                sbSQL.Append("         max(edate) as edate, ");
                sbSQL.Append("         sum(sougoukei) as sougoukei, ");
                // service_type fills the service_id_min and service_id_max columns, so callers can
                // read this result with the same column names as the risei summary.
                sbSQL.Append("         min(service_type) as service_id_min, ");
                sbSQL.Append("         max(service_type) as service_id_max, ");
                sbSQL.Append("         min(syspatid) as syspatid_min, ");
                sbSQL.Append("         max(syspatid) as syspatid_max, ");
                // sougoukei_r is the same sum as sougoukei here, because both amounts come from
                // the one ryousyuu row.
                sbSQL.Append("         sum(sougoukei) as sougoukei_r, ");
                sbSQL.Append("         sum(iryoukoujo) as iryoukoujo ");
                sbSQL.Append("         from (");

                // システムから変換された登録情報
                sbSQL.Append("             select ");
                sbSQL.Append("             ryousyuu.*, ");
                sbSQL.Append("             patmanage.syspatid ");

                sbSQL.Append("             from (");

                sbSQL.Append("                 select ");
                sbSQL.Append("                 csid, ");
                if (isSumup != true)
                {
                    sbSQL.Append("                 seino, ");
                }
                else
                {
                    sbSQL.Append("                 '' as seino, ");
                }
                sbSQL.Append("                 sdate, ");
                sbSQL.Append("                 edate, ");
                sbSQL.Append("                 convert(int, isnull(sougoukei, 0)) as sougoukei, ");
                sbSQL.Append("                 convert(int, isnull(iryoukoujo, 0)) as iryoukoujo, ");
                sbSQL.Append("                 service_type, ");
                sbSQL.Append("                 systemid ");
                sbSQL.Append("                 from ");
                sbSQL.Append("                 " + riseidb + ".dbo.ryousyuu r");
                sbSQL.Append("                 where ");
                // Only the highest seipage for the same csid, month and seino is kept. For
                // example, if pages '00', '01' and '02' exist, only the '02' rows are read. A row
                // whose seino is NULL finds no equal seino in the subquery and is left out.
                sbSQL.Append("                 seiyymm = @yyyyMM and ");
                sbSQL.Append("                 seipage = (");
                sbSQL.Append("                   select max(rr.seipage) ");
                sbSQL.Append("                   from " + riseidb + ".dbo.ryousyuu rr ");
                sbSQL.Append("                   where rr.csid = r.csid and rr.seiyymm = r.seiyymm and rr.seino = r.seino ");
                sbSQL.Append("                 )    ");

                sbSQL.Append("             ) ryousyuu ");

                sbSQL.Append("             left join (select csid, systemname, networkid, syspatid from " + patientdb + ".dbo.patmanage) as patmanage ");
                sbSQL.Append("                 on (ryousyuu.csid = patmanage.csid and ");
                sbSQL.Append("                     ryousyuu.systemid = patmanage.systemname and ");
                sbSQL.Append("                     patmanage.networkid = (select networkid from " + kobetsudb + ".dbo.kanri_mst where code = '1')) ");
               
                // Both levels group by csid and seino in every case. isSumup only blanks seino in
                // the raw rows, which folds a client's numbers into one row.
                sbSQL.Append("         ) ryousyuu group by csid, seino ");
            }

            sbSQL.Append("     ) ryousyuu group by csid, seino ");

            sbSQL.Append(" ) ryousyuu ");

            // Patient names are joined after aggregation, exactly as in the risei summary, so
            // clients with no patient row keep NULL names.
            sbSQL.Append(" left join (select csid, yomi, name from " + patientdb + ".dbo.patient) patient on (ryousyuu.csid = patient.csid) ");

            string cmd_text = sbSQL.ToString();
            sbSQL = null;

            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                {
                    cmd.CommandText = cmd_text;
                    cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }, EnvManager.ConnInfoControlDB);

            return dt;
        }

        // 受領データの検索
        public static DataSet GetRyousyuuData(string yyyyMM, string csid, string seino, List<EnvMst> envList)
        {
            // Fills the same three tables as GetSeikyuuData, but detail and detail_item come from
            // ryousyuu. detail remaps the service type and looks up masters for both the remapped
            // type and a second type. The ordering split for items depends on the first detail
            // row, so detail must be filled before detail_item is queried.
            DataSet ds = new DataSet();

            // 医療費者
            ds.Tables.Add("patient");
            ds.Tables.Add("detail");
            ds.Tables.Add("detail_item");

            string hokenmasterdb = envList[0].GetDBInfo("HOKENMASTERDB").DATABASE_NAME;
            string patientdb = envList[0].GetDBInfo("PATIENTDB").DATABASE_NAME;
            string socresrcdb = "";
            string riseidb = "";
            string kobetsudb = "";
            string kobetsudb2 = "";
            string kobetsudb3 = "";

            StringBuilder sbSQL = new StringBuilder();

            // 医療費者情報
            sbSQL.Append(" select ");
            // The patient query matches GetSeikyuuData column for column, so both DataSets have
            // the same patient table shape.
            sbSQL.Append(" patient.*, ");
            sbSQL.Append(" patkinyuu.*, ");
            sbSQL.Append(" familiy.* ");

            sbSQL.Append(" from (");
            sbSQL.Append("     select csid, yomi, name, post, address from " + patientdb + ".dbo.patient where csid = @csid ");
            sbSQL.Append(" ) patient ");

            sbSQL.Append(" left join " + patientdb + ".dbo.patkinyuu patkinyuu on (patient.csid = patkinyuu.csid) ");

            // 家族1~7
            sbSQL.Append(" left join (");
            // As in the risei version, the family part returns only the lowest-numbered qualifying
            // slot, or NULL columns if none qualifies.
            sbSQL.Append("     select top 1 * from (");
            sbSQL.Append("     select csid, 1 as seq, fname1 as fname, fpost1 as fpost, faddress1 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu1 in ('1', '2') and len(fname1) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 2 as seq, fname2 as fname, fpost2 as fpost, faddress2 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu2 in ('1', '2') and len(fname2) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 3 as seq, fname3 as fname, fpost3 as fpost, faddress3 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu3 in ('1', '2') and len(fname3) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 4 as seq, fname4 as fname, fpost4 as fpost, faddress4 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu4 in ('1', '2') and len(fname4) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 5 as seq, fname5 as fname, fpost5 as fpost, faddress5 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu5 in ('1', '2') and len(fname5) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 6 as seq, fname6 as fname, fpost6 as fpost, faddress6 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu6 in ('1', '2') and len(fname6) > 0 ");
            sbSQL.Append("     union ");
            sbSQL.Append("     select csid, 7 as seq, fname7 as fname, fpost7 as fpost, faddress7 as faddress from " + patientdb + ".dbo.patient where csid = @csid and fseikyu7 in ('1', '2') and len(fname7) > 0 ");
            sbSQL.Append("     )familiy order by seq ");
            sbSQL.Append(" )familiy on (patient.csid = familiy.csid) ");

            string cmd_text = sbSQL.ToString();
            sbSQL = null;

            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                {
                    cmd.CommandText = cmd_text;
                    cmd.Parameters.AddWithValue("@csid", csid ?? "");

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(ds.Tables["patient"]);
                    }
                }
            }, EnvManager.ConnInfoControlDB);

            // 明細
            StringBuilder sb2 = new StringBuilder();

            // Each environment resolves its resource, risei and three kobetsu database names from
            // scratch, then adds one detail branch.
            for (int i = 0; i < envList.Count; i++)
            {
                socresrcdb = envList[i].GetDBInfo("SOCRESRCDB").DATABASE_NAME;
                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;
                kobetsudb = "";
                kobetsudb2 = "";
                kobetsudb3 = "";

                // Each of the three kobetsu names is looked up separately, and a missing one stays
                // "" inside the IN list of both sikibetu_mst joins.
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]) != null)
                {
                    kobetsudb = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]).DATABASE_NAME;
                }
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[1]) != null)
                {
                    kobetsudb2 = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[1]).DATABASE_NAME;
                }
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[2]) != null)
                {
                    kobetsudb3 = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[2]).DATABASE_NAME;
                }

                if (i > 0)
                {
                    sb2.Append(" union all ");
                }

                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;

                sb2.Append(" select ");
                // Environment tagging matches the risei detail query, so a caller can handle both
                // detail tables the same way.
                sb2.Append(i.ToString() + " as env_no, ");
                sb2.Append("'" + envList[i].ENV_NAME + "' as env_name, ");
                sb2.Append(" ryousyuu.*, ");
                // sdate and edate are also exposed as sriyoudate and eriyoudate, the names used by
                // the risei detail, so shared code can read either table.
                sb2.Append(" ryousyuu.sdate as sriyoudate, ");
                sb2.Append(" ryousyuu.edate as eriyoudate, ");
                // riyouzen and riyou come from the risei row joined at the end of the branch and
                // are NULL when no risei row matches.
                sb2.Append(" risei.riyouzen, ");
                sb2.Append(" risei.riyou, ");

                sb2.Append(" chiikikubun_mst.name as chiikikubun_name, ");
                sb2.Append(" substring(chiikikubun_price_mst.bunshi,1,2) + '.' + substring(chiikikubun_price_mst.bunshi,3,2) as price, ");
                sb2.Append(" chiikikubun_mst2.name as chiikikubun_name2, ");
                sb2.Append(" substring(chiikikubun_price_mst2.bunshi,1,2) + '.' + substring(chiikikubun_price_mst2.bunshi,3,2) as price2, ");

                sb2.Append(" riseisetup200.naiyou as seikyuumoto1,  ");
                sb2.Append(" riseisetup201.naiyou as seikyuumoto2,  ");
                sb2.Append(" riseisetup202.naiyou as seikyuumoto3,  ");
                sb2.Append(" riseisetup203.naiyou as seikyuumoto4   ");
                sb2.Append(" from (");

                sb2.Append("     select ");
                sb2.Append("     ryousyuu.*, ");
                sb2.Append("     sikibetu_mst.j_sikibetu as j_sikibetu, ");
                sb2.Append("     codefile_mst.code_name as code_name, ");
                sb2.Append("     chiikikubun_rireki.chiikikubun as area_kubun,");

                sb2.Append("     sikibetu_mst2.j_sikibetu as j_sikibetu2, ");
                sb2.Append("     codefile_mst2.code_name as code_name2, ");
                sb2.Append("     chiikikubun_rireki2.chiikikubun as area_kubun2 ");

                sb2.Append("     from ( ");
                sb2.Append("     select ");
                sb2.Append("     csid, ");
                sb2.Append("     seiyymm, ");
                sb2.Append("     seino, ");
                // The raw serviceid column is kept beside the remapped service_type. The item
                // query reads it from the first detail row to choose the sort split.
                sb2.Append("     serviceid, ");
                // A service_type of '00' is replaced by a code chosen from systemid ('01' or '12')
                // and kaigo_yobou ('0' or '1'); every other value is kept. For example, '00' with
                // systemid '12' and kaigo_yobou '1' becomes '24', and '00' with systemid '05'
                // stays '00'.
                sb2.Append("     case ");
                sb2.Append("     when service_type = '00' and systemid = '01' and kaigo_yobou = '0' then '22' ");
                sb2.Append("     when service_type = '00' and systemid = '01' and kaigo_yobou = '1' then '25' ");
                sb2.Append("     when service_type = '00' and systemid = '12' and kaigo_yobou = '0' then '21' ");
                sb2.Append("     when service_type = '00' and systemid = '12' and kaigo_yobou = '1' then '24' ");
                sb2.Append("     else service_type end ");
                sb2.Append("     as service_type, ");

                // 明細分の再掲用
                sb2.Append("     case ");
                // service_type2 is set only in the same four cases, using a second set of codes,
                // and is '' otherwise. For example, '00' with systemid '01' and kaigo_yobou '0'
                // gives '16'.
                sb2.Append("     when service_type = '00' and systemid = '01' and kaigo_yobou = '0' then '16' ");
                sb2.Append("     when service_type = '00' and systemid = '01' and kaigo_yobou = '1' then '66' ");
                sb2.Append("     when service_type = '00' and systemid = '12' and kaigo_yobou = '0' then '15' ");
                sb2.Append("     when service_type = '00' and systemid = '12' and kaigo_yobou = '1' then '65' ");
                sb2.Append("     else '' end ");
                sb2.Append("     as service_type2, ");

                sb2.Append("     systemid, ");
                sb2.Append("     sdate, ");
                sb2.Append("     edate, ");
                sb2.Append("     sougoukei, ");
                // Here jigyoname comes straight from the ryousyuu row's splan_jname, not from
                // kyotakusien_rireki as in the risei detail.
                sb2.Append("     splan_jname as jigyoname ");
                sb2.Append("     from " + riseidb + ".dbo.ryousyuu ");
                sb2.Append("     where ");
                sb2.Append("     csid = @csid and ");
                sb2.Append("     seiyymm = @yyyyMM and ");
                if (seino != "")
                {
                    sb2.Append("     seino = @seino and ");
                }
                // Only page '00' rows become detail rows. The same null versus "" rule for seino
                // applies as in GetSeikyuuData.
                sb2.Append("     seipage = '00' ");
                sb2.Append("     ) ryousyuu ");

                // The first master chain is keyed by the remapped service_type and fills
                // j_sikibetu, code_name and area_kubun, with the same server-name and kobetsu-name
                // conditions as the risei detail.
                sb2.Append("     left join " + EnvManager.ConnInfoControlDB.Database + ".dbo.sikibetu_mst sikibetu_mst ");
                sb2.Append("         on (ryousyuu.systemid = sikibetu_mst.systemid and ");
                sb2.Append("	            upper(sikibetu_mst.sql_servername) = '" + EnvManager.ConnInfoControlDB.Server.ToUpper() + "' and ");
                sb2.Append("             sikibetu_mst.kobetu_dbname in ('" + kobetsudb + "', '" + kobetsudb2 + "', '" + kobetsudb3 + "' ) and ");
                sb2.Append("	            ryousyuu.service_type = sikibetu_mst.service_id) ");
                sb2.Append("     left join " + hokenmasterdb + ".dbo.codefile_mst codefile_mst ");
                sb2.Append("         on (codefile_mst.code_type_no = 'C001' and ");
                sb2.Append("	            ryousyuu.service_type = codefile_mst.code and ");
                sb2.Append("	            ryousyuu.sdate >= codefile_mst.tekiyo_stdate and ");
                sb2.Append("	            ryousyuu.sdate <= codefile_mst.tekiyo_eddate) ");
                sb2.Append("     left join " + socresrcdb + ".dbo.resource_mst resource_mst ");
                sb2.Append("         on (sikibetu_mst.j_sikibetu = resource_mst.code) ");
                sb2.Append("     left join " + socresrcdb + ".dbo.chiikikubun_rireki chiikikubun_rireki ");
                sb2.Append("         on (sikibetu_mst.j_sikibetu = chiikikubun_rireki.code and ");
                sb2.Append("         ryousyuu.sdate >= chiikikubun_rireki.sdate and ");
                sb2.Append("         ryousyuu.sdate <= chiikikubun_rireki.edate )");

                // A second, parallel chain keyed by service_type2 fills j_sikibetu2, code_name2
                // and area_kubun2. These columns are populated only for rows where service_type2
                // was set and matches a sikibetu_mst entry.
                sb2.Append("     left join " + EnvManager.ConnInfoControlDB.Database + ".dbo.sikibetu_mst sikibetu_mst2 ");
                sb2.Append("         on (ryousyuu.systemid = sikibetu_mst2.systemid and ");
                sb2.Append("	            upper(sikibetu_mst2.sql_servername) = '" + EnvManager.ConnInfoControlDB.Server.ToUpper() + "' and ");
                sb2.Append("             sikibetu_mst2.kobetu_dbname in ('" + kobetsudb + "', '" + kobetsudb2 + "', '" + kobetsudb3 + "' ) and ");
                sb2.Append("	            ryousyuu.service_type2 = sikibetu_mst2.service_id) ");
                sb2.Append("     left join " + hokenmasterdb + ".dbo.codefile_mst codefile_mst2 ");
                sb2.Append("         on (codefile_mst2.code_type_no = 'C001' and ");
                sb2.Append("	            ryousyuu.service_type2 = codefile_mst2.code and ");
                sb2.Append("	            ryousyuu.sdate >= codefile_mst2.tekiyo_stdate and ");
                sb2.Append("	            ryousyuu.sdate <= codefile_mst2.tekiyo_eddate) ");
                sb2.Append("     left join " + socresrcdb + ".dbo.resource_mst resource_mst2 ");
                sb2.Append("         on (sikibetu_mst2.j_sikibetu = resource_mst2.code) ");
                sb2.Append("     left join " + socresrcdb + ".dbo.chiikikubun_rireki chiikikubun_rireki2 ");
                sb2.Append("     on(sikibetu_mst2.j_sikibetu = chiikikubun_rireki2.code and ");
                sb2.Append("     ryousyuu.sdate >= chiikikubun_rireki2.sdate and ");
                sb2.Append("     ryousyuu.sdate <= chiikikubun_rireki2.edate )");

                sb2.Append("     ) ryousyuu ");

                // area_kubun is resolved to chiikikubun_name and a price formatted as in the risei
                // detail, for example '1072' to '10.72', using master rows valid on sdate.
                sb2.Append(" left join " + hokenmasterdb + ".dbo.chiikikubun_mst chiikikubun_mst ");
                sb2.Append("     on (ryousyuu.area_kubun = chiikikubun_mst.code and ");
                sb2.Append("     ryousyuu.sdate >= chiikikubun_mst.yuukou_sdate and ");
                sb2.Append("     ryousyuu.sdate <= chiikikubun_mst.yuukou_edate ) ");
                sb2.Append(" left join " + hokenmasterdb + ".dbo.chiikikubun_price_mst chiikikubun_price_mst ");
                sb2.Append("     on (chiikikubun_mst.code = chiikikubun_price_mst.code and ");
                sb2.Append("         ryousyuu.service_type = chiikikubun_price_mst.servicetype and ");
                sb2.Append("         ryousyuu.sdate >= chiikikubun_price_mst.yuukou_sdate and ");
                sb2.Append("         ryousyuu.sdate <= chiikikubun_price_mst.yuukou_edate) ");

                // area_kubun2 and service_type2 are resolved the same way into chiikikubun_name2
                // and price2, so a remapped row can carry a second area name and price.
                sb2.Append(" left join " + hokenmasterdb + ".dbo.chiikikubun_mst chiikikubun_mst2 ");
                sb2.Append("     on (ryousyuu.area_kubun2 = chiikikubun_mst2.code and ");
                sb2.Append("     ryousyuu.sdate >= chiikikubun_mst2.yuukou_sdate and ");
                sb2.Append("     ryousyuu.sdate <= chiikikubun_mst2.yuukou_edate  )");
                sb2.Append(" left join " + hokenmasterdb + ".dbo.chiikikubun_price_mst chiikikubun_price_mst2 ");
                sb2.Append("     on (chiikikubun_mst2.code = chiikikubun_price_mst2.code and ");
                sb2.Append("         ryousyuu.service_type2 = chiikikubun_price_mst2.servicetype and ");
                sb2.Append("         ryousyuu.sdate >= chiikikubun_price_mst2.yuukou_sdate and ");
                sb2.Append("         ryousyuu.sdate <= chiikikubun_price_mst2.yuukou_edate) ");

                // The four riseisetup lookups use the remapped service_type, so a '00' row reads
                // the setup rows of its replacement code.
                sb2.Append(" left join " + riseidb + ".dbo.riseisetup riseisetup200 ");
                sb2.Append("     on (ryousyuu.service_type = riseisetup200.service_type and riseisetup200.code = '00200') ");
                sb2.Append(" left join " + riseidb + ".dbo.riseisetup riseisetup201 ");
                sb2.Append("     on (ryousyuu.service_type = riseisetup201.service_type and riseisetup201.code = '00201') ");
                sb2.Append(" left join " + riseidb + ".dbo.riseisetup riseisetup202 ");
                sb2.Append("     on (ryousyuu.service_type = riseisetup202.service_type and riseisetup202.code = '00202') ");
                sb2.Append(" left join " + riseidb + ".dbo.riseisetup riseisetup203 ");
                sb2.Append("     on (ryousyuu.service_type = riseisetup203.service_type and riseisetup203.code = '00203') ");

                // The risei row is matched on csid, on service id equal to the remapped
                // service_type, and on page '00'. Its seidate must lie between the yyyyMM text
                // followed by '00' and the same text followed by '99' when compared as strings,
                // which covers day values of that month.
                sb2.Append(" left join " + riseidb + ".dbo.risei risei ");
                sb2.Append("     on (ryousyuu.csid = risei.csid");
                sb2.Append("     and ryousyuu.service_type = risei.service_id");
                sb2.Append("     and risei.seidate >= @yyyyMM + '00'");
                sb2.Append("     and risei.seidate <= @yyyyMM + '99'");
                sb2.Append("     and risei.seipage = '00') ");

            }

            // The whole union is ordered by environment and client only, so rows for one client
            // keep no defined order among themselves.
            sb2.Append("order by env_no, ryousyuu.csid ");

            string cmd_text2 = sb2.ToString();
            sb2 = null;

            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                {
                    cmd.CommandText = cmd_text2;
                    cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");
                    cmd.Parameters.AddWithValue("@csid", csid ?? "");
                    cmd.Parameters.AddWithValue("@seino", seino ?? "");

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(ds.Tables["detail"]);
                    }
                }
            }, EnvManager.ConnInfoControlDB);

            // The split point depends only on the first detail row. With no detail rows, the
            // split is 15.
            int j_max = 0;
            // The test uses the raw serviceid column, not the remapped service_type, and reads
            // only the first row after the order by above.
            if (ds.Tables["detail"].Rows.Count > 0 && ds.Tables["detail"].Rows[0]["serviceid"].ToString() == "00")
            {
                j_max = 10;
            }
            else
            { 
                j_max = 15;
            }

            // 明細項目
            StringBuilder sb3 = null;

            // Item batching follows the same UNION_COUNT rule as GetSeikyuuData: one statement for
            // up to five environments, otherwise one statement per environment, with every
            // statement appending to detail_item.
            for (int i = 0; i < envList.Count; i++)
            {
                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;

                // 1システムから30ずつ取得
                for (int j = 1; j <= 30; j++)
                {
                    if (envList.Count <= UNION_COUNT && i == 0 && j == 1 ||
                        envList.Count > UNION_COUNT && j == 1)
                    {
                        sb3 = new StringBuilder();
                        sb3.Append("select * from (");
                    }
                    else
                    { 
                        sb3.Append(" union all");
                    }

                    string j_edit = string.Format("{0:0#}", j);

                    sb3.Append(" select ");
                    sb3.Append(" '" + i + "' as env_no, ");
                    sb3.Append("'" + envList[i].ENV_NAME + "' as env_name, ");
                    sb3.Append(" csid, ");
                    sb3.Append(" seiyymm, ");
                    sb3.Append(" seino, ");
                    sb3.Append(" sdate, ");
                    sb3.Append(" edate, ");
                    sb3.Append(" seipage, ");
                    sb3.Append(" '" + j_edit + "' as item_no, ");
                    sb3.Append(" service_type, ");
                    sb3.Append(" systemid, ");
                    sb3.Append(" sougoukei, ");
                    sb3.Append(" koumei" + j_edit + " as koumei, ");
                    sb3.Append(" tanka" + j_edit + " as tanka, ");
                    sb3.Append(" suuryo" + j_edit + " as suuryo, ");
                    sb3.Append(" tani" + j_edit + " as tani, ");
                    sb3.Append(" kingaku" + j_edit + " as kingaku, ");
                    if (1 <= j && j <= 10)
                    {
                        // yobi is a ten-character slice of the shared column for the slot's group
                        // of ten, starting at position (j - base) * 10 - 9. For example, slot 1
                        // reads positions 1 to 10 of yobi01_10, slot 10 reads 91 to 100, and slot
                        // 23 reads 21 to 30 of yobi21_30. A NULL column gives ''.
                        sb3.Append(" substring(isnull(yobi01_10, ''), " + ((j * 10) - 9) + ", 10) as yobi, ");
                    }
                    else if (11 <= j && j <= 20)
                    {
                        sb3.Append(" substring(isnull(yobi11_20, ''), " + ((((j - 10) * 10)) - 9) + ", 10) as yobi, ");                        
                    }
                    else
                    { 
                        sb3.Append(" substring(isnull(yobi21_30, ''), " + ((((j - 20) * 10)) - 9) + ", 10) as yobi, ");
                    }
                    // The leading digit splits the slots: slots up to j_max start with '0' and
                    // later slots start with '1', followed by page and slot. For example, with
                    // j_max 10, page '01' slot 3 gives '00103' and page '00' slot 12 gives
                    // '10012', so every early slot of every page sorts ahead of any late slot.
                    if (j <= j_max)
                    {
                        sb3.Append(" '0' + seipage + '" + j_edit + "' as sort_no ");
                    }
                    else
                    {
                        sb3.Append(" '1' + seipage + '" + j_edit + "' as sort_no ");
                    }
                    // Item rows come from every page of the month's ryousyuu rows for the client,
                    // unlike the detail query, which reads page '00' only.
                    sb3.Append(" from " + riseidb + ".dbo.ryousyuu ");
                    sb3.Append(" where ");
                    sb3.Append(" csid = @csid and ");
                    sb3.Append(" seiyymm = @yyyyMM and ");
                    sb3.Append(" (len(koumei" + j_edit + ") > 0 or ");
                    sb3.Append(" len(tanka" + j_edit + ") > 0 or ");
                    sb3.Append(" len(suuryo" + j_edit + ") > 0 or ");
                    sb3.Append(" len(tani" + j_edit + ") > 0 or ");
                    sb3.Append(" len(kingaku" + j_edit + ") > 0 )");
                }

                if ((envList.Count <= UNION_COUNT && i == envList.Count - 1) ||
                    envList.Count > UNION_COUNT)
                {
                    // The sort also uses sdate, edate and seino ahead of sort_no, so the page and
                    // slot split applies within each date range and number.
                    sb3.Append(") risei order by csid, sdate, edate, seino, sort_no ");

                    string cmd_text3 = sb3.ToString();
                    sb3 = null;

                    Execute(delegate(SqlConnection conn, SqlTransaction transaction)
                    {
                        using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                        {
                            cmd.CommandText = cmd_text3;
                            cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");
                            cmd.Parameters.AddWithValue("@csid", csid ?? "");

                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                da.Fill(ds.Tables["detail_item"]);
                            }
                        }
                    }, EnvManager.ConnInfoControlDB);
                }
            }

            return ds;
        }

        // 地域区分の取得
        public static string SearchChiikiKubun(string yyyyMM, List<EnvMst> envList)
        { 
            // Checks, one environment at a time, whether every service type of that environment's
            // system has an area code on the first day of the month. The return is "00" followed
            // by the system id when the count of found rows differs from the count of service
            // types. It is the bare system id when a matched row has an empty area code. ret is
            // not cleared between environments, so the value returned is whatever the last
            // assignment wrote, and "" means no environment assigned it.
            string ret = "";
            
            string kobetsudb = "";
            string kobetsudb2 = "";
            string kobetsudb3 = "";
            string socresrcdb = "";
            string systemid = "";

            for (int i = 0; i < envList.Count; i++)
            {
                DataTable dt = new DataTable();

                kobetsudb = "";
                kobetsudb2 = "";
                kobetsudb3 = "";
                // The three kobetsu names are resolved as in the detail queries, and missing ones
                // stay "" in the IN list.
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]) != null)
                {
                    kobetsudb = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]).DATABASE_NAME;
                }
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[1]) != null)
                {
                    kobetsudb2 = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[1]).DATABASE_NAME;
                }
                if (envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[2]) != null)
                {
                    kobetsudb3 = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[2]).DATABASE_NAME;
                }

                socresrcdb = envList[i].GetDBInfo("SOCRESRCDB").DATABASE_NAME;
                systemid = envList[i].SYSTEM_ID;

                // The expected service types for the system decide both the service_id filter and
                // the row count the result is compared against.
                List<string> servicetypelist = FlowersNEXT.GetServiceTypeList(systemid);
                
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append(" select ");
                sbSQL.Append("  sikibetu_mst.j_sikibetu, ");
                sbSQL.Append("  sikibetu_mst.service_id, ");

                sbSQL.Append("  chiikikubun_rireki.chiikikubun ");
                sbSQL.Append(" from ");
                sbSQL.Append(EnvManager.ConnInfoControlDB.Database);
                sbSQL.Append(".dbo.");
                sbSQL.Append("sikibetu_mst sikibetu_mst ");

                sbSQL.Append(" left join ");
                sbSQL.Append(socresrcdb);
                sbSQL.Append(".dbo.");
                sbSQL.Append("chiikikubun_rireki chiikikubun_rireki on ");
                sbSQL.Append("  sikibetu_mst.j_sikibetu = chiikikubun_rireki.code ");
                // Area-history rows must belong to one of the environment's kobetsu databases and
                // cover day 01 of the month, formed by appending '01' to the yyyyMM text.
                sbSQL.Append("  and sikibetu_mst.kobetu_dbname in ('" + kobetsudb + "','" + kobetsudb2 + "','" + kobetsudb3 + "') ");
                sbSQL.Append("  and @yyyyMM + '01' >= chiikikubun_rireki.sdate ");
                sbSQL.Append("  and @yyyyMM + '01' <= chiikikubun_rireki.edate ");

                sbSQL.Append(" where sikibetu_mst.systemid = '");
                sbSQL.Append(systemid + "'");
                sbSQL.Append("  and upper(sikibetu_mst.sql_servername) = '");
                sbSQL.Append(EnvManager.ConnInfoControlDB.Server.ToUpper() + "'");
                // Requiring a non-NULL area code in the WHERE clause drops the sikibetu_mst rows
                // that the left join could not match, so the query behaves like an inner join.
                sbSQL.Append("  and chiikikubun_rireki.chiikikubun IS NOT NULL ");

                string tmp_sql = "";
                // Builds an OR list over the expected types. For example, types x and y give " and
                // (sikibetu_mst.service_id = 'x' or sikibetu_mst.service_id = 'y' )". An empty
                // list adds no filter, so every sikibetu_mst row for the system and server counts.
                for (int j = 0; j < servicetypelist.Count; j++)
                {
                    if (tmp_sql == "")
                    { 
                        tmp_sql = " and (";
                    }
                    else
                    {
                        tmp_sql += " or ";
                    }

                    tmp_sql += "sikibetu_mst.service_id = '";
                    tmp_sql += servicetypelist[j];
                    tmp_sql += "' ";
                }
                if (tmp_sql != "")
                {
                    tmp_sql += ")";
                }

                sbSQL.Append(tmp_sql);

                string cmd_text = sbSQL.ToString();
                sbSQL = null;

                Execute(delegate(SqlConnection conn, SqlTransaction transaction)
                {
                    using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                    {
                        cmd.CommandText = cmd_text;
                        cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");

                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(dt);
                        }
                    }
                }, EnvManager.ConnInfoControlDB);

                // 地域区分を保有しているサービスタイプがない場合
                if (dt.Rows.Count != servicetypelist.Count)
                {
                    // Any difference, fewer rows or more, marks the system. For example, 3
                    // expected types with only 2 rows found gives "00" plus the system id, and a
                    // type matched by two history rows also makes the counts differ.
                    ret = "00" + systemid; // 地域区分なし
                }
                else
                {
                    // This runs only when the counts agree. Each row is compared with the expected
                    // types, and the first row with an empty area code sets ret to the system id
                    // and ends the scan.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        for (int k = 0; k < servicetypelist.Count; k++)
                        {
                            if (dt.Rows[j]["service_id"].ToString() == servicetypelist[k])
                            {
                                if (dt.Rows[j]["chiikikubun"] == null ||
                                    dt.Rows[j]["chiikikubun"].ToString() == "")
                                {
                                    ret = systemid; // 結果リターン
                                }
                                break;
                            }
                        }

                        // Leaves the row loop as soon as ret is non-empty, including a value
                        // carried over from an earlier environment, in which case only the first
                        // row of this environment is checked.
                        if (ret != "")
                        { 
                            break;
                        }
                    }
                }

                // The table is created per environment, so it is disposed at the end of each pass
                // before the next query fills a new one.
                dt.Dispose();
                dt = null;
            }

            return ret;
        }

        // 変換された処理データの検索
        public static DataTable SearchZenginData(string yyyyMM, List<EnvMst> envList, Boolean isSumup)
        {
            // Returns the per-client, per-number risei totals for the month, left-joined to
            // patient names and to the client's bank account, branch and bank master rows. It has
            // no receipt join, so sougoukei_r and iryoukoujo are constant empty strings. Both
            // levels group by csid and seino whatever isSumup is.
            DataTable dt = new DataTable();

            string patientdb = envList[0].GetDBInfo("PATIENTDB").DATABASE_NAME;
            string riseidb = "";
            string kobetsudb = "";

            StringBuilder sbSQL = new StringBuilder();

            // 医療費者情報
            sbSQL.Append(" select * from ( ");

            sbSQL.Append("     select ");
            sbSQL.Append("     csid, ");
            sbSQL.Append("     seino, ");
            sbSQL.Append("     min(sdate) as sdate, ");
            sbSQL.Append("     max(edate) as edate, ");
            sbSQL.Append("     sum(sougoukei) as sougoukei, ");
            sbSQL.Append("     min(service_id_min) as service_id_min, ");
            sbSQL.Append("     max(service_id_max) as service_id_max, ");
            sbSQL.Append("     min(syspatid_min) as syspatid_min, ");
            sbSQL.Append("     max(syspatid_max) as syspatid_max, ");
            // The empty-string columns keep the column names of the risei summary, so callers can
            // read this table with the same names, although these two columns carry no amounts.
            sbSQL.Append("     '' as sougoukei_r, ");
            sbSQL.Append("     '' as iryoukoujo ");
            sbSQL.Append("     from ( ");

            for (int i = 0; i < envList.Count; i++)
            {
                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;
                kobetsudb = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]).DATABASE_NAME;

                if (i > 0)
                {
                    // "union all" keeps rows that are identical across environments, so equal
                    // per-environment totals for the same client and number are each counted.
                    sbSQL.Append("         union all ");
                }

                sbSQL.Append("         select ");
                sbSQL.Append("         csid, ");
                sbSQL.Append("         seino, ");
                sbSQL.Append("         min(sdate) as sdate, ");
                sbSQL.Append("         max(edate) as edate, ");
                sbSQL.Append("         sum(sougoukei) as sougoukei, ");
                sbSQL.Append("         min(service_id) as service_id_min, ");
                sbSQL.Append("         max(service_id) as service_id_max, ");
                sbSQL.Append("         min(syspatid) as syspatid_min, ");
                sbSQL.Append("         max(syspatid) as syspatid_max, ");
                sbSQL.Append("         '' as sougoukei_r, ");
                sbSQL.Append("         '' as iryoukoujo ");
                sbSQL.Append("         from (");

                // システムから変換された登録情報
                sbSQL.Append("             select ");
                // Per-environment raw rows are the same page-'00', month-prefix risei rows as in
                // SearchSeikyuuData, with the patmanage patient id attached.
                sbSQL.Append("             risei.*, ");
                sbSQL.Append("             patmanage.syspatid, ");
                sbSQL.Append("             '' as sougoukei_r, ");
                sbSQL.Append("             '' as iryoukoujo ");

                sbSQL.Append("             from (");

                sbSQL.Append("                 select ");
                sbSQL.Append("                 csid, ");
                if (isSumup != true)
                {
                    sbSQL.Append("                 seino, ");
                }
                else
                {
                    sbSQL.Append("                 '' as seino, ");
                }
                sbSQL.Append("                 sdate, ");
                sbSQL.Append("                 edate, ");
                sbSQL.Append("                 convert(int, isnull(sougoukei, 0)) as sougoukei, ");
                sbSQL.Append("                 service_id, ");
                sbSQL.Append("                 systemid ");
                sbSQL.Append("                 from ");
                sbSQL.Append("                 " + riseidb + ".dbo.risei");
                sbSQL.Append("                 where ");
                sbSQL.Append("                 seidate like @yyyyMM + '%' and ");
                sbSQL.Append("                 seipage = '00' ");

                sbSQL.Append("             ) risei ");

                sbSQL.Append("             left join (select csid, systemname, networkid, syspatid from " + patientdb + ".dbo.patmanage) as patmanage ");
                sbSQL.Append("                 on (risei.csid = patmanage.csid and ");
                sbSQL.Append("                     risei.systemid = patmanage.systemname and ");
                sbSQL.Append("                     patmanage.networkid = (select networkid from " + kobetsudb + ".dbo.kanri_mst where code = '1')) ");

                // Unlike SearchSeikyuuData, systemid is not a grouping key, so each environment
                // yields one row per client and number.
                sbSQL.Append("         ) risei group by csid, seino ");
            }

            // Rows from different environments with the same csid and seino are merged, and
            // syspatid_max does not split them.
            sbSQL.Append("     ) risei group by csid, seino ");

            sbSQL.Append(" ) risei ");

            sbSQL.Append(" left join (select csid, yomi, name from " + patientdb + ".dbo.patient) patient on (risei.csid = patient.csid) ");
            // csid is exposed as patkinyuucsid and the bank code as kinyuuscode, so these columns
            // come through under their own names beside the risei and patient columns. A client
            // with no patkinyuu row keeps NULL bank columns.
            sbSQL.Append(" left join (select csid as patkinyuucsid, kinyuucode as kinyuuscode, syubetu, kouzano, yomi as zengin_pat_yomi from " + patientdb + ".dbo.patkinyuu) as patkinyuu ");
            sbSQL.Append("        on (risei.csid = patkinyuu.patkinyuucsid) ");
            // The bank branch is found through the client's bank code against scode, and its own
            // bank code, renamed kinyuu_code, then finds the bank row in kinyuu_mst. This chain
            // fills the branch and bank yomi columns.
            sbSQL.Append(" left join (select scode, sitenyomi, sitencode,kinyuucode as kinyuu_code from " + patientdb + ".dbo.kinyuu_siten_mst) as kinyuusitenmst ");
            sbSQL.Append("        on (patkinyuu.kinyuuscode = kinyuusitenmst.scode) ");
            sbSQL.Append(" left join (select code, yomi as kinyuuyomi, kinyuucode from " + patientdb + ".dbo.kinyuu_mst) as kinyuumst ");
            sbSQL.Append("        on (kinyuusitenmst.kinyuu_code = kinyuumst.kinyuucode) ");


            string cmd_text = sbSQL.ToString();
            sbSQL = null;

            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                {
                    cmd.CommandText = cmd_text;
                    cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");

                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
            }, EnvManager.ConnInfoControlDB);

            return dt;
        }

        // 全銀CSV用にデータを取得する
        public static DataSet SearchZenginData(string yyyyMM, string csid, List<EnvMst> envList, Boolean isSumup)
        {
            // Runs the same aggregation as the other SearchZenginData overload and then keeps only
            // one client, filling a table named "risei" in a new DataSet.
            DataSet ds = new DataSet();

            // 変換された処理データの検索
            ds.Tables.Add("risei");

            string patientdb = envList[0].GetDBInfo("PATIENTDB").DATABASE_NAME;
            string riseidb = "";
            string kobetsudb = "";

            StringBuilder sbSQL = new StringBuilder();

            // 医療費者情報
            sbSQL.Append(" select * from ( ");

            sbSQL.Append("     select ");
            sbSQL.Append("     csid, ");
            sbSQL.Append("     seino, ");
            sbSQL.Append("     min(sdate) as sdate, ");
            sbSQL.Append("     max(edate) as edate, ");
            sbSQL.Append("     sum(sougoukei) as sougoukei, ");
            sbSQL.Append("     min(service_id_min) as service_id_min, ");
            sbSQL.Append("     max(service_id_max) as service_id_max, ");
            sbSQL.Append("     min(syspatid_min) as syspatid_min, ");
            sbSQL.Append("     max(syspatid_max) as syspatid_max, ");
            sbSQL.Append("     '' as sougoukei_r, ");
            sbSQL.Append("     '' as iryoukoujo ");
            sbSQL.Append("     from ( ");

            for (int i = 0; i < envList.Count; i++)
            {
                riseidb = envList[i].GetDBInfo("RISEIDB").DATABASE_NAME;
                kobetsudb = envList[i].GetDBInfo(FlowersNEXT.GetKobetsuDatasourceName(envList[i].SYSTEM_ID)[0]).DATABASE_NAME;

                if (i > 0)
                {
                    // Environments are combined with "union all", as in the other overload, before
                    // the outer grouping merges equal csid and seino pairs.
                    sbSQL.Append("         union all ");
                }

                sbSQL.Append("         select ");
                sbSQL.Append("         csid, ");
                sbSQL.Append("         seino, ");
                sbSQL.Append("         min(sdate) as sdate, ");
                sbSQL.Append("         max(edate) as edate, ");
                sbSQL.Append("         sum(sougoukei) as sougoukei, ");
                sbSQL.Append("         min(service_id) as service_id_min, ");
                sbSQL.Append("         max(service_id) as service_id_max, ");
                sbSQL.Append("         min(syspatid) as syspatid_min, ");
                sbSQL.Append("         max(syspatid) as syspatid_max, ");
                sbSQL.Append("         '' as sougoukei_r, ");
                sbSQL.Append("         '' as iryoukoujo ");
                sbSQL.Append("         from (");

                // システムから変換された登録情報
                sbSQL.Append("             select ");
                sbSQL.Append("             risei.*, ");
                sbSQL.Append("             patmanage.syspatid, ");
                sbSQL.Append("             '' as sougoukei_r, ");
                sbSQL.Append("             '' as iryoukoujo ");

                sbSQL.Append("             from (");

                sbSQL.Append("                 select ");
                sbSQL.Append("                 csid, ");
                if (isSumup != true)
                {
                    sbSQL.Append("                 seino, ");
                }
                else
                {
                    sbSQL.Append("                 '' as seino, ");
                }
                sbSQL.Append("                 sdate, ");
                sbSQL.Append("                 edate, ");
                sbSQL.Append("                 convert(int, isnull(sougoukei, 0)) as sougoukei, ");
                sbSQL.Append("                 service_id, ");
                sbSQL.Append("                 systemid ");
                sbSQL.Append("                 from ");
                sbSQL.Append("                 " + riseidb + ".dbo.risei");
                sbSQL.Append("                 where ");
                sbSQL.Append("                 seidate like @yyyyMM + '%' and ");
                sbSQL.Append("                 seipage = '00' ");

                sbSQL.Append("             ) risei ");

                sbSQL.Append("             left join (select csid, systemname, networkid, syspatid from " + patientdb + ".dbo.patmanage) as patmanage ");
                sbSQL.Append("                 on (risei.csid = patmanage.csid and ");
                sbSQL.Append("                     risei.systemid = patmanage.systemname and ");
                sbSQL.Append("                     patmanage.networkid = (select networkid from " + kobetsudb + ".dbo.kanri_mst where code = '1')) ");

                // Grouping by csid and seino at each level means isSumup only controls whether
                // seino is blanked before grouping.
                sbSQL.Append("         ) risei group by csid, seino ");
            }

            sbSQL.Append("     ) risei group by csid, seino ");

            sbSQL.Append(" ) risei ");

            sbSQL.Append(" left join (select csid, yomi, name from " + patientdb + ".dbo.patient) patient on (risei.csid = patient.csid) ");
            // This patkinyuu subquery keeps the name csid, whereas the other overload renames it
            // to patkinyuucsid, so the filled tables of the two overloads differ in that column.
            sbSQL.Append(" left join (select csid, kinyuucode as kinyuuscode, syubetu, kouzano, yomi as zengin_pat_yomi from " + patientdb + ".dbo.patkinyuu) as patkinyuu ");
            sbSQL.Append("        on (risei.csid = patkinyuu.csid) ");
            sbSQL.Append(" left join (select scode, sitenyomi, sitencode,kinyuucode as kinyuu_code from " + patientdb + ".dbo.kinyuu_siten_mst) as kinyuusitenmst ");
            sbSQL.Append("        on (patkinyuu.kinyuuscode = kinyuusitenmst.scode) ");
            sbSQL.Append(" left join (select code, yomi as kinyuuyomi, kinyuucode from " + patientdb + ".dbo.kinyuu_mst) as kinyuumst ");
            sbSQL.Append("        on (kinyuusitenmst.kinyuu_code = kinyuumst.kinyuucode) ");
            // The client filter is applied after all environments have been aggregated and joined,
            // so the per-environment aggregates are still computed for every client in the month.
            sbSQL.Append(" WHERE risei.csid = @csid");

            string cmd_text = sbSQL.ToString();
            sbSQL = null;

            Execute(delegate(SqlConnection conn, SqlTransaction transaction)
            {
                using (SqlCommand cmd = CommandFactory.CreateCommand(conn))
                {
                    cmd.CommandText = cmd_text;
                    cmd.Parameters.AddWithValue("@yyyyMM", yyyyMM ?? "");
                    cmd.Parameters.AddWithValue("@csid", csid ?? "");


                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        if (da != null)
                        {
                            da.Fill(ds.Tables["risei"]);
                        }
                    }
                }
            }, EnvManager.ConnInfoControlDB);

            return ds;
        }

        /// <summary>
        /// Callback signature for Execute: the callback receives the open connection and the
        /// transaction argument, and fills its own result.
        /// </summary>
        private delegate void dExecute(SqlConnection conn, SqlTransaction transaction);

        /// <summary>
        /// Opens a connection from connInfo, runs the callback, and always closes and disposes the
        /// connection. Any exception from opening or from the callback is held until cleanup has
        /// finished and then thrown to the caller. Each call uses its own connection.
        /// </summary>
        private static void Execute(dExecute execute, ConnectionInfo connInfo)
        {
            Exception exc = null;
            SqlConnection conn = null;
            SqlTransaction transaction = null;
            try
            {
                // The connection is created and opened inside the try block, so a failure to
                // connect also goes through the finally cleanup and the rethrow below.
                conn = ConnectionFactory.CreateConnection(connInfo);
                conn.Open();
                // transaction is never assigned in this method, so the callback always receives
                // null. Every caller here builds its command from the connection alone.
                execute(conn, transaction);
            }
            catch (Exception ex)
            {
                // The exception is stored, not rethrown here, so the finally block can close the
                // connection first.
                exc = ex;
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
                    // Close runs only on a connection that is not already closed, and Dispose runs
                    // in every case once a connection object exists.
                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                    conn.Dispose();
                }
            }

            if (exc != null)
            {
                // The stored exception object is thrown again after cleanup, so callers see the
                // database error rather than a silent empty result.
                throw exc;
            }
        }


    }
}
