/*
 * Holds one environment's system ID and name plus its database connection entries, kept both in
 * order in a list and in a dictionary keyed by data source name so GetDBInfo can find one
 * directly.
 */
namespace GarleLix
{
    using System.Collections.Generic;

    public class EnvMst
    {
        public List<DBInfo> DBINFO_LIST
        {
            // Keeps the given list reference and rebuilds the dictionary from it, so later
            // AddDBInfo calls also add to the caller's list.
            set
            {
                dbInfoList_ = value;
                dDbInfoList_.Clear();
                foreach (DBInfo info in dbInfoList_)
                {
                    dDbInfoList_.Add(info.DATASOURCE_NAME,info);
                }
            }
        }

        public void AddDBInfo(DBInfo dbinfo)
        {
            dbInfoList_.Add(dbinfo);
            // Data source names must be unique within an environment; a duplicate makes
            // Dictionary.Add throw.
            dDbInfoList_.Add(dbinfo.DATASOURCE_NAME,dbinfo);
        }

        public DBInfo GetDBInfo(string datasourceName)
        {
            if (dDbInfoList_.ContainsKey(datasourceName))
            {
                return dDbInfoList_[datasourceName];
            }
            return null;
        }

        public DBInfo[] GetKobetsuDBInfo()
        {
             return null;
        }

        private List<DBInfo> dbInfoList_ = new List<DBInfo>();
        private Dictionary<string, DBInfo> dDbInfoList_ = new Dictionary<string, DBInfo>();
        public string SYSTEM_ID = "";
        public string ENV_NAME = "";
        public class DBInfo
        {
            public string DATASOURCE_NAME = "";
            public string DATABASE_NAME = "";
            public string SQL_SERVERNAME = "";
            public string SQL_USERID = "";
            public string SQL_PASSWORD = "";
        }
    }
}
