/*
 * Drives the main form in zengin mode and checks the fixed-width Shift_JIS file it writes. Each
 * test gets fresh SQL data, a fresh config file and its own output folder. A 50 ms timer answers
 * every modal window: message boxes are logged and answered Yes, and the save dialog is pointed at
 * saveAs_ and saved. OpenAndSearch inserts two users, writes the config, opens the form, searches
 * January 2024 and selects everyone. The tests then press the make, save or print buttons and
 * compare bytes, messages and console output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ladybird.Config;
using Xunit;

namespace Ladybird.Tests
{
    /// <summary>
    /// 全銀協ファイル: メイン画面の全銀モードで作成 (buttonZenginMake)、保存 (buttonZenginSave)、一覧印刷 (buttonZenginPrint)。
    /// データは SQL Server の代用品の ENV1、設定は TestApp の一時設定ファイル。
    /// タイマーがメッセージボックスに答え ("見出し|本文" を messages_ に残す)、保存ダイアログには saveAs_ を入れて保存を押す。
    /// </summary>
    [Collection("SqlServer")]
    public class ZenginTests : IDisposable
    {
        /// <summary>
        /// This is assigned only by OpenAndSearch, so it stays null in the test that reads a file
        /// directly; that is why Dispose uses ?.
        /// </summary>
        private Ladybird.Main.Form form_;
        private readonly Timer timer_ = new Timer { Interval = 50 };
        private readonly List<string> messages_ = new List<string>();
        /// <summary>
        /// Each test writes under its own folder inside TestApp.Dir, which is removed together with
        /// that folder.
        /// </summary>
        private readonly string dir_ = Path.Combine(TestApp.Dir, "out-" + Guid.NewGuid().ToString("N"));
        private string saveAs_;
        private static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

        public ZenginTests()
        {
            SqlServerFixture.Reset();
            TestApp.ResetConfigDb();
            Directory.CreateDirectory(dir_);
            timer_.Tick += (s, e) =>
            {
                // The open forms are copied with ToArray because answering a dialog can change
                // OpenForms during the loop.
                foreach (System.Windows.Forms.Form f in Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToArray())
                {
                    // Message boxes are told apart by the private instance field msgbox_text; any
                    // modal window without it is treated as the save dialog.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null)
                    {
                        // 保存ダイアログ: 既定のファイル名に saveAs_ のフォルダを付けて保存
                        ComboBox name = f.Controls.OfType<ComboBox>().Single(c => c.Text == "502001910000.txt");
                        // When saveAs_ is null the bare default name is kept, so the dialog's own
                        // starting folder decides where the file goes.
                        if (saveAs_ != null) name.Text = Path.Combine(saveAs_, name.Text);
                        f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                        continue;
                    }
                    // An empty caption is logged as "|text", which is why some expectations begin
                    // with "|".
                    messages_.Add(f.Text + "|" + (string)text.GetValue(f));
                    // Every box gets Yes, including confirmations such as the print prompt.
                    f.DialogResult = DialogResult.Yes;
                }
            };
            timer_.Start();
        }

        public void Dispose()
        {
            timer_.Dispose();
            form_?.Dispose();
        }

        private T C<T>(string name) where T : Control
        {
            // Find searches nested controls; Single throws on zero or several matches, and the
            // cast throws on a wrong type.
            return (T)form_.Controls.Find(name, true).Single();
        }

        /// <summary>2 人 (1001 は普通預金、1002 は当座預金) の請求と口座</summary>
        private static void Data()
        {
            // User 1001 is billed 12000 and user 1002 is billed 500, both under system 01; the
            // file total 12500 comes from these rows.
            SqlServerFixture.Exec("RISEIDB1", "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei) values "
                + "('1001', '20240131', '1', '00', '20240101', '20240131', '70', '01', 12000), ('1002', '20240131', '2', '00', '20240105', '20240120', '16', '01', 500)");
            // Account 7654 and branch 12 are shorter than their fields, so HeaderAndData expects
            // 0007654 and 012 with zero padding.
            SqlServerFixture.Exec("PATIENTDB", "insert into patient (csid, yomi, name) values ('1001', 'ﾔﾏﾀﾞ ﾀﾛｳ', '山田太郎'), ('1002', 'ｽｽﾞｷ ﾊﾅｺ', '鈴木花子');"
                + "insert into patmanage values ('1001', '01', 'NW01', '0001'), ('1002', '01', 'NW01', '0002');"
                + "insert into patkinyuu values ('1001', 'S1', '1', '1234567', 'ﾔﾏﾀﾞ ﾀﾛｳ'), ('1002', 'S2', '2', '7654', 'ｽｽﾞｷ ﾊﾅｺ');"
                + "insert into kinyuu_siten_mst values ('S1', 'ﾎﾝﾃﾝ', '001', '0005'), ('S2', 'ｴｷﾏｴ', '12', '0009');"
                + "insert into kinyuu_mst values ('K1', 'ｷﾞﾝｺｳ', '0005'), ('K2', 'ｼﾝｷﾝ', '0009')");
        }

        /// <summary>全銀の設定で画面を開き、2024 年 1 月を検索して全員を選ぶ</summary>
        private void OpenAndSearch(string bankCode, string recordCr, string fileEof, string kokyakuNoSel = "0", bool withEnv2 = false)
        {
            Data();
            // KINYU_YUTYO_SAISYORI is "1" only for bank code 9900, which only the Yucho test uses.
            ConfigData c = new ConfigData { KEY = "1", NAME = "全銀", SINGLE_SUMUP = "0", TARGET_ENV_COUNT = 1, ZENGIN_ENABLE = "1",
                ITAKU_CODE = "1234567890", ITAKU_YOMI = "ｲﾀｸｼｬ", ITAKU_KOKYAKU_NO = "0000000077",
                KINYU_BANK_CODE = bankCode, KINYU_BANK_YOMI = "ﾄﾘﾋｷ", KINYU_BRANCH_CODE = "002", KINYU_BRANCH_YOMI = "ｼﾃﾝ",
                KINYU_YOKIN_SYUMOKU = "1", KINYU_KOZA_NO = "7777777", KINYU_YUTYO_SAISYORI = bankCode == "9900" ? "1" : "0",
                HIKIOTOSHI_MONTH = "1", HIKIOTOSHI_DAY = "27", HIKIOTOSHI_DAY_2ND = "10",
                FORMAT_KOKYAKU_NO_SEL = kokyakuNoSel, FORMAT_RECORD_CR = recordCr, FORMAT_FILE_EOF = fileEof };
            c.ENV_LIST = new List<ConfigData.Env> { new ConfigData.Env { NO = 1, SYSTEM_ID = "01", ENV_NAME = "ENV1", TARGET_FLG = 1, HYOJIJUN = 1 } };
            if (withEnv2) c.ENV_LIST.Add(new ConfigData.Env { NO = 2, SYSTEM_ID = "12", ENV_NAME = "ENV2", TARGET_FLG = 1, HYOJIJUN = 2 });
            // The count is recomputed after the optional ENV2, so it is 1 or 2.
            c.TARGET_ENV_COUNT = c.ENV_LIST.Count;
            c.FONT_SIZE_LIST.Init();
            c.SERVICE_TITLE_LIST = new List<ConfigData.STitle>();
            DataAccess.SetConfig(c);

            form_ = new Ladybird.Main.Form();
            form_.Show();
            C<RadioButton>("radioButtonZengin").Checked = true;
            ((DateTimePicker)C<Control>("jpGGYYMMControl1").Controls.Find("dateTimePicker1", true).Single()).Value = new DateTime(2024, 1, 1);
            C<Button>("buttonSearch").PerformClick();
            C<Button>("buttonSelectAll").PerformClick();
            // DoEvents lets messages queued by the clicks be handled before the test continues.
            Application.DoEvents();
        }

        /// <summary>OpenAndSearch("0005", ...) の 2 人のファイルのヘッダとデータレコード</summary>
        private static readonly string[] HeaderAndData = {
            "19101234567890" + "ｲﾀｸｼｬ".PadRight(40) + "0227" + "0005" + "ﾄﾘﾋｷ".PadRight(15) + "002" + "ｼﾃﾝ".PadRight(15) + "1" + "7777777" + "    " + "".PadRight(13),
            "20005" + "ｷﾞﾝｺｳ".PadRight(15) + "001" + "ﾎﾝﾃﾝ".PadRight(15) + "    1" + "1234567" + "ﾔﾏﾀﾞ ﾀﾛｳ".PadRight(30) + "0000012000" + "0" + "00000000770000000001" + "0        ",
            "20009" + "ｼﾝｷﾝ".PadRight(15) + "012" + "ｴｷﾏｴ".PadRight(15) + "    2" + "0007654" + "ｽｽﾞｷ ﾊﾅｺ".PadRight(30) + "0000000500" + "0" + "00000000770000000002" + "0        " };

        /// <summary>ファイルイメージを作り、dir_ に保存して中身を返す</summary>
        private byte[] MakeAndSave()
        {
            C<Button>("buttonZenginMake").PerformClick();
            C<Button>("buttonZenginSave").PerformClick();
            return File.ReadAllBytes(Path.Combine(dir_, "502001910000.txt"));
        }

        [Fact]
        public void FileForTwoUsersHasHeaderDataTrailerAndEndWithCrlfAndEofAndItsFolderIsRemembered()
        {
            OpenAndSearch("0005", "1", "1");
            saveAs_ = dir_;
            // The file ends with CRLF followed by the EOF byte, so splitting leaves "\x1A" as the
            // last element.
            string[] rec = Sjis.GetString(MakeAndSave()).Split(new[] { "\r\n" }, StringSplitOptions.None);

            Assert.Empty(messages_);
            Assert.Equal(HeaderAndData.Concat(new[] {
                "8" + "000002" + "000000012500" + "000000000000000000" + "000000000000000000" + "".PadRight(65),
                "9" + "".PadRight(119),
                "\x1A" }), rec);
            // After a successful save, the chosen folder is stored as SAVE_FOLDER_PATH.
            Assert.Equal(dir_, DataAccess.GetSaveFolder("SAVE_FOLDER_PATH"));
        }

        [Fact]
        public void CrlfFileReadsBackEveryRecordAndABlankTrailerFieldKeepsItsWidth()
        {
            // The trailer field after the totals is twelve NUL characters instead of digits, yet
            // the record keeps its full 120 characters.
            string trailer = "8" + "000002" + "000000012500" + "000000" + new string('\0', 12) + "000000" + "000000000000" + "".PadRight(65);
            string path = Path.Combine(dir_, "read.txt");
            // The trailing empty element makes the text end with CRLF and have no EOF byte.
            File.WriteAllBytes(path, Sjis.GetBytes(string.Join("\r\n", HeaderAndData.Concat(new[] { trailer, "9" + "".PadRight(119), "" }))));
            Ladybird.Main.ZenginFormat zengin = new Ladybird.Main.ZenginFormat();

            Assert.Equal(0, zengin.LoadFromFile(path));
            // FormatCrType 2 is what this CRLF file loads as, and GetByteData(2) writes the
            // trailer back with CRLF.
            Assert.Equal(2, zengin.FormatCrType);
            Assert.Equal(new[] { "ﾔﾏﾀﾞ ﾀﾛｳ", "ｽｽﾞｷ ﾊﾅｺ" }, zengin.DataList.Select(d => d.YokinsyaMei.Trim()));
            Assert.Equal("000000012500", zengin.Trailer.GoukeiKingaku);
            // 振替済金額が空でも、その後の項目は元の位置に書かれる
            Assert.Equal(Sjis.GetBytes(trailer + "\r\n"), zengin.Trailer.GetByteData(2));
            Assert.Empty(messages_);
        }

        [Fact]
        public void NameLongerThanItsFieldStopsTheSave()
        {
            OpenAndSearch("0005", "1", "0");
            // The new yomi is longer than the 30-character name field laid out in HeaderAndData.
            SqlServerFixture.Exec("PATIENTDB", "update patkinyuu set yomi = 'ｶﾌﾞｼｷｶﾞｲｼｬ ﾔﾏﾀﾞｼｮｳｼﾞ ﾀﾞｲﾋｮｳ ﾔﾏﾀﾞ ﾀﾛｳ' where csid = '1001'");
            saveAs_ = dir_;
            C<Button>("buttonZenginMake").PerformClick();
            C<Button>("buttonZenginSave").PerformClick();

            // 書けない項目の値と例外を出し、保存は失敗として扱う (フォルダを覚えない)
            Assert.Equal(new[] { "確認", "エラー" }, messages_.Select(m => m.Split('|')[0]));
            // The failed save must not overwrite the remembered folder with dir_.
            Assert.NotEqual(dir_, DataAccess.GetSaveFolder("SAVE_FOLDER_PATH"));
        }

        [Fact]
        public void EqualTotalsInTwoEnvironmentsAreBothDebited()
        {
            // User 1002 gets a second 500 bill in system 12, so with ENV2 the grid row shows 1000.
            SqlServerFixture.Exec("RISEIDB2", "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei) values "
                + "('1002', '20240131', '7', '00', '20240105', '20240120', '16', '12', 500)");
            SqlServerFixture.Exec("PATIENTDB", "insert into patmanage values ('1002', '12', 'NW02', '0002')");
            OpenAndSearch("0005", "1", "0", "0", true);
            Assert.Equal("1000", C<DataGridView>("dataGridViewPrintList").Rows[1].Cells["sougoukei"].Value.ToString());

            saveAs_ = dir_;
            string[] rec = Sjis.GetString(MakeAndSave()).Split(new[] { "\r\n" }, StringSplitOptions.None);
            // rec[2] is user 1002's data record, and the amount sits at characters 80 to 89. The
            // total becomes 12000 + 1000 = 13000.
            Assert.Equal("0000001000", rec[2].Substring(80, 10));
            Assert.Equal("8" + "000002" + "000000013000", rec[3].Substring(0, 19));
            Assert.Empty(messages_);
        }

        [Fact]
        public void YuchoHeaderCarriesReDebitDateWithoutLineBreaksAndSaveStartsInRememberedFolder()
        {
            // The arguments select bank 9900, no record line breaks, no EOF byte and
            // customer-number selection "1".
            OpenAndSearch("9900", "0", "0", "1");
            // saveAs_ stays null here, so the file lands in dir_ only if the dialog opens in the
            // remembered folder.
            DataAccess.SetSaveFolder("SAVE_FOLDER_PATH", dir_);
            byte[] file = MakeAndSave();

            // 600 bytes is five 120-byte records with no CRLF and no EOF byte.
            Assert.Equal(600, file.Length);
            // 引落日 2/27、口座番号は 6 桁、再振替日 3/10。顧客番号の下 10 桁は利用者の口座番号
            Assert.Equal("02279900", Sjis.GetString(file, 54, 8));
            Assert.Equal(" 777777" + "0310", Sjis.GetString(file, 96, 11));
            // With selection "1", the last ten digits come from user 1001's account number
            // 1234567.
            Assert.Equal("00000000770001234567", Sjis.GetString(file, 211, 20));
        }

        [Fact]
        public void UserWithIncompleteBankDataIsRefused()
        {
            SqlServerFixture.Exec("RISEIDB1", "insert into risei (csid, seidate, seino, seipage, sdate, edate, service_id, systemid, sougoukei) values ('1003', '20240131', '3', '00', '20240101', '20240131', '16', '01', 800)");
            // User 1003's account number is empty.
            SqlServerFixture.Exec("PATIENTDB", "insert into patient (csid, yomi, name) values ('1003', 'ｻﾄｳ', '佐藤'); insert into patmanage values ('1003', '01', 'NW01', '0003');"
                + "insert into patkinyuu values ('1003', 'S1', '1', '', 'ｻﾄｳ')");
            OpenAndSearch("0005", "1", "0");
            C<Button>("buttonZenginMake").PerformClick();

            Assert.Equal(new[] { "|金融機関情報が未設定の利用者が 1 件選択されています。" }, messages_);
            // The refused make leaves the save button disabled.
            Assert.False(C<Button>("buttonZenginSave").Enabled);
        }

        [Fact]
        public void ListPrintHandsTheRecordsToTheReport()
        {
            OpenAndSearch("0005", "1", "0");
            Directory.CreateDirectory(Path.Combine(TestApp.Dir, "Report"));
            // An empty report file is created at the path the print step uses.
            File.WriteAllText(Path.Combine(TestApp.Dir, "Report", "Report_ZenginFormatList.rpt"), "");
            C<Button>("buttonZenginMake").PerformClick();
            StringWriter printed = new StringWriter();
            TextWriter stdout = Console.Out;
            // Console output is captured and then restored in finally, even if the click throws.
            Console.SetOut(printed);
            try
            {
                C<Button>("buttonZenginPrint").PerformClick();
            }
            finally
            {
                Console.SetOut(stdout);
            }

            Assert.Equal(new[] { "|印刷を開始します。よろしいですか？", "|印刷が完了しました" }, messages_);
            string nl = Environment.NewLine;
            Assert.Contains("[Header 1]" + nl + "委託者コード: 1234567890" + nl, printed.ToString());
            Assert.Contains("合計件数: 000002" + nl + "合計金額: 000000012500" + nl, printed.ToString());
            Assert.Contains("[Data 2]" + nl + "銀行コード: 0009" + nl, printed.ToString());
            // Account type 1 prints as 普通預金 and type 2 as 当座預金, with account numbers zero-padded
            // to seven digits.
            Assert.Contains("預金種目: 普通預金" + nl + "口座番号: 1234567" + nl, printed.ToString());
            Assert.Contains("預金種目: 当座預金" + nl + "口座番号: 0007654" + nl, printed.ToString());
            Assert.Contains("引落金額: 0000000500" + nl, printed.ToString());
        }
    }
}
