/*
 * Gives the ReportClass base the name of the embedded report resource. All three overrides return
 * fixed values, and their setters discard any assignment.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Ladybird.Report
{
    /// <summary>
    /// 埋め込みの口座振替一覧レポート (Report_ZenginFormatList.rpt) の型付きクラス。
    /// </summary>
    public class Report_ZenginFormatList : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public Report_ZenginFormatList()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "Report_ZenginFormatList.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                // The same file name as ResourceName, prefixed with the Ladybird.Report namespace.
                return "Ladybird.Report.Report_ZenginFormatList.rpt";
            }
            set
            {
            }
        }
    }
}
