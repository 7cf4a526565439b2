/*
 * Maps two-character system IDs to fixed reference data built once in the static constructor: a
 * short name, a description and up to three data source names per system, plus the service type
 * codes each system covers. The lookup methods only read these tables. Unknown IDs give an empty
 * name, three empty data source names, or null for the service list, so callers of
 * GetServiceTypeList must check for null.
 */
namespace GarleLix
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// 各社設定等、フラワーズに関する一般的なメソッド群
    /// </summary>
    public class FlowersNEXT
    {
        /// <summary>
        /// Each array has five entries: index 0 is the short name returned by GetSysName, 1 a
        /// description, and 2 to 4 the data source names returned by GetKobetsuDatasourceName, with
        /// empty strings for unused slots.
        /// </summary>
        private static Dictionary<string, string[]> dSystem_ = new Dictionary<string, string[]>();
        /// <summary>
        /// Service type codes per system ID; arrays vary in length, and one code can belong to
        /// several systems, such as "43" under 04, 13, 14, 15 and 16.
        /// </summary>
        private static Dictionary<string, string[]> dService_ = new Dictionary<string, string[]>();

        private FlowersNEXT()
        {
        }

        //データベース名、システム名登録
        static FlowersNEXT()
        {
            //システム名の登録
            dSystem_.Add("01", new string[] { "たんぽぽ", "介護老人保健システム", "TANPOPODB", "SHRTNURSEDB", "DAYCAREDB" });
            // Only systems 01 and 12 fill all three data source slots; the rest use one, and ID 03
            // is not registered at all.
            dSystem_.Add("02", new string[] { "コスモス", "訪問看護システム", "COSMOSDB", "", "" });
            dSystem_.Add("04", new string[] { "あじさい", "MDS-RAPs方式", "AJISAIDB", "", "" });
            dSystem_.Add("05", new string[] { "すみれ", "訪問介護システム", "SUMIREDB", "", "" });
            dSystem_.Add("06", new string[] { "あさがおⅠ", "通所介護システム", "ASAGAODB", "", "" });
            dSystem_.Add("07", new string[] { "あやめ", "通所リハビリシステム", "AYAMEDB", "", "" });
            dSystem_.Add("08", new string[] { "ラベンダー", "訪問リハビリシステム", "RABENDADB", "", "" });
            dSystem_.Add("09", new string[] { "すいせん", "訪問入浴システム", "SUISENDB", "", "" });
            dSystem_.Add("10", new string[] { "もみじ", "居宅療養管理システム", "MOMIJIDB", "", "" });
            dSystem_.Add("11", new string[] { "つくし", "福祉用具貸与システム", "RENTALDB", "", "" });
            dSystem_.Add("12", new string[] { "なのはなⅠ", "介護福祉施設システム", "NANOHANADB", "SHRTLIVEDB", "DAYSERVICEDB" });
            dSystem_.Add("13", new string[] { "すずらん", "包括的自立支援プログラム方式", "SUZURANDB", "", "" });
            dSystem_.Add("14", new string[] { "パンジー", "居宅サービスガイドライン方式", "PANSYDB", "", "" });
            dSystem_.Add("15", new string[] { "いちょう", "MDS-HC方式", "ICHOUDB", "", "" });
            dSystem_.Add("16", new string[] { "ひまわり", "居宅介護支援事業者システム", "HIMAWARIDB", "", "" });
            dSystem_.Add("17", new string[] { "スイートピーⅡ", "グループホームシステム", "GRPHOMEDB", "", "" });
            dSystem_.Add("18", new string[] { "フリージア", "介護療養型医療施設システム", "RYOYOGATADB", "", "" });
            dSystem_.Add("19", new string[] { "クローバーⅠ", "特定施設システム", "CAREHOUSEDB", "", "" });
            dSystem_.Add("20", new string[] { "あさがおⅡ", "認知相対応型通所介護システム", "ASAGAO2DB", "", "" });
            dSystem_.Add("21", new string[] { "クローバーⅡ", "地域密着型特定施設システム", "CAREHOUSE2DB", "", "" });
            dSystem_.Add("22", new string[] { "なのはなⅡ", "地域密着型介護福祉システム", "NANOHANA2DB", "", "" });
            dSystem_.Add("23", new string[] { "ききょう", "小規模多機能型居宅介護システム", "KIKYODB", "", "" });
            // System IDs 23, 24 and 25 all name the same data source, so a data source lookup
            // cannot tell them apart.
            dSystem_.Add("24", new string[] { "ききょうPlan", "小規模対応型居宅介護システム", "KIKYODB", "", "" });
            dSystem_.Add("25", new string[] { "ききょうⅡ", "看護小規模対応型居宅介護システム", "KIKYODB", "", "" });
            //サービス名の登録
            dService_.Add("01", new string[] { "16", "66", "22", "25", "52" });
            // The keys match those of the system table, so every registered system also has a
            // service list.
            dService_.Add("02", new string[] { "13", "63" });
            dService_.Add("04", new string[] { "43" });
            dService_.Add("05", new string[] { "11", "61", "A1", "A2", "A3", "A4" });
            dService_.Add("06", new string[] { "15", "65", "78", "A5", "A6", "A7", "A8" });
            dService_.Add("07", new string[] { "16", "66" });
            dService_.Add("08", new string[] { "14", "64" });
            dService_.Add("09", new string[] { "12", "62" });
            dService_.Add("10", new string[] { "31", "34" });
            dService_.Add("11", new string[] { "17", "67" });
            dService_.Add("12", new string[] { "15", "65", "21", "24", "51", "A5", "A6", "A7", "A8" });
            dService_.Add("13", new string[] { "43" });
            dService_.Add("14", new string[] { "43" });
            dService_.Add("15", new string[] { "43" });
            dService_.Add("16", new string[] { "43" });
            dService_.Add("17", new string[] { "32", "37", "38", "39" });
            dService_.Add("18", new string[] { "23", "26", "53" });
            dService_.Add("19", new string[] { "27", "33", "35" });
            dService_.Add("20", new string[] { "72", "74" });
            dService_.Add("21", new string[] { "28", "36" });
            dService_.Add("22", new string[] { "54" });
            dService_.Add("23", new string[] { "73", "75" ,"68","69" });
            dService_.Add("24", new string[] { "73", "75" });
            dService_.Add("25", new string[] { "77", "79" });
        }

        //システム名称をsysIDで取得
        public static string GetSysName(string sysID)
        {
            // An unknown ID, such as the unregistered "03", returns an empty string rather than
            // throwing.
            if (dSystem_.ContainsKey(sysID))
            {
                return dSystem_[sysID][0];
            }
            return "";
        }

        public static string GetDatasourceName(string sysID, string serviceID)
        {
            return "";
        }

        /// <summary>
        /// システムIDから個別データソース名を取得する。
        /// </summary>
        /// <param name="sysID">たんぽぽ、なのはな、ひまわり等のシステム識別用ID</param>
        public static string[] GetKobetsuDatasourceName(string sysID)
        {
            if (dSystem_.ContainsKey(sysID))
            {
                // Copies slots 2 to 4 into a new three-element array, so callers always get three
                // entries; for "02" that is the system's single data source followed by two empty
                // strings.
                return new string[] { dSystem_[sysID][2], dSystem_[sysID][3], dSystem_[sysID][4] };
            }
            // Unknown IDs give the same three-entry shape, all empty, so callers can loop without
            // a null check.
            return new string[] { "", "", "" };
        }

        /// <summary>
        /// システムIDから組み込まれているサービスIDの列を取得する
        /// </summary>
        /// <param name="sysID">たんぽぽ、なのはな、ひまわり等のシステム識別用ID</param>
        public static List<string> GetServiceTypeList(string sysID)
        {
            List<string> lstRes = null;
            if (dService_.ContainsKey(sysID))
            {
                // Copies the array into a new list, so callers may change it without affecting the
                // table.
                lstRes = new List<string>(dService_[sysID]);
            }
            // Null, not an empty list, when the ID is unknown.
            return lstRes;
        }
    }
}
