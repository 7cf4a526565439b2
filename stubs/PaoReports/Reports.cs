// Pao@Office Reports.net (Pao.Reports) の代用品。
// Ladybird が呼ぶ部分だけを持つ。様式ファイル (.prepd) は読まず (在ることだけを確かめる)、何も描かない。
// ページごとに Write の呼び出しを順に「オブジェクト名[番号] = 値」の行として預かり、Output で出す:
// GetReport のものは標準出力に書き、GetPreview のものは z_TitleText を題にした窓の読み取り専用の欄に出す。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Pao.Reports
{
    /// <summary>
    /// 帳票
    /// </summary>
    public interface IReport
    {
        void LoadDefFile(string fileName);

        void PageStart();

        void PageEnd();

        void Write(string objectName, string value);

        void Write(string objectName, string value, int index);

        void Write(string objectName, int index);

        void Output();

        bool DisplayDialog { get; set; }

        int MarginTop { get; set; }

        int MarginLeft { get; set; }

        Z_Objects z_Objects { get; }

        Z_PreviewWindow z_PreviewWindow { get; }
    }

    /// <summary>
    /// 帳票を作る
    /// </summary>
    public static class ReportCreator
    {
        /// <summary>
        /// 印刷用 (Output で標準出力に書く)
        /// </summary>
        public static IReport GetReport()
        {
            return new Report(false);
        }

        /// <summary>
        /// プレビュー用 (Output で窓に出す)
        /// </summary>
        public static IReport GetPreview()
        {
            return new Report(true);
        }
    }

    /// <summary>
    /// 様式上のオブジェクト。SetObject で選んだものの書式を z_Text から変える
    /// </summary>
    public class Z_Objects
    {
        private Dictionary<string, Z_Text> texts_ = new Dictionary<string, Z_Text>();
        private Z_Text current_;

        public void SetObject(string objectName, int index)
        {
            string key = objectName + "[" + index + "]";
            if (!texts_.TryGetValue(key, out current_))
            {
                current_ = new Z_Text();
                texts_.Add(key, current_);
            }
        }

        public Z_Text z_Text
        {
            get { return current_; }
        }
    }

    public class Z_Text
    {
        private Z_FontAttr fontAttr_ = new Z_FontAttr();

        public Z_FontAttr z_FontAttr
        {
            get { return fontAttr_; }
        }
    }

    /// <summary>
    /// 書体 (文字だけを出すので、預かるだけ)
    /// </summary>
    public class Z_FontAttr
    {
        public string Name { get; set; }

        public float Size { get; set; }
    }

    /// <summary>
    /// プレビュー窓の設定
    /// </summary>
    public class Z_PreviewWindow
    {
        /// <summary>
        /// Only z_TitleText reaches the window in this stub; the other flags hide nothing, unlike
        /// the real preview.
        /// </summary>
        public bool z_VisibleMenu { get; set; }

        public bool z_VisibleSaveButton { get; set; }

        public bool z_VisibleOpenButton { get; set; }

        public string z_TitleText { get; set; }
    }

    internal class Report : IReport
    {
        private bool preview_;
        private List<List<string>> pages_ = new List<List<string>>();
        private List<string> page_;
        private Z_Objects objects_ = new Z_Objects();
        private Z_PreviewWindow previewWindow_ = new Z_PreviewWindow();

        internal Report(bool preview)
        {
            preview_ = preview;
        }

        /// <summary>
        /// 様式ファイルを開く。ファイルが無ければ例外。中身は読まない
        /// </summary>
        public void LoadDefFile(string fileName)
        {
            // Windows 形式のパス (\ 区切り) も開けるようにする
            if (!File.Exists(fileName.Replace('\\', Path.DirectorySeparatorChar)))
            {
                throw new FileNotFoundException("様式ファイルを開けません: " + fileName, fileName);
            }
        }

        /// <summary>
        /// 新しいページを始める (閉じていないページは捨てる)
        /// </summary>
        public void PageStart()
        {
            page_ = new List<string>();
        }

        public void PageEnd()
        {
            pages_.Add(page_);
            page_ = null;
        }

        public void Write(string objectName, string value)
        {
            page_.Add(objectName + " = " + value);
        }

        public void Write(string objectName, string value, int index)
        {
            page_.Add(objectName + "[" + index + "] = " + value);
        }

        public void Write(string objectName, int index)
        {
            page_.Add(objectName + "[" + index + "]");
        }

        public void Output()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pages_.Count; i++)
            {
                sb.AppendLine("--- " + (i + 1) + " ページ ---");
                foreach (string line in pages_[i])
                {
                    sb.AppendLine(line);
                }
            }

            if (!preview_)
            {
                Console.Out.Write(sb.ToString());
                Console.Out.Flush();
                return;
            }

            using (Form form = new Form())
            {
                TextBox textBox = new TextBox();
                textBox.Multiline = true;
                textBox.ReadOnly = true;
                textBox.WordWrap = false;
                textBox.ScrollBars = ScrollBars.Both;
                textBox.Dock = DockStyle.Fill;
                textBox.Text = sb.ToString();
                form.Text = previewWindow_.z_TitleText;
                form.ClientSize = new Size(760, 600);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Controls.Add(textBox);
                form.ShowDialog();
            }
        }

        public bool DisplayDialog { get; set; }

        /// <summary>
        /// The margins are stored only and shift nothing here, unlike the real report, where they
        /// offset the printout.
        /// </summary>
        public int MarginTop { get; set; }

        public int MarginLeft { get; set; }

        public Z_Objects z_Objects
        {
            get { return objects_; }
        }

        public Z_PreviewWindow z_PreviewWindow
        {
            get { return previewWindow_; }
        }
    }
}
