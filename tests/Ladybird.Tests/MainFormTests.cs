/*
 * Builds the main screen directly and drives it: choosing a setting, searching a month and reading
 * the result grid, with data put into the SQL Server fixture. The constructor resets that fixture
 * and the settings file. It also starts a timer that closes each modal form with OK, recording
 * caption|text for message boxes and the type name for other forms. Open stores the given settings
 * before creating the form, and Rows joins the chosen cells of each grid row with colons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ladybird.Config;
using Xunit;

namespace Ladybird.Tests
{
    /// <summary>
    /// メイン画面 (Ladybird.Main.Form) を実際に作って操作する。ライセンス確認の後ろから直接作る。
    /// 環境は SQL Server の代用品の ENV1 (01 たんぽぽ) と ENV2 (12 なのはな)、設定ファイルは TestApp の一時ファイル。
    /// メッセージボックスはタイマーが閉じ、"見出し|本文" を messages_ に残す。
    /// </summary>
    [Collection("SqlServer")]
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Stays null until Open, hence the null check in Dispose.
        /// </summary>
        private Ladybird.Main.Form form_;
        private readonly Timer timer_ = new Timer { Interval = 50 };
        private readonly List<string> messages_ = new List<string>();

        public MainFormTests()
        {
            SqlServerFixture.Reset();
            TestApp.ResetConfigDb();
            timer_.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Forms without the message field are recorded by type name, which is how
                    // opening the settings screen shows up.
                    messages_.Add(text != null ? f.Text + "|" + text.GetValue(f) : f.GetType().Name);
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer_.Start();
        }

        public void Dispose()
        {
            timer_.Dispose();
            form_?.Dispose();
        }

        /// <summary>設定を保存する。envs は "systemid envname" (すべて対象)</summary>
        private static ConfigData Setting(string key, string name, string sumup, params string[] envs)
        {
            ConfigData c = new ConfigData { KEY = key, NAME = name, SINGLE_SUMUP = sumup, TARGET_ENV_COUNT = envs.Length };
            // Each env string splits on a space into system id and name, so names must not contain
            // spaces. NO and HYOJIJUN are 1-based in argument order, and every environment is
            // targeted.
            c.ENV_LIST = envs.Select((e, i) => new ConfigData.Env { NO = i + 1, SYSTEM_ID = e.Split(' ')[0], ENV_NAME = e.Split(' ')[1], TARGET_FLG = 1, HYOJIJUN = i + 1 }).ToList();
            // The font list and an empty title list give SetConfig complete data.
            c.FONT_SIZE_LIST.Init();
            c.SERVICE_TITLE_LIST = new List<ConfigData.STitle>();
            return c;
        }

        private void Open(params ConfigData[] settings)
        {
            // The settings are stored before the form is created, and the form then lists them in
            // its combo box.
            foreach (ConfigData c in settings) DataAccess.SetConfig(c);
            form_ = new Ladybird.Main.Form();
            form_.Show();
            Application.DoEvents();
        }

        private T C<T>(string name) where T : Control
        {
            return (T)form_.Controls.Find(name, true).Single();
        }

        private DataGridView Grid => C<DataGridView>("dataGridViewPrintList");
        private SplitContainer Split => C<SplitContainer>("splitContainerMain");

        /// <summary>
        /// Sets the inner DateTimePicker of the era month control to day 1 of the month, then
        /// presses search and pumps messages.
        /// </summary>
        private void Search(int year, int month)
        {
            ((DateTimePicker)C<Control>("jpGGYYMMControl1").Controls.Find("dateTimePicker1", true).Single()).Value = new DateTime(year, month, 1);
            C<Button>("buttonSearch").PerformClick();
            Application.DoEvents();
        }

        private string[] Rows(params string[] cols)
        {
            // An empty cell contributes nothing, so a row without an error shows two colons in a
            // row.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(":", cols.Select(c => r.Cells[c].Value))).ToArray();
        }

        /// <summary>たんぽぽ (ENV1) の 5 サービスに地域区分を付け、利用者の請求データを入れる</summary>
        private static void RiseiData()
        {
            string sikibetu = "", rireki = "";
            // Each of the five service codes gets an identification row pointing at the fixture
            // server and a region history row covering the search range, under code J plus the
            // service code.
            foreach (string service in new[] { "16", "66", "22", "25", "52" })
            {
                sikibetu += string.Format("insert into sikibetu_mst values ('01', '{1}', 'TANPOPODB1', '{0}', 'J{0}');", service, SqlServerFixture.Server);
                rireki += string.Format("insert into chiikikubun_rireki values ('J{0}', '20000101', '20991231', '01');", service);
            }
            SqlServerFixture.Exec("FLOWERS_CONTROLDB", sikibetu);
            SqlServerFixture.Exec("SOCRESRCDB1", rireki);
            // U1 has one row for service 70; U2 has two rows, of 3000 and 500, with overlapping
            // periods; U3 has no billing row.
            SqlServerFixture.Exec("RISEIDB1", "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei) values "
                + "('U1', '20240131', '1', '00', '20240101', '20240131', '70', '01', 12000), ('U2', '20240131', '2', '00', '20240105', '20240120', '16', '01', 3000), "
                + "('U2', '20240131', '2', '00', '20240110', '20240125', '22', '01', 500)");
            // All three users are in the patient and management tables with four-digit ids, which
            // the grid shows as syspatid.
            SqlServerFixture.Exec("PATIENTDB", "insert into patient (csid, yomi, name) values ('U1', 'ﾔﾏﾀﾞ ﾀﾛｳ', '山田太郎'), ('U2', 'ｽｽﾞｷ ﾊﾅｺ', '鈴木花子'), ('U3', 'ｻﾄｳ ｼﾞﾛｳ', '佐藤次郎');"
                + "insert into patmanage values ('U1', '01', 'NW01', '0001'), ('U2', '01', 'NW01', '0002'), ('U3', '01', 'NW01', '0003')");
        }


        [Fact]
        public void ChoosingASettingEnablesSearchAndShowsItsSystemsAndSumup()
        {
            ConfigData both = Setting("2", "合算の設定", "1", "01 ENV1", "12 ENV2");
            both.ZENGIN_ENABLE = "1";
            Open(Setting("1", "単独の設定", "0", "01 ENV1"), both);
            ComboBox combo = C<ComboBox>("comboBoxConfig");
            // Index 0 is a prompt, so index 1 is the combined setting here.
            Assert.Equal(new object[] { "使用する設定を選択してください", "合算の設定", "単独の設定" }, combo.Items.Cast<object>());
            // Search stays disabled until a real setting is chosen.
            Assert.False(C<Button>("buttonSearch").Enabled);

            combo.SelectedIndex = 1;
            Assert.True(C<Button>("buttonSearch").Enabled);
            // The target label joins the system names of the setting's environments with a slash.
            Assert.Equal("たんぽぽ/なのはなⅠ", C<Label>("labelTargetSystem").Text);
            Assert.Equal("合算", C<Label>("labelSumupDiv").Text);
            C<RadioButton>("radioButtonZengin").Checked = true;
            Assert.Equal("全銀", C<Label>("labelSumupDiv").Text);

            // 全銀協変換のない設定に替えると請求書印刷に戻る
            combo.SelectedIndex = 2;
            Assert.Equal("たんぽぽ", C<Label>("labelTargetSystem").Text);
            Assert.Equal("単独", C<Label>("labelSumupDiv").Text);
            Assert.False(C<RadioButton>("radioButtonZengin").Enabled);
            Assert.True(C<RadioButton>("radioButtonPrintSeikyuu").Checked);
        }

        [Fact]
        public void SearchListsUsersWithTotalsPeriodAndServiceKindThenBackReturnsToSearch()
        {
            RiseiData();
            ConfigData c = Setting("1", "設定", "0", "01 ENV1");
            c.SEIKYUU_PRINT_ISSUE_DATE = "1";
            Open(c);
            Search(2024, 1);

            Assert.Empty(messages_);
            // 発行年月日は印刷する設定なので入力でき、空欄で印刷にすると入力できない。引落年月日は印刷しない設定
            Assert.True(C<Control>("jpGGYYMMDDControl1").Enabled);
            Assert.False(C<Control>("jpGGYYMMDDRyousyubi").Enabled);
            C<CheckBox>("checkBoxEmptyDate").Checked = true;
            Assert.False(C<Control>("jpGGYYMMDDControl1").Enabled);
            // A search switches the screen: the criteria panel is disabled and the result panel
            // enabled.
            Assert.False(Split.Panel1.Enabled);
            Assert.True(Split.Panel2.Enabled);
            // U2's two rows merge into one line. The period runs from the earliest start to the
            // latest end, and the total is 3000 + 500 = 3500. Mixed services show as combined, and
            // U1's service 70 shows as medical.
            Assert.Equal(new[] { "0001:山田太郎: 令和06年 1月 1日 ～  令和06年 1月31日:12000:医療",
                "0002:鈴木花子: 令和06年 1月 5日 ～  令和06年 1月25日:3500:合算" },
                Rows("syspatid", "name", "kikan", "sougoukei", "service_id"));
            // Print stays disabled until a row is selected.
            Assert.False(C<Button>("buttonPrint").Enabled);
            Grid.Rows[1].Selected = true;
            Assert.True(C<Button>("buttonPrint").Enabled);

            // 一覧を出している間、ファイル＞設定は設定画面を参照のみで開く
            ((ToolStripMenuItem)C<MenuStrip>("menuStrip1").Items[0]).DropDownItems[0].PerformClick();
            // The refusal has an empty caption; then the settings screen opens modally and the
            // timer closes it. Only the first line of each entry is compared.
            Assert.Equal(new[] { "|処理中に設定項目は変更できません。", "ConfigForm" }, messages_.Select(m => m.Split('\n')[0]));

            C<Button>("buttonBack").PerformClick();
            Assert.True(Split.Panel1.Enabled);
            Assert.False(Split.Panel2.Enabled);
            // Back returns to search mode and clears the grid.
            Assert.Equal(0, Grid.RowCount);
        }

        [Fact]
        public void MonthWithNoDataShowsMessageAndStaysInSearchMode()
        {
            RiseiData();
            Open(Setting("1", "設定", "0", "01 ENV1"));
            Search(2024, 2);

            // The billing data covers January only, so February finds nothing.
            Assert.Equal(new[] { "検索結果|条件に該当するデータはありません" }, messages_);
            Assert.True(Split.Panel1.Enabled);
            Assert.False(Split.Panel2.Enabled);
        }

        [Fact]
        public void SettingWithEnvironmentNotInEnvMstIsRefused()
        {
            RiseiData();
            // System 05 is not in the environment master, so the search is refused before any rows
            // are loaded.
            Open(Setting("1", "設定", "0", "01 ENV1", "05 OFF"));
            Search(2024, 1);

            Assert.Single(messages_);
            // The message names the system by the name for id 05, along with the setting's
            // environment name.
            Assert.StartsWith("環境エラー|システム名:すみれ 環境名:OFF は有効ではありません", messages_[0]);
            Assert.True(Split.Panel1.Enabled);
            Assert.Equal(0, Grid.RowCount);
        }

        [Fact]
        public void ZenginSearchGradesMissingBankDataAndFillsProcessingDates()
        {
            RiseiData();
            // U3 gets a billing row, so the bank-data check has a third user.
            SqlServerFixture.Exec("RISEIDB1", "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei) values "
                + "('U3', '20240131', '3', '00', '20240101', '20240131', '16', '01', 800)");
            // U1 has a complete account, U2 a blank account number, and U3 no bank row at all.
            SqlServerFixture.Exec("PATIENTDB", "insert into patkinyuu values ('U1', 'S1', '1', '1234567', 'ﾔﾏﾀﾞ ﾀﾛｳ'), ('U2', 'S1', '1', '', 'ｽｽﾞｷ ﾊﾅｺ');"
                + "insert into kinyuu_siten_mst values ('S1', 'ﾎﾝﾃﾝ', '001', '0005'); insert into kinyuu_mst values ('K1', 'ｷﾞﾝｺｳ', '0005')");
            ConfigData c = Setting("1", "全銀", "0", "01 ENV1");
            c.ZENGIN_ENABLE = "1";
            c.ITAKU_CODE = "1234567890";
            c.ITAKU_KOKYAKU_NO = "1";
            c.KINYU_BANK_CODE = "0005";
            c.KINYU_BRANCH_CODE = "001";
            c.KINYU_YOKIN_SYUMOKU = "1";
            c.KINYU_KOZA_NO = "7654321";
            c.HIKIOTOSHI_MONTH = "1";
            c.HIKIOTOSHI_DAY = "31";
            c.HIKIOTOSHI_DAY_2ND = "10";
            Open(c);
            C<RadioButton>("radioButtonZengin").Checked = true;
            Search(2024, 1);

            // 口座番号のない U2 は黄色、金融情報のない U3 は出ない
            Assert.Equal(new[] { "山田太郎::0", "鈴木花子:*:2" }, Rows("name", "error", "minyuryoku"));
            Assert.Equal(Color.Yellow, Grid.Rows[1].DefaultCellStyle.BackColor);
            // 翌月の 31 日 (2 月なので月末)、再処理日はさらに翌月の 10 日
            Assert.Equal(new DateTime(2024, 2, 29), ((Ladybird.Main.JpGGYYMMDDControl)C<Control>("jpGGYYMMDDControlSyoribi")).GetDateTime);
            Assert.Equal(new DateTime(2024, 3, 10), ((Ladybird.Main.JpGGYYMMDDControl)C<Control>("jpGGYYMMDDControlSaiSyoribi")).GetDateTime);
            // The re-processing date is shown but not editable, and the file-making button
            // appears.
            Assert.False(C<Control>("jpGGYYMMDDControlSaiSyoribi").Enabled);
            Assert.True(C<Button>("buttonZenginMake").Visible);

            // 金融情報未登録者も表示すると U3 が赤で出る
            C<Button>("buttonBack").PerformClick();
            C<CheckBox>("checkBoxUsePatKinyu").Checked = true;
            Search(2024, 1);
            // With unregistered users included, U3 appears flagged with status 1 on a red row.
            Assert.Equal(new[] { "山田太郎::0", "鈴木花子:*:2", "佐藤次郎:*:1" }, Rows("name", "error", "minyuryoku"));
            Assert.Equal(Color.Red, Grid.Rows[2].DefaultCellStyle.BackColor);
            // Neither search raised a dialog.
            Assert.Empty(messages_);
        }
    }
}
