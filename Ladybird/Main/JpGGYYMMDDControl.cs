/*
 * A date input for the Japanese era calendar. The picker shows month and day, and two labels in
 * front of it show the era ("gg") and the year ("yy年"). The picker's ValueChanged handler
 * recomputes both labels from its value. SetValue writes the picker, which then refreshes the
 * labels, and GetDateTime and GetJpValue read the picker directly.
 */
using System;
using System.Windows.Forms;

using GarleLix;

namespace Ladybird.Main
{
    /// <summary>
    /// 和暦の年月日を入力するコントロール
    /// 元号と年は月日の選択に合わせて表示する
    /// </summary>
    public partial class JpGGYYMMDDControl : UserControl
    {
        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public JpGGYYMMDDControl()
        {
            InitializeComponent();
            // Without this call, the era and year labels would keep their designer text until the
            // user first changes the picker.
            this.tukiHi_ValueChanged(this.tukiHi, EventArgs.Empty);
        }

        /// <summary>
        /// 選択中の日付
        /// </summary>
        public DateTime GetDateTime
        {
            get { return this.tukiHi.Value; }
        }

        /// <summary>
        /// 選択中の日付を和暦の書式で返す
        /// </summary>
        /// <param name="format">書式（例：" ggyy年  M月  d日"）</param>
        /// <returns>和暦の文字列</returns>
        public string GetJpValue(string format)
        {
            return Utility.ConvertJpDateTime(this.tukiHi.Value, format);
        }

        /// <summary>
        /// 日付を設定する
        /// </summary>
        /// <param name="value">日付</param>
        public void SetValue(DateTime value)
        {
            // A value different from the current one raises ValueChanged, so the era and year
            // labels follow without a separate call.
            this.tukiHi.Value = value;
        }

        private void tukiHi_ValueChanged(object sender, EventArgs e)
        {
            //元号と年の表示
            this.gengo.Text = Utility.ConvertJpDateTime(this.tukiHi.Value, "gg");
            this.gengoNen.Text = Utility.ConvertJpDateTime(this.tukiHi.Value, "yy年");
        }
    }
}
