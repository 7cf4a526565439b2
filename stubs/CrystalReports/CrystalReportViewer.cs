// SAP Crystal Reports の代用品 (CrystalDecisions.Windows.Forms)。
// プレビューの代わりに、レポートの文字 (印刷で標準出力に書くものと同じ) を読み取り専用の欄に出す。
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private TextBox textBox_;
        private object reportSource_;

        public CrystalReportViewer()
        {
            textBox_ = new TextBox();
            textBox_.Multiline = true;
            textBox_.ReadOnly = true;
            textBox_.WordWrap = false;
            textBox_.ScrollBars = ScrollBars.Both;
            textBox_.Dock = DockStyle.Fill;
            Controls.Add(textBox_);
        }

        public object ReportSource
        {
            get { return reportSource_; }
            set
            {
                reportSource_ = value;
                // Only a ReportDocument produces text here. Any other source, such as a file path
                // string, which the real viewer would load, leaves the box empty.
                ReportDocument doc = value as ReportDocument;
                textBox_.Text = (doc == null ? "" : doc.ToText());
            }
        }

        /// <summary>
        /// 倍率 (%) に合わせて文字の大きさを変える
        /// </summary>
        public void Zoom(int zoomLevel)
        {
            textBox_.Font = new Font(Font.FontFamily, Font.Size * zoomLevel / 100);
        }

        // 以下は画面の設定として預かるだけ
        public int ActiveViewIndex { get; set; }

        public bool DisplayBackgroundEdge { get; set; }

        public bool DisplayGroupTree { get; set; }

        public bool EnableDrillDown { get; set; }

        public string SelectionFormula { get; set; }

        public bool ShowCloseButton { get; set; }

        public bool ShowGroupTreeButton { get; set; }

        public bool ShowRefreshButton { get; set; }

        public string ViewTimeSelectionFormula { get; set; }
    }
}
