/*
 * A year-and-month input for the Japanese era calendar. The picker holds the value and shows only
 * the month. The label to its left shows era and year, and the ValueChanged handler recomputes it
 * with Utility.ConvertJpDateTime and the format "ggyy年". Reads come straight from the picker's
 * Value.
 */
using System;
using System.Windows.Forms;

using GarleLix;

namespace Ladybird.Main
{
    /// <summary>
    /// 和暦の年月を入力するコントロール
    /// 元号と年は月の選択に合わせて表示する
    /// </summary>
    public partial class JpGGYYMMControl : UserControl
    {
        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public JpGGYYMMControl()
        {
            InitializeComponent();
            // The handler is run once by hand so that the label follows the picker's starting
            // value rather than the text set in the designer.
            this.dateTimePicker1_ValueChanged(this.dateTimePicker1, EventArgs.Empty);
        }

        /// <summary>
        /// 選択中の年月（日は使わない）
        /// </summary>
        public DateTime GetDateTime
        {
            get { return this.dateTimePicker1.Value; }
        }

        /// <summary>
        /// 選択中の年月を西暦の書式で返す
        /// </summary>
        /// <param name="format">書式（例："yyyyMM"）</param>
        /// <returns>西暦の文字列</returns>
        public string GetValue(string format)
        {
            return this.dateTimePicker1.Value.ToString(format);
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            //元号と年の表示
            this.gengoNen.Text = Utility.ConvertJpDateTime(this.dateTimePicker1.Value, "ggyy年");
        }
    }
}
