/*
 * Drives the WinForms main print window to check invoice preview and printing in the two report
 * layouts, and the sample preview on the settings screen. The constructor clears the shared SQL
 * data and the config DB and copies the report file into the test app folder. It also starts a
 * timer that answers every modal dialog and records "caption|text" in messages_. Open seeds rows
 * with Data, applies a config from Setting, searches January 2024 and selects the chosen users.
 * Tests then press buttons and inspect preview windows, their datasets, the viewer text and
 * console output captured by Printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ladybird.Config;
using Ladybird.Print;
using Xunit;

namespace Ladybird.Tests
{
    /// <summary>
    /// 請求書のプレビューと印刷 (Crystal の型 "1" と Pao の型 "2")、設定画面の見本プレビュー。
    /// ENV1 (たんぽぽ) に U1 (2 つのサービス、各 1 項目)、U2 (30 項目)、U3 (患者なし) の請求データを入れる。
    /// メッセージボックスはタイマーが答え (確認は はい)、"見出し|本文" を残す。Pao のプレビュー窓は欄の文字を残す。
    /// </summary>
    [Collection("SqlServer")]
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// Set only by Open; tests that never call Open leave it null, which is why Dispose uses ?.
        /// on it.
        /// </summary>
        private Ladybird.Main.Form form_;
        /// <summary>
        /// A WinForms timer ticks through the message loop, so it also fires inside a modal
        /// dialog's own loop; that is how it closes dialogs that would otherwise block a test.
        /// </summary>
        private readonly Timer timer_ = new Timer { Interval = 50 };
        /// <summary>
        /// Kept in the order the dialogs appeared, because tests compare the whole sequence and
        /// index into it.
        /// </summary>
        private readonly List<string> messages_ = new List<string>();

        public PrintTests()
        {
            // The one server is shared by the whole collection, so rows left by an earlier test
            // must go first; env_mst and kanri_mst stay.
            SqlServerFixture.Reset();
            TestApp.ResetConfigDb();
            Directory.CreateDirectory(Path.Combine(TestApp.Dir, "Report"));
            // Overwrite is on because a test deletes this copy, and the next test needs it back.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "Report_Riyouryou.rpt"), Path.Combine(TestApp.Dir, "Report", "Report_Riyouryou.rpt"), true);
            timer_.Tick += (s, e) =>
            {
                // Snapshot with ToArray, because setting DialogResult closes the form and changes
                // OpenForms while it is being walked.
                foreach (System.Windows.Forms.Form f in Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToArray())
                {
                    FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Message boxes that keep their text in a private msgbox_text field are read
                    // through reflection; any other modal form must hold exactly one TextBox, or
                    // Single throws inside the tick.
                    string text = field != null ? (string)field.GetValue(f) : f.Controls.OfType<TextBox>().Single().Text;
                    messages_.Add(f.Text + "|" + text);
                    // Only confirmations, which end in "よろしいですか？", get Yes, so a print request
                    // goes ahead; every other box is closed with OK.
                    f.DialogResult = text.EndsWith("よろしいですか？") ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer_.Start();
        }

        public void Dispose()
        {
            // The timer goes first, so no tick touches windows that are being torn down.
            timer_.Dispose();
            // ToArray again, since disposing a form removes it from OpenForms.
            foreach (System.Windows.Forms.Form f in Application.OpenForms.OfType<Ladybird.Print.Form>().ToArray()) f.Dispose();
            form_?.Dispose();
        }

        /// <summary>
        /// Seeds ENV1 (system 01) so that U1 gets two services with one item each, U2 gets 30 items
        /// on one service, and U3 has billing and a patmanage number but no patient row.
        /// </summary>
        private static void Data()
        {
            string sikibetu = "", rireki = "";
            foreach (string service in new[] { "16", "66", "22", "25", "52" })
            {
                // Links each service code to a resource "J"+code on TANPOPODB1; {0} is the service
                // and {1} the fixture server.
                sikibetu += string.Format("insert into sikibetu_mst values ('01', '{1}', 'TANPOPODB1', '{0}', 'J{0}');", service, SqlServerFixture.Server);
                // Every resource is in region '01' for the whole span, so the January 2024 lookups
                // find it.
                rireki += string.Format("insert into chiikikubun_rireki values ('J{0}', '20000101', '20991231', '01');", service);
            }
            SqlServerFixture.Exec("FLOWERS_CONTROLDB", sikibetu);
            SqlServerFixture.Exec("SOCRESRCDB1", rireki);
            // Region 01 prices 1140 and 1090 appear in the detail headers as 11.40円 and 10.90円 per
            // unit.
            SqlServerFixture.Exec("HOKENMASTERDB", "insert into codefile_mst values ('C001', '16', '20000101', '20991231', '訪問看護'), ('C001', '22', '20000101', '20991231', '通所リハ');"
                + "insert into chiikikubun_mst values ('01', '20000101', '20991231', '1級地');"
                + "insert into chiikikubun_price_mst values ('01', '16', '20000101', '20991231', '1140'), ('01', '22', '20000101', '20991231', '1090')");
            string cols = "csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei, sriyoudate, eriyoudate, riyou";
            // Gives "koumei01, kingaku01, …, koumei30, kingaku30", matching the 30 name/amount
            // pairs in U2's values.
            string items = string.Join(", ", Enumerable.Range(1, 30).Select(j => string.Format("koumei{0:00}, kingaku{0:00}", j)));
            // riyou has one character per day: U1's first row has '1' at days 5, 10 and 20 and the
            // second at day 10, which merge into 利用日 "1/5,10,20". Totals are 3 × 1000 = 3000 and 2
            // × 250 = 500, so 合計金額 is 3500.
            SqlServerFixture.Exec("RISEIDB1", "insert into risei (" + cols + ", koumei01, tanka01, suuryo01, tani01, kingaku01) values "
                + "('U1', '20240131', '1', '00', '20240101', '20240131', '16', '01', 3000, '20240105', '20240120', '0000100001000000000100000000000', '訪問看護費', '1000', '3', '回', '3000'), "
                + "('U1', '20240131', '2', '00', '20240101', '20240131', '22', '01', 500, '20240110', '20240110', '0000000001000000000000000000000', '食費', '250', '2', '食', '500');"
                + "insert into risei (" + cols + ", " + items + ") values ('U2', '20240131', '3', '00', '20240101', '20240131', '16', '01', 3000, '20240101', '20240131', '', "
                + string.Join(", ", Enumerable.Range(1, 30).Select(j => "'品目" + j + "', '100'")) + ");"
                + "insert into risei (" + cols + ") values ('U3', '20240131', '4', '00', '20240101', '20240131', '16', '01', 800, '', '', '')");
            // Only U1 has a care plan row, which becomes 居宅介護支援事業所名 "ケアプランA".
            SqlServerFixture.Exec("PATIENTDB", "insert into patient (csid, yomi, name, post, address) values ('U1', 'ﾔﾏﾀﾞ ﾀﾛｳ', '山田太郎', '100-0001', '東京都千代田区1-1'), ('U2', 'ｽｽﾞｷ ﾊﾅｺ', '鈴木花子', '', '');"
                + "insert into patmanage values ('U1', '01', 'NW01', '0001'), ('U2', '01', 'NW01', '0002'), ('U3', '01', 'NW01', '0003');"
                + "insert into kyotakusien_rireki values ('U1', '1', '20240101', '20241231', '0', 'ケアプランA')");
        }

        /// <summary>ENV1 だけの合算の設定 (明細に小計が付く)</summary>
        private static ConfigData Setting(string pattern)
        {
            // SINGLE_SUMUP "1" is what adds the [小計] rows after each service. pattern "1" gives
            // the Crystal layout and "2" the Pao layout.
            ConfigData c = new ConfigData { KEY = "1", NAME = "設定", SINGLE_SUMUP = "1", TARGET_ENV_COUNT = 1, SEIKYUU_PATTERN = pattern, SEIKYUU_PRINT_SHADE = "1",
                SEIKYUUMOTO_USE_FN = "0", SEIKYUUMOTO1 = "たんぽぽ事業所", SEIKYUUMOTO2 = "電話 000-0000", SEIKYUU_TITLE = "請求書", SEIKYUU_TITLE_COPY = "請求書（控）",
                SEIKYUU_TITLE_SOUGOUKEI = "ご請求金額", SEIKYUU_TITLE_SOUGOUKEI_CP = "ご請求金額（控）", RYOUSYUU_TITLE_SOUGOUKEI_CP = "領収金額（控）",
                SEIKYUU_COMMENT = "ありがとうございました", SEIKYUU_COMMENT_CP = "控えです", SEIKYUU_ADR = "1", SEIKYUU_POSTMARK = "1", SEIKYUU_PRINT_RIYOUBI = "1",
                SEIKYUU_SEIKYUU_NENGETSU_COMMENT = "分", SEIKYUU_RINO = "1", SEIKYUU_PRINT_IRYOUKOUJO = "1" };
            // One target environment, matching the system id '01' used by every row in Data.
            c.ENV_LIST = new List<ConfigData.Env> { new ConfigData.Env { NO = 1, SYSTEM_ID = "01", ENV_NAME = "ENV1", TARGET_FLG = 1, HYOJIJUN = 1 } };
            c.FONT_SIZE_LIST.Init();
            c.SERVICE_TITLE_LIST = new List<ConfigData.STitle>();
            return c;
        }

        /// <summary>設定を選んで 2024 年 1 月を検索し、csids の行を選ぶ</summary>
        private void Open(ConfigData c, params string[] csids)
        {
            // Data runs before the form opens so that the search below finds the rows.
            Data();
            DataAccess.SetConfig(c);
            form_ = new Ladybird.Main.Form();
            form_.Show();
            Application.DoEvents();
            C<ComboBox>("comboBoxConfig").SelectedIndex = 1;
            ((DateTimePicker)C<Control>("jpGGYYMMControl1").Controls.Find("dateTimePicker1", true).Single()).Value = new DateTime(2024, 1, 1);
            C<Button>("buttonSearch").PerformClick();
            // Lets the search fill the grid before the rows are selected.
            Application.DoEvents();
            DataGridView grid = C<DataGridView>("dataGridViewPrintList");
            grid.ClearSelection();
            // Every row is touched, so a row whose csid is not listed is left unselected.
            foreach (DataGridViewRow r in grid.Rows) r.Selected = csids.Contains(r.Cells["csid"].Value.ToString());
        }

        private T C<T>(string name) where T : Control
        {
            // The recursive search must find exactly one control with that name, or Single throws.
            return (T)form_.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Printing in these tests writes report fields to the console. The writer is swapped for
        /// the duration and restored in finally, even when print throws.
        /// </summary>
        private static string Printed(Action print)
        {
            TextWriter stdout = Console.Out;
            StringWriter w = new StringWriter();
            Console.SetOut(w);
            try { print(); } finally { Console.SetOut(stdout); }
            return w.ToString();
        }

        private static Ladybird.Print.Form[] Previews()
        {
            return Application.OpenForms.OfType<Ladybird.Print.Form>().ToArray();
        }

        private static string Viewer(Ladybird.Print.Form f)
        {
            // The viewer holds one TextBox whose lines read "field: value", which tests search
            // with Contains.
            return f.Controls.Find("crystalReportViewer1", true).Single().Controls.OfType<TextBox>().Single().Text;
        }

        [Fact]
        public void CrystalPreviewShowsDatasetOfFirstUserAndCopyThenStepsAndPrintsAll()
        {
            Open(Setting("1"), "U1", "U2");
            // With copy printing on, one preview window opens for the original and a second one
            // for the (控) copy.
            C<CheckBox>("checkBoxPrintCopy").Checked = true;
            C<Button>("buttonPreview").PerformClick();
            Application.DoEvents();

            Assert.Empty(messages_);
            Ladybird.Print.Form[] windows = Previews();
            Assert.Equal(new[] { "令和06年 1月分  山田太郎", "令和06年 1月分  山田太郎－（控）" }, windows.Select(w => w.Text));
            DS_Riyouryou.DT_MainRow m = windows[0].ds_.DT_Main[0];
            Assert.Equal(new[] { "請求書", "たんぽぽ事業所", "電話 000-0000", "山田太郎", "〒100-0001", "東京都千代田区1-1", "利用者番号:0001",
                " 令和06年 1月 1日 ～  令和06年 1月31日", "3500", "0", "ご請求金額", "1/5,10,20", "ケアプランA", "ありがとうございました" },
                new object[] { m.タイトル, m.請求元事業所名1, m.請求元事業所名2, m.請求先氏名, m.請求先郵便番号, m.請求先住所, m.利用者番号,
                    m.請求期間, m.合計金額, m.医療費控除額, m.合計金額タイトル, m.利用日, m.居宅介護支援事業所名, m.枠外コメント }.Select(o => o.ToString()));
            // Each service gives a header row with its period and region price, then its items
            // indented with an ideographic space, then a subtotal; 金額2 stays empty.
            Assert.Equal(new[] { "1:訪問看護 1/5～1/20【1級地：1単位当たり11.40円】::", "2:\u3000訪問看護費:3000:", "3: [小計]:3000:",
                "4:通所リハ 1/10～1/10【1級地：1単位当たり10.90円】::", "5:\u3000食費:500:", "6: [小計]:500:" },
                windows[0].ds_.DT_Detail.Select(d => d.行番号 + ":" + d.サービス内容 + ":" + d["金額"] + ":" + d["金額2"]));
            Assert.Contains("タイトル: 請求書" + Environment.NewLine, Viewer(windows[0]));
            Assert.Equal(new[] { "請求書（控）", "控えです" }, new[] { windows[1].ds_.DT_Main[0].タイトル, windows[1].ds_.DT_Main[0].枠外コメント });
            Assert.Contains("タイトル: 請求書（控）", Viewer(windows[1]));

            // ▶ で次の利用者 (前のレポートは閉じる)、全印刷は一覧の全員の原本 (控の窓なら控)
            Control viewer = windows[0].Controls.Find("crystalReportViewer1", true).Single();
            // ReportSource is read through reflection, and its Disposed event shows whether ▶
            // closes the previous report.
            System.ComponentModel.Component shown = (System.ComponentModel.Component)viewer.GetType().GetProperty("ReportSource").GetValue(viewer);
            bool closed = false;
            shown.Disposed += (s, e) => closed = true;
            ((Button)windows[0].Controls.Find("buttonNext", true).Single()).PerformClick();
            Assert.True(closed);
            Assert.Equal("令和06年 1月分  鈴木花子", windows[0].Text);
            // Reads as the second of the two users selected in the grid.
            Assert.Equal("  2/  2", windows[0].Controls.Find("labelCnt", true).Single().Text);
            Assert.Contains("サービス内容: \u3000品目30", Viewer(windows[0]));
            string printed = Printed(() => ((Button)windows[1].Controls.Find("buttonAllPrint", true).Single()).PerformClick());
            // Pressed on the copy window, so both users, U1 and U2, print as 請求書（控）.
            Assert.Equal(new[] { "タイトル: 請求書（控）", "タイトル: 請求書（控）" }, printed.Split('\n').Where(l => l.StartsWith("タイトル:")).Select(l => l.TrimEnd()));
            Assert.Contains("利用者名: 鈴木花子", printed);
            Assert.Empty(messages_);
        }

        [Fact]
        public void CrystalPrintSkipsUserWithoutDataAndReportsCompletion()
        {
            // U3 has no patient row, so only 山田太郎 reaches the printer.
            Open(Setting("1"), "U1", "U3");
            string printed = Printed(() => C<Button>("buttonPrint").PerformClick());

            Assert.Equal(new[] { "|印刷を開始します。よろしいですか？", "|印刷が完了しました" }, messages_);
            Assert.Equal(new[] { "利用者名: 山田太郎" }, printed.Split('\n').Where(l => l.StartsWith("利用者名:")).Select(l => l.TrimEnd()));

            // 帳票が開けない時はエラーだけを出し、完了とは言わない
            messages_.Clear();
            // Without the report file the print fails after the confirmation, so messages_[1] is
            // the error box.
            File.Delete(Path.Combine(TestApp.Dir, "Report", "Report_Riyouryou.rpt"));
            C<Button>("buttonPrint").PerformClick();
            Assert.Equal(2, messages_.Count);
            Assert.StartsWith("印刷エラー|印刷中にエラーが発生しました", messages_[1]);
        }

        [Fact]
        public void PaoPrintWritesInvoiceAndCopyFieldsAndBreaksPageAfterFullPage()
        {
            // Pattern "2" is the Pao layout; U2's 30 items overflow the first page.
            Open(Setting("2"), "U2");
            string printed = Printed(() => C<Button>("buttonPrint").PerformClick());

            Assert.Equal(new[] { "|印刷を開始します。よろしいですか？", "|印刷が完了しました" }, messages_);
            string[] lines = printed.Split('\n').Select(l => l.TrimEnd()).ToArray();
            // Except leaves the expected lines that were not printed, so an empty result means all
            // of them were printed.
            Assert.Empty(new[] { "タイトル = 請求書", "タイトル2 = 請求書（控）", "請求金額T = ご請求金額",
                "請求金額T2 = ご請求金額（控）", "請求先氏名 = 鈴木花子　様", "枠外コメント2 = 控えです", "サービス内容[11] = 訪問看護 1/1～1/31【1級地：1単位当たり11.40円】",
                "サービス内容[36] = 　品目25", "ページ = 鈴木花子様　ご利用分 Page:1" }.Except(lines));
            // 明細欄は 11～36 行: 品目26 から 2 ページ目の 11 行目
            string[] page2 = lines.SkipWhile(l => l != "--- 2 ページ ---").ToArray();
            // j - 15 maps 品目26 to row 11 and 品目30 to row 15; the subtotal follows at 16 and the
            // 以下余白 marker at 17.
            Assert.Equal(Enumerable.Range(26, 5).Select(j => "サービス内容[" + (j - 15) + "] = 　品目" + j).Concat(new[] { "サービス内容[16] =  [小計]",
                "サービス内容[17] = 　　　【以下余白】", "ページ = 鈴木花子様　ご利用分 Page:2" }), page2.Where(l => l.StartsWith("サービス内容[") || l.StartsWith("ページ =")));

            C<Button>("buttonPreview").PerformClick();
            // The Pao preview shows its field text in a box captioned プレビュー; index 2 follows the
            // two print dialogs.
            Assert.StartsWith("プレビュー|--- 1 ページ ---", messages_[2]);
        }

        [Fact]
        public void DatabaseErrorWhileGettingPrintDataShowsErrorBox()
        {
            Open(Setting("1"), "U1");
            // Dropping a table forces a query failure while the print data is read.
            SqlServerFixture.Exec("RISEIDB1", "drop table riseisetup");
            try
            {
                C<Button>("buttonPreview").PerformClick();
            }
            finally
            {
                // Reset only deletes rows, so the table must be recreated here or later tests in
                // the collection lose it.
                SqlServerFixture.Exec("RISEIDB1", "create table riseisetup (service_type char(2), code varchar(5), naiyou nvarchar(100))");
            }
            Assert.Single(messages_);
            Assert.StartsWith("データベースエラー|印刷データ取得中にエラーが発生しました", messages_[0]);
            // After the error box, no preview window may be left open.
            Assert.Empty(Previews());
        }
        [Fact]
        public void ReceiptDataOfUserWithoutReceiptRowsIsEmpty()
        {
            Data();
            // Data inserts no receipt rows, so both tables come back empty rather than failing.
            DataSet ds = Ladybird.Main.DataAccess.GetRyousyuuData("202401", "U1", "1", GarleLix.EnvManager.WorkableEnvList.Where(e => e.ENV_NAME == "ENV1").ToList());
            Assert.Equal(0, ds.Tables["detail"].Rows.Count);
            Assert.Equal(0, ds.Tables["detail_item"].Rows.Count);
        }

        [Fact]
        public void SettingScreenPreviewsSampleWithTheSettingBeingEdited()
        {
            // The settings screen is opened on its own, with no main window behind it.
            using (ConfigForm config = new ConfigForm("", false))
            {
                config.Show();
                ((Button)config.Controls.Find("buttonCreate", true).Single()).PerformClick();
                ((CustomTextBox)config.Controls.Find("Seikyuumoto1", true).Single()).Value = "見本の事業所";
                ((ConfigTextBox)config.Controls.Find("Seikyuu_Title", true).Single()).Value = "御請求書";
                ((ConfigTextBox)config.Controls.Find("Ryousyuu_Title", true).Single()).Value = "領収証";
                ((Button)config.Controls.Find("buttonPreviewSeikyuu", true).Single()).PerformClick();
                ((Button)config.Controls.Find("buttonPreviewRyousyuu", true).Single()).PerformClick();

                Ladybird.Print.Form[] windows = Previews();
                Assert.Equal(new[] { "御請求書", "領収証" }, windows.Select(w => w.ds_.DT_Main[0].タイトル));
                // The invoice preview is not in receipt mode; the receipt preview is.
                Assert.Equal(new[] { false, true }, windows.Select(w => w.ryousyuPrint_));
                Assert.Contains("請求元事業所名1: 見本の事業所", Viewer(windows[0]));
                // 親がないので利用者の移動と印刷のボタンは出ない
                Assert.False(windows[0].Controls.Find("buttonAllPrint", true).Single().Visible);
                Assert.Empty(messages_);
            }
        }
    }
}
