/*
 * Builds and prints per-user invoice or receipt documents for the month chosen on the form.
 * PrintCrystal walks the rows of dataGridViewPrintList, picks which rows to handle from its
 * arguments or the grid selection, fetches each user's data through DataAccess, and fills a fresh
 * Print.DS_Riyouryou with one DT_Main row and numbered DT_Detail rows. Layout choices come from
 * workingConfigData_, read through SEIKYUU_ or RYOUSYUU_ keys depending on
 * radioButtonPrintSeikyuu, and from the form's date controls and check boxes. Each filled dataset
 * is handed to the print delegate, once as the original and, when checkBoxPrintCopy is checked,
 * again as a retitled copy.
 */
namespace Ladybird.Main
{
    using GarleLix;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public partial class Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// 画面制御情報クラス（作業変数）
        /// </summary>
        private Ladybird.Config.ConfigData workingConfigData_ = null;

        /// <summary>
        /// Chooses the document kind: when checked, every layout setting in PrintCrystal is read
        /// from the SEIKYUU_ keys and the invoice-only fields are filled; when unchecked, the
        /// RYOUSYUU_ keys are used. It is separate from isUseSeikyuuData, which decides which data
        /// query runs.
        /// </summary>
        private RadioButton radioButtonPrintSeikyuu;
        /// <summary>
        /// Month picker. Its yyyyMM value is the month passed to the data queries, its date is
        /// printed as the billing month, and for kikanFlag "2" its year and month set the
        /// first-to-last-day range.
        /// </summary>
        private JpGGYYMMControl jpGGYYMMControl1;
        /// <summary>
        /// When checked, the debit or paid date line is printed as a blank template instead of the
        /// date from jpGGYYMMDDRyousyubi.
        /// </summary>
        private CheckBox checkBoxRyousyuEmpty;
        /// <summary>
        /// Issue date control; its date is printed as 発行年月日 unless checkBoxEmptyDate is checked or
        /// the issue-date setting is "0".
        /// </summary>
        private JpGGYYMMDDControl jpGGYYMMDDControl1;
        /// <summary>印刷実施リストビュー</summary>
        private DataGridView dataGridViewPrintList;
        /// <summary>
        /// When checked, each user's dataset is printed a second time as a copy carrying the copy
        /// title and copy comment.
        /// </summary>
        private CheckBox checkBoxPrintCopy;
        /// <summary>
        /// When checked, the issue date is a blank template for handwriting instead of the date
        /// from jpGGYYMMDDControl1.
        /// </summary>
        private CheckBox checkBoxEmptyDate;
        /// <summary>領収日付テキストボックス</summary>
        private Ladybird.Main.JpGGYYMMDDControl jpGGYYMMDDRyousyubi;

        /// <summary>事業所様式情報一時保存用</summary>
        private System.Collections.Generic.List<EnvMst> workingEnvList_ = null;

        /// <summary>
        /// Prints one document per chosen user. Row choice: a non-empty csidArg prints only the
        /// first grid row whose csid and seino match; otherwise a non-null lst prints every row it
        /// finds; otherwise the selected rows are printed, or just the first selected one when
        /// preview is true. print receives the dataset and 1 for the original or 2 for the copy; in
        /// preview, hikae 0 prints both, 1 only the original, 2 only the copy, and other values
        /// print neither.
        /// </summary>
        private void PrintCrystal(dPrint print, string csidArg, string seinoArg, bool preview, SelectedRiyousyaList lst, int hikae)
        {
            // The year-month as yyyyMM is read once before the loop, so every user is fetched for
            // the same month.
            string strYYMM = this.jpGGYYMMControl1.GetValue("yyyyMM");	//指定年月
            string csid = "";
            string seino = "";
            // Holds the index of a row already taken; it acts as a flag that ends the loop once
            // one row is done in single-user mode or in preview with grid selection.
            int release_index = -1;                   //プレビュー後の抜け番号格納場所
            // Local reference to the working settings; all layout choices below read from it.
            Ladybird.Config.ConfigData cfg = this.workingConfigData_;

            //印刷データ取得 ＆ データ表示
            foreach (DataGridViewRow r in dataGridViewPrintList.Rows)
            {
                //指定利用者のみの処理の時は、１行目印刷で離脱
                //List指定の場合はfalse
                if (csidArg != "")
                {
                    // In single-user mode this is set only after a match, so the loop stops at the
                    // row after the first match and later duplicates of that user are not printed.
                    if (release_index >= 0)
                    {
                        break;
                    }
                }

                //選択された利用者のみの処理
                //List指定の場合はfalse
                if (csidArg == "" && lst == null)
                {
                    // With no user argument and no list, unselected rows are ignored.
                    if (r.Selected == false)
                    {
                        continue;
                    }
                    //複数行選択時は、１行目印刷で離脱
                    if (preview == true)
                    {
                        // The first selected row is recorded before its data is fetched, so in
                        // preview the next selected row always ends the loop, even if the first
                        // one produced no output.
                        if (release_index >= 0) //1行目の処理が終わったら抜ける
                        {
                            break;
                        }
                        release_index = r.Index;
                    }
                }

                // Lets the form process pending window messages between users so it stays
                // responsive during a long run.
                System.Windows.Forms.Application.DoEvents();
                csid = r.Cells["csid"].Value.ToString();
                seino = r.Cells["seino"].Value.ToString();

                //指定利用者のみの印刷の時は、指定利用者以外の処理をはずす
                //List指定の場合はList内にcsidとseinoがあるレコードのみ
                if (csidArg != "")
                {
                    // Both csid and seino must match; a row with the same csid but another seino
                    // is skipped.
                    if (csidArg != csid || seinoArg != seino)
                    {
                        continue;
                    }
                    release_index = r.Index;
                }
                else
                {
                    // In list mode a row is kept only when lst.Find reports its csid and seino
                    // pair.
                    if (lst != null && lst.Find(csid, seino) == false)
                    {
                        continue;
                    }
                }

                DataSet dsData = null;

                try
                {
                    // The two queries return detail rows with different column names, so the same
                    // check picks the matching branch again when the detail rows are built.
                    if (this.isUseSeikyuuData())
                    {
                        dsData = DataAccess.GetSeikyuuData(strYYMM, csid, seino, this.workingEnvList_);
                    }
                    else
                    {
                        dsData = DataAccess.GetRyousyuuData(strYYMM, csid, seino, this.workingEnvList_);
                    }
                }
                catch (Exception err)
                {
                    // On a query failure the message is shown once and the return ends the whole
                    // run; documents already passed to print stay printed and later rows are not
                    // tried.
                    MessageBox.Show("印刷データ取得中にエラーが発生しました" + Environment.NewLine + Environment.NewLine + "[エラー詳細]" + Environment.NewLine + err.Message,
                        "データベースエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // Users with no patient row or no detail row get no document and no message.
                if ((dsData.Tables["patient"].Rows.Count == 0) || (dsData.Tables["detail"].Rows.Count == 0))
                    continue;

                System.Windows.Forms.Application.DoEvents();

                // A new dataset per user keeps each print call to one DT_Main row, which the copy
                // logic relies on when it edits DT_Main[0].
                Print.DS_Riyouryou ds = new Print.DS_Riyouryou();
                Print.DS_Riyouryou.DT_MainRow mainRow = ds.DT_Main.NewDT_MainRow();
                Print.DS_Riyouryou.DT_DetailRow detailRow = null;
                // csid and seino are joined without a separator; every detail row below gets the
                // same KEY so the report can link it to this main row.
                mainRow.KEY = csid + seino;
                mainRow.利用者名 = r.Cells["name"].Value.ToString();

                if (this.radioButtonPrintSeikyuu.Checked)
                {
                    // The billing month heading is the picker's date converted by
                    // Utility.ConvertJpDateTime3, followed by the configured invoice suffix text.
                    mainRow.請求年月 = Utility.ConvertJpDateTime3(jpGGYYMMControl1.GetDateTime) + cfg.SEIKYUU_SEIKYUU_NENGETSU_COMMENT;

                    mainRow.請求先氏名 = dsData.Tables["patient"].Rows[0]["name"].ToString();
                    // The postal mark is added only when its setting is "1" and the postal code is
                    // not empty; the code itself appears only when the address setting is "1",
                    // which also controls the address line.
                    mainRow.請求先郵便番号 = (cfg.SEIKYUU_POSTMARK == "1" && dsData.Tables["patient"].Rows[0]["post"].ToString() != "" ? "〒" : "")
                        + (cfg.SEIKYUU_ADR == "1" ? dsData.Tables["patient"].Rows[0]["post"].ToString() : "");
                    mainRow.請求先住所 = cfg.SEIKYUU_ADR == "1" ? dsData.Tables["patient"].Rows[0]["address"].ToString() : "";

                    // With SEIKYUUSAKI_DIV "2", a non-empty fname switches all three bill-to
                    // fields to the f-prefixed columns; an empty fname keeps the patient's own
                    // name and address.
                    if (cfg.SEIKYUUSAKI_DIV == "2" && dsData.Tables["patient"].Rows[0]["fname"].ToString().Length > 0)
                    {
                        mainRow.請求先氏名 = dsData.Tables["patient"].Rows[0]["fname"].ToString();
                        mainRow.請求先郵便番号 = (cfg.SEIKYUU_POSTMARK == "1" && dsData.Tables["patient"].Rows[0]["fpost"].ToString() != "" ? "〒" : "")
                        + (cfg.SEIKYUU_ADR == "1" ? dsData.Tables["patient"].Rows[0]["fpost"].ToString() : "");
                        mainRow.請求先住所 = cfg.SEIKYUU_ADR == "1" ? dsData.Tables["patient"].Rows[0]["faddress"].ToString() : "";
                    }
                }
                else
                {
                    // Receipts follow the same steps as invoices but read the RYOUSYUU_SEIKYUU_
                    // settings; SEIKYUUSAKI_DIV is shared by both kinds.
                    mainRow.請求年月 = Utility.ConvertJpDateTime3(jpGGYYMMControl1.GetDateTime) + cfg.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT;

                    mainRow.請求先氏名 = dsData.Tables["patient"].Rows[0]["name"].ToString();
                    mainRow.請求先郵便番号 = (cfg.RYOUSYUU_SEIKYUU_POSTMARK == "1" && dsData.Tables["patient"].Rows[0]["post"].ToString() != "" ? "〒" : "")
                        + (cfg.RYOUSYUU_SEIKYUU_ADR == "1" ? dsData.Tables["patient"].Rows[0]["post"].ToString() : "");
                    mainRow.請求先住所 = cfg.RYOUSYUU_SEIKYUU_ADR == "1" ? dsData.Tables["patient"].Rows[0]["address"].ToString() : "";

                    if (cfg.SEIKYUUSAKI_DIV == "2" && dsData.Tables["patient"].Rows[0]["fname"].ToString().Length > 0)
                    {
                        mainRow.請求先氏名 = dsData.Tables["patient"].Rows[0]["fname"].ToString();
                        mainRow.請求先郵便番号 = (cfg.RYOUSYUU_SEIKYUU_POSTMARK == "1" && dsData.Tables["patient"].Rows[0]["fpost"].ToString() != "" ? "〒" : "")
                        + (cfg.RYOUSYUU_SEIKYUU_ADR == "1" ? dsData.Tables["patient"].Rows[0]["fpost"].ToString() : "");
                        mainRow.請求先住所 = cfg.RYOUSYUU_SEIKYUU_ADR == "1" ? dsData.Tables["patient"].Rows[0]["faddress"].ToString() : "";
                    }
                }

                // The billing period text is taken as shown in the grid row, not rebuilt from the
                // fetched data.
                mainRow.請求期間 = r.Cells["kikan"].Value.ToString();


                if (checkBoxEmptyDate.Checked)
                { // 発行年月日を入力しない時
                    // Blank date template for handwriting; the issue-date setting below can still
                    // replace it with an empty string.
                    mainRow.発行年月日 = "        年     月     日";
                }
                else
                {
                    mainRow.発行年月日 = Utility.ConvertJpDateTime2(jpGGYYMMDDControl1.GetDateTime);
                }

                //請求元

                if (cfg.SEIKYUUMOTO_USE_FN == "1")
                {
                    // Only the first detail row supplies the four issuer lines, and slot 5 is left
                    // empty in this mode.
                    mainRow.請求元事業所名1 = dsData.Tables["detail"].Rows[0]["seikyuumoto1"].ToString();
                    mainRow.請求元事業所名2 = dsData.Tables["detail"].Rows[0]["seikyuumoto2"].ToString();
                    mainRow.請求元事業所名3 = dsData.Tables["detail"].Rows[0]["seikyuumoto3"].ToString();
                    mainRow.請求元事業所名4 = dsData.Tables["detail"].Rows[0]["seikyuumoto4"].ToString();
                    mainRow.請求元事業所名5 = "";
                }
                else
                {
                    // Otherwise all five issuer lines come from the settings.
                    mainRow.請求元事業所名1 = cfg.SEIKYUUMOTO1;
                    mainRow.請求元事業所名2 = cfg.SEIKYUUMOTO2;
                    mainRow.請求元事業所名3 = cfg.SEIKYUUMOTO3;
                    mainRow.請求元事業所名4 = cfg.SEIKYUUMOTO4;
                    mainRow.請求元事業所名5 = cfg.SEIKYUUMOTO5;
                }

                // Totals come from the grid row's sougoukei and iryoukoujo cells, parsed from
                // their text, not from the fetched data.
                mainRow.合計金額 = decimal.Parse(r.Cells["sougoukei"].Value.ToString());
                mainRow.医療費控除額 = decimal.Parse(r.Cells["iryoukoujo"].Value.ToString());


                // Collects distinct jigyoname values in first-seen order, joined with ", "; detail
                // rows named A, B, A give "A, B".
                mainRow.居宅介護支援事業所名 = "";
                List<String> jigyoName = new List<String>();
                foreach (DataRow drr in dsData.Tables["detail"].Rows)
                {
                    if (!jigyoName.Contains(drr["jigyoname"].ToString()))
                    {
                        if (mainRow.居宅介護支援事業所名 != "")
                        {
                            mainRow.居宅介護支援事業所名 += ", ";
                        }
                        mainRow.居宅介護支援事業所名 += drr["jigyoname"].ToString();
                        jigyoName.Add(drr["jigyoname"].ToString());
                    }
                }


                mainRow.利用日 = "";

                string printRiyoubi;
                //印刷画面に表示された利用日を編集する。
                if (this.radioButtonPrintSeikyuu.Checked)
                {
                    // Setting "1" prints the collected use days; any other value puts the
                    // configured note text in the same field.
                    printRiyoubi = cfg.SEIKYUU_PRINT_RIYOUBI;
                }
                else
                {
                    printRiyoubi = cfg.RYOUSYUU_PRINT_RIYOUBI;
                }

                // Keys are yyyyMMdd strings so the SortedList orders days by date across all
                // detail rows; the value is the day number without a leading zero. ContainsKey
                // drops a day already added by another row.
                SortedList<String, String> allRiyouList = new SortedList< String, String>();
                foreach (DataRow drr in dsData.Tables["detail"].Rows)
                {
                    // Only rows with both start and end dates take part; the first six characters
                    // of each are taken as the year-month.
                    if (drr["sriyoudate"].ToString() != "" && drr["eriyoudate"].ToString() != "")
                    {
                        String s = drr["sriyoudate"].ToString().Substring(0, 6);
                        String e = drr["eriyoudate"].ToString().Substring(0, 6);

                        // When the period spans two months, riyouzen flags days of the start month
                        // and riyou flags days of the end month. Each flag string is read at
                        // positions 1 to 31, so it must hold at least 31 characters, with '1'
                        // marking a used day.
                        if (s != e && drr["riyouzen"].ToString() != "")
                        {
                            for (int ii = 1; ii <= 31; ii++)
                            {
                                if (drr["riyouzen"].ToString().Substring(ii - 1, 1) == "1")
                                {
                                    String riyouDate = s + String.Format("{0:00}", ii);
                                    if (!allRiyouList.ContainsKey(riyouDate))
                                    {
                                        allRiyouList.Add(riyouDate, ii.ToString());
                                    }
                                }
                            }
                        }

                        // riyou days are filed under the end month e, which equals s when the
                        // period lies in one month.
                        if (drr["riyou"].ToString() != "")
                        {
                            for (int ii = 1; ii <= 31; ii++)
                            {
                                if (drr["riyou"].ToString().Substring(ii - 1, 1) == "1")
                                {
                                    String riyouDate = e + String.Format("{0:00}", ii);
                                    if (!allRiyouList.ContainsKey(riyouDate))
                                    {
                                        allRiyouList.Add(riyouDate, ii.ToString());
                                    }
                                }
                            }
                        }
                    }
                }

                // Builds "M/d,d,..." text: the month is written before the first day and again
                // whenever the month changes. Days 28 and 30 of month 5 and day 2 of month 6 give
                // "5/28,30,6/2".
                String prevRiyouDate = "";
                String allRiyoubi = "";
                foreach (String key in allRiyouList.Keys)
                {
                    if (prevRiyouDate == "")
                    {
                        // key.Substring(4, 2) is the month part; int.Parse drops its leading zero.
                        allRiyoubi += int.Parse(key.Substring(4, 2)) + "/";
                    }
                    else
                    {
                        allRiyoubi += ",";
                        // Comparing the yyyyMM part detects a month change between consecutive
                        // sorted days; the comma is written before the new month prefix.
                        if (prevRiyouDate.Substring(0, 6) != key.Substring(0, 6))
                        {
                            allRiyoubi += int.Parse(key.Substring(4, 2)) + "/";
                        }
                    }
                    allRiyoubi += allRiyouList[key];
                    prevRiyouDate = key;
                }

                // 利用日 holds either the day list or the configured note, never both.
                if (printRiyoubi == "1")
                {
                    mainRow.利用日 = allRiyoubi;
                }
                else if (this.radioButtonPrintSeikyuu.Checked)
                {
                    mainRow.利用日 = cfg.SEIKYUU_BIKOU;
                }
                else
                {
                    mainRow.利用日 = cfg.RYOUSYUU_BIKOU;
                }

                if (this.radioButtonPrintSeikyuu.Checked)
                {
                    // Invoice layout from SEIKYUU_ settings; the stamp space flag is forced to "0"
                    // for invoices.
                    mainRow.タイトル = cfg.SEIKYUU_TITLE;
                    mainRow.発行年月日タイトル = cfg.SEIKYUU_TITLE_ISSUE;
                    // Issue-date setting "0" empties the date even when a date or blank template
                    // was set above.
                    if (cfg.SEIKYUU_PRINT_ISSUE_DATE == "0")
                    {   // 発行年月日印字しない場合
                        mainRow.発行年月日 = "";
                    }
                    mainRow.合計金額タイトル = cfg.SEIKYUU_TITLE_SOUGOUKEI;
                    mainRow.合計金額欄拡大印字可否 = cfg.SEIKYUU_EXPAND_SOUGOUKEI;
                    mainRow.医療費控除額印字可否 = cfg.SEIKYUU_PRINT_IRYOUKOUJO;
                    mainRow.居宅支援事業所名印字可否 = cfg.SEIKYUU_PRINT_KYOTAKUSIEN;
                    mainRow.領収捺印枠印字可否 = "0";
                    mainRow.明細欄網掛け印字可否 = cfg.SEIKYUU_PRINT_SHADE;
                    mainRow.頁 = cfg.SEIKYUU_PRINT_PAGE;
                    mainRow.枠外コメント = cfg.SEIKYUU_COMMENT;
                    // A non-empty syubetu marks debit payment; only then can the (引) mark and the
                    // debit date line appear on an invoice.
                    if (dsData.Tables["patient"].Rows[0]["syubetu"].ToString().Length > 0)
                    {   // 引落とし
                        if (cfg.SEIKYUU_PRINT_SEIKYUUTYPE == "1")
                        {   // (引)印字する場合
                            mainRow.請求区分 = "(引)";
                        }
                        if (cfg.SEIKYUU_PRINT_DEBIT_DATE == "1")
                        { // 年月日記入欄印字する場合
                            if (!checkBoxRyousyuEmpty.Checked)
                            { // 領収記入日入力なしにチェックがついていない場合
                                // The debit date uses ConvertJpDateTime2 on the receipt date
                                // control; the receipt branch formats the same control with
                                // GetJpValue instead.
                                mainRow.年月日記入欄 = "引落し年月日：" + Utility.ConvertJpDateTime2(jpGGYYMMDDRyousyubi.GetDateTime);
                            }
                            else
                            { // チェックがついている場合
                                mainRow.年月日記入欄 = "引落し年月日：          年        月        日";
                            }
                        }
                    }
                    // RINO "1" prints a labelled user number, "2" the bare number, and any other
                    // value leaves the field unset.
                    if (cfg.SEIKYUU_RINO == "1")
                    { // 利用者番号印字する場合
                        mainRow.利用者番号 = "利用者番号:" + r.Cells["syspatid"].Value.ToString();
                    }
                    else if (cfg.SEIKYUU_RINO == "2")
                    {
                        mainRow.利用者番号 = r.Cells["syspatid"].Value.ToString();
                    }
                }
                else
                {
                    // Receipt layout from RYOUSYUU_ settings; unlike invoices, the stamp space
                    // flag comes from settings.
                    mainRow.タイトル = cfg.RYOUSYUU_TITLE;
                    mainRow.発行年月日タイトル = cfg.RYOUSYUU_TITLE_ISSUE;
                    if (cfg.RYOUSYUU_PRINT_ISSUE_DATE == "0")
                    {   // 発行年月日印字しない場合
                        mainRow.発行年月日 = "";
                    }
                    mainRow.合計金額タイトル = cfg.RYOUSYUU_TITLE_SOUGOUKEI;
                    mainRow.合計金額欄拡大印字可否 = cfg.RYOUSYUU_EXPAND_SOUGOUKEI;
                    mainRow.医療費控除額印字可否 = cfg.RYOUSYUU_PRINT_IRYOUKOUJO;
                    mainRow.居宅支援事業所名印字可否 = cfg.RYOUSYUU_PRINT_KYOTAKUSIEN;
                    mainRow.領収捺印枠印字可否 = cfg.RYOUSYUU_PRINT_STAMP_SPACE;
                    mainRow.明細欄網掛け印字可否 = cfg.RYOUSYUU_PRINT_SHADE;
                    mainRow.頁 = cfg.RYOUSYUU_PRINT_PAGE;
                    mainRow.枠外コメント = cfg.RYOUSYUU_COMMENT;
                    // For receipts the (引) mark needs both a non-empty syubetu and the setting,
                    // while the paid date line below is printed whatever syubetu holds.
                    if (dsData.Tables["patient"].Rows[0]["syubetu"].ToString().Length > 0 && cfg.RYOUSYUU_PRINT_SEIKYUUTYPE == "1")
                    {   // 引落とし (引)印字する場合
                        mainRow.請求区分 = "(引)";
                    }
                    if (cfg.RYOUSYUU_PRINT_PAID_DATE == "1")
                    { // 年月日記入欄印字する場合
                        if (!checkBoxRyousyuEmpty.Checked)
                        { // 領収記入日入力なしにチェックがついていない場合
                            // Paid date text comes from the receipt date control through
                            // GetJpValue with a spaced era format.
                            mainRow.年月日記入欄 = "領収年月日：" + jpGGYYMMDDRyousyubi.GetJpValue(" ggyy年  M月  d日");
                        }
                        else
                        { // チェックがついている場合
                            mainRow.年月日記入欄 = "領収年月日：          年        月        日";
                        }
                    }
                    // Same "1"/"2" choice as for invoices, read from RYOUSYUU_SEIKYUU_RINO.
                    if (cfg.RYOUSYUU_SEIKYUU_RINO == "1")
                    { // 利用者番号印字する場合
                        mainRow.利用者番号 = "利用者番号:" + r.Cells["syspatid"].Value.ToString();
                    }
                    else if (cfg.RYOUSYUU_SEIKYUU_RINO == "2")
                    {
                        mainRow.利用者番号 = r.Cells["syspatid"].Value.ToString();
                    }
                }
                // The main row is added before any detail rows are built.
                ds.DT_Main.Rows.Add(mainRow);

                System.Windows.Forms.Application.DoEvents();

                // counter numbers every detail row of this user from 1, across headings, use-day
                // rows, item rows and subtotals.
                int counter = 1;
                string str_envno = "";
                string str_envno_b = "";
                string str_seino = "";
                string str_seino_b = "";

                foreach (DataRow detrow in dsData.Tables["detail"].Rows)
                { // サービス名分繰り返し
                    // Previous and current env_no and seino mark blocks; only consecutive detail
                    // rows with the same pair are collapsed. Pairs in order 1, 1, 2, 1 give three
                    // blocks: 1, 2 and 1 again.
                    str_envno_b = str_envno;
                    str_envno = detrow["env_no"].ToString();
                    str_seino_b = str_seino;
                    str_seino = detrow["seino"].ToString();
                    // A skipped row still updates the tracking values first, so the comparison is
                    // always against the immediately preceding row.
                    if (str_envno == str_envno_b && str_seino == str_seino_b) continue;

                    // Invoice data carries the service code in service_id; the else branch reads
                    // service_type and also handles a second service.
                    if (this.isUseSeikyuuData())
                    {  // 請求書データを取得した場合、編集

                        ////行番号サービス内容作成
                        detailRow = ds.DT_Detail.NewDT_DetailRow();
                        detailRow.KEY = csid + seino;
                        detailRow.行番号 = counter++;

                        string serviceTitle = "";
                        string kikanFlag = "1";
                        string taniTankaFlag = "1";
                        string snm = "";
                        // A title matches on system id, service type and the env name whose NO
                        // equals the title's NO. The first matching title wins. With no match,
                        // kikanFlag and taniTankaFlag stay "1" and the title falls back to
                        // code_name.
                        foreach (Config.ConfigData.STitle st in cfg.SERVICE_TITLE_LIST)
                        {
                            snm = "";
                            // Finds the first env whose NO equals the title's NO; snm stays empty
                            // when none does, and then matches only an empty env_name.
                            foreach (Config.ConfigData.Env env in cfg.ENV_LIST)
                            {
                                if (st.NO == env.NO)
                                {
                                    snm = env.ENV_NAME;
                                    break;
                                }
                            }
                            if (st.SYSTEM_ID == detrow["systemid"].ToString()
                                && st.SERVICE_TYPE_CD == detrow["service_id"].ToString()
                                && snm == detrow["env_name"].ToString())
                            {
                                serviceTitle = st.TITLE;
                                kikanFlag = st.KIKAN;
                                taniTankaFlag = st.TANI_TANKA;
                                break;
                            }
                        }
                        // A matching title with an empty TITLE also falls back to code_name, while
                        // its KIKAN and TANI_TANKA values are still used.
                        if (serviceTitle == null || serviceTitle == "")
                        {
                            serviceTitle = detrow["code_name"].ToString();
                        }

                        detailRow.サービス内容 = serviceTitle;

                        // KIKAN "1" appends the row's own start and end dates as M/d; "2" appends
                        // the whole month picked on the form; "3" adds a separate use-days row
                        // below; other values add nothing.
                        if (kikanFlag == "1")
                        { // 設定 - 項目設定 - 「期間」設定チェック
                            detailRow.サービス内容 += string.Format(" {0}～{1}", Utility.ConvertJpDateTime(detrow["sriyoudate"].ToString(), "M/d"), Utility.ConvertJpDateTime(detrow["eriyoudate"].ToString(), "M/d"));
                        }
                        else if (kikanFlag == "2")
                        { // 設定 - 項目設定 - 「期間」設定チェック
                            // First day of the picked month; adding one month and subtracting one
                            // day gives its last day, such as 29 for February in a leap year or 30
                            // for April.
                            DateTime firstDay = new DateTime(this.jpGGYYMMControl1.dateTimePicker1.Value.Year, this.jpGGYYMMControl1.dateTimePicker1.Value.Month, 1);
                            DateTime lastDay2 = firstDay;
                            lastDay2 = lastDay2.AddMonths(1);
                            lastDay2 = lastDay2.AddDays(-1);
                            detailRow.サービス内容 += string.Format(" {0}～{1}", Utility.ConvertJpDateTime(firstDay.ToString("yyyyMMdd"), "M/d"), Utility.ConvertJpDateTime(lastDay2.ToString("yyyyMMdd"), "M/d"));
                        }

                        // 給付率表記 - 設定 - 「単位・単価」設定
                        if (taniTankaFlag == "1" && detrow["service_id"].ToString() != "70")
                        {
                            // Appended when TANI_TANKA is "1" and the service code is not "70":
                            // the area name and price per unit in brackets.
                            detailRow.サービス内容 += string.Format("【{0}：1単位当たり{1}円】", detrow["chiikikubun_name"].ToString(), detrow["price"].ToString());
                        }

                        // Per-row day list, built as the user-wide list above but only from this
                        // detail row; it is printed only when kikanFlag is "3".
                        string riyouDate1 = "";

                        if (detrow["sriyoudate"].ToString() != "" && detrow["eriyoudate"].ToString() != "")
                        {
                            String s = detrow["sriyoudate"].ToString().Substring(0, 6);
                            String e = detrow["eriyoudate"].ToString().Substring(0, 6);
                            SortedList<String, String> riyouList = new SortedList<String, String>();

                            if (s != e && detrow["riyouzen"].ToString() != "")
                            {
                                for (int ii = 1; ii <= 31; ii++)
                                {
                                    if (detrow["riyouzen"].ToString().Substring(ii - 1, 1) == "1")
                                    {
                                        String riyouDate = s + String.Format("{0:00}", ii);
                                        if (!riyouList.ContainsKey(riyouDate))
                                        {
                                            riyouList.Add(riyouDate, ii.ToString());
                                        }
                                    }
                                }
                            }

                            if (detrow["riyou"].ToString() != "")
                            {
                                for (int ii = 1; ii <= 31; ii++)
                                {
                                    if (detrow["riyou"].ToString().Substring(ii - 1, 1) == "1")
                                    {
                                        String riyouDate = e + String.Format("{0:00}", ii);
                                        if (!riyouList.ContainsKey(riyouDate))
                                        {
                                            riyouList.Add(riyouDate, ii.ToString());
                                        }
                                    }
                                }
                            }

                            // prevRiyouDate is shared with the user-wide list, so it is reset
                            // before each build.
                            prevRiyouDate = "";
                            foreach (String key in riyouList.Keys)
                            {
                                if (prevRiyouDate == "")
                                {
                                    riyouDate1 += int.Parse(key.Substring(4, 2)) + "/";
                                }
                                else
                                {
                                    riyouDate1 += ",";
                                    if (prevRiyouDate.Substring(0, 6) != key.Substring(0, 6))
                                    {
                                        riyouDate1 += int.Parse(key.Substring(4, 2)) + "/";
                                    }
                                }
                                riyouDate1 += riyouList[key];
                                prevRiyouDate = key;
                            }
                        }

                        // The heading row is added before the optional use-days row so their line
                        // numbers follow in print order.
                        ds.DT_Detail.AddDT_DetailRow(detailRow);
                        // 利用日の行を追加
                        if (kikanFlag == "3")
                        { // 期間を設定するcheckboxにチェックがついている場合
                            // Extra line made of the label 利用日 and the day list; with no dates the
                            // text is just the label.
                            Print.DS_Riyouryou.DT_DetailRow dtDetailRow = ds.DT_Detail.NewDT_DetailRow();
                            dtDetailRow.KEY = csid + seino;
                            dtDetailRow.行番号 = counter++;
                            dtDetailRow.サービス内容 = "利用日" + riyouDate1;
                            ds.DT_Detail.AddDT_DetailRow(dtDetailRow);
                        }
                    }
                    else
                    {  // 利用料データを取得した場合、編集
                        ////行番号サービス内容作成
                        detailRow = ds.DT_Detail.NewDT_DetailRow();
                        detailRow.KEY = csid + seino;
                        detailRow.行番号 = counter++;

                        // Receipt data matches titles on service_type; KIKAN "2" is not handled in
                        // this branch, so it appends no period.
                        string serviceTitle = "";
                        string kikanFlag = "1";
                        string taniTankaFlag = "1";
                        string snm = "";
                        foreach (Config.ConfigData.STitle st in cfg.SERVICE_TITLE_LIST)
                        {
                            snm = "";
                            foreach (Config.ConfigData.Env env in cfg.ENV_LIST)
                            {
                                if (st.NO == env.NO)
                                {
                                    snm = env.ENV_NAME;
                                    break;
                                }
                            }
                            if (st.SYSTEM_ID == detrow["systemid"].ToString()
                                && st.SERVICE_TYPE_CD == detrow["service_type"].ToString()
                                && snm == detrow["env_name"].ToString())
                            {
                                serviceTitle = st.TITLE;
                                kikanFlag = st.KIKAN;
                                taniTankaFlag = st.TANI_TANKA;
                                break;
                            }
                        }
                        if (serviceTitle == null || serviceTitle == "")
                        {
                            serviceTitle = detrow["code_name"].ToString();
                        }

                        detailRow.サービス内容 = serviceTitle;

                        if (kikanFlag == "1")
                        { // 設定 - 項目設定 - 「期間」設定チェック
                            detailRow.サービス内容 += string.Format(" {0}～{1}", Utility.ConvertJpDateTime(detrow["sriyoudate"].ToString(), "M/d"), Utility.ConvertJpDateTime(detrow["eriyoudate"].ToString(), "M/d"));
                        }

                        // 給付率表記 - 設定 - 「単位・単価」設定
                        if (taniTankaFlag == "1" && detrow["service_type"].ToString() != "70")
                        {
                            detailRow.サービス内容 += string.Format("【{0}：1単位当たり{1}円】", detrow["chiikikubun_name"].ToString(), detrow["price"].ToString());
                        }

                        // Same per-row day list as in the invoice branch.
                        string riyouDate1 = "";

                        if (detrow["sriyoudate"].ToString() != "" && detrow["eriyoudate"].ToString() != "")
                        {
                            String s = detrow["sriyoudate"].ToString().Substring(0, 6);
                            String e = detrow["eriyoudate"].ToString().Substring(0, 6);
                            SortedList<String, String> riyouList = new SortedList<String, String>();

                            if (s != e && detrow["riyouzen"].ToString() != "")
                            {
                                for (int ii = 1; ii <= 31; ii++)
                                {
                                    if (detrow["riyouzen"].ToString().Substring(ii - 1, 1) == "1")
                                    {
                                        String riyouDate = s + String.Format("{0:00}", ii);
                                        if (!riyouList.ContainsKey(riyouDate))
                                        {
                                            riyouList.Add(riyouDate, ii.ToString());
                                        }
                                    }
                                }
                            }

                            if (detrow["riyou"].ToString() != "")
                            {
                                for (int ii = 1; ii <= 31; ii++)
                                {
                                    if (detrow["riyou"].ToString().Substring(ii - 1, 1) == "1")
                                    {
                                        String riyouDate = e + String.Format("{0:00}", ii);
                                        if (!riyouList.ContainsKey(riyouDate))
                                        {
                                            riyouList.Add(riyouDate, ii.ToString());
                                        }
                                    }
                                }
                            }

                            // Reset for the same reason as in the invoice branch.
                            prevRiyouDate = "";
                            foreach (String key in riyouList.Keys)
                            {
                                if (prevRiyouDate == "")
                                {
                                    riyouDate1 += int.Parse(key.Substring(4, 2)) + "/";
                                }
                                else
                                {
                                    riyouDate1 += ",";
                                    if (prevRiyouDate.Substring(0, 6) != key.Substring(0, 6))
                                    {
                                        riyouDate1 += int.Parse(key.Substring(4, 2)) + "/";
                                    }
                                }
                                riyouDate1 += riyouList[key];
                                prevRiyouDate = key;
                            }
                        }

                        ds.DT_Detail.AddDT_DetailRow(detailRow);
                        // 利用日の行を追加
                        if (kikanFlag == "3")
                        { // 期間を設定するcheckboxにチェックがついている場合
                            Print.DS_Riyouryou.DT_DetailRow dtDetailRow = ds.DT_Detail.NewDT_DetailRow();
                            dtDetailRow.KEY = csid + seino;
                            dtDetailRow.行番号 = counter++;
                            dtDetailRow.サービス内容 = "利用日" + riyouDate1;
                            ds.DT_Detail.AddDT_DetailRow(dtDetailRow);
                        }

                        // A non-empty service_type2 adds a second heading from the same detail
                        // row, using code_name2, chiikikubun_name2 and price2 but the row's shared
                        // dates and flag strings.
                        if (detrow["service_type2"].ToString() != "")
                        { // サービス名2が取得できた場合
                            detailRow = ds.DT_Detail.NewDT_DetailRow();
                            detailRow.KEY = csid + seino;
                            detailRow.行番号 = counter++;

                            serviceTitle = "";
                            // Defaults are reset so the second title search does not inherit the
                            // first service's flags.
                            kikanFlag = "1";
                            taniTankaFlag = "1";
                            snm = "";
                            foreach (Config.ConfigData.STitle st in cfg.SERVICE_TITLE_LIST)
                            {
                                snm = "";
                                foreach (Config.ConfigData.Env env in cfg.ENV_LIST)
                                {
                                    if (st.NO == env.NO)
                                    {
                                        snm = env.ENV_NAME;
                                        break;
                                    }
                                }
                                if (st.SYSTEM_ID == detrow["systemid"].ToString()
                                    && st.SERVICE_TYPE_CD == detrow["service_type2"].ToString()
                                    && snm == detrow["env_name"].ToString())
                                {
                                    serviceTitle = st.TITLE;
                                    kikanFlag = st.KIKAN;
                                    taniTankaFlag = st.TANI_TANKA;
                                    break;
                                }
                            }
                            if (serviceTitle == null || serviceTitle == "")
                            {
                                serviceTitle = detrow["code_name2"].ToString();
                            }

                            detailRow.サービス内容 = serviceTitle;

                            if (kikanFlag == "1")
                            { // 設定 - 項目設定 - 「期間」設定チェック
                                detailRow.サービス内容 += string.Format(" {0}～{1}", Utility.ConvertJpDateTime(detrow["sriyoudate"].ToString(), "M/d"), Utility.ConvertJpDateTime(detrow["eriyoudate"].ToString(), "M/d"));
                            }

                            // 給付率表記 - 設定 - 「単位・単価」設定
                            if (taniTankaFlag == "1" && detrow["service_type2"].ToString() != "70")
                            {
                                detailRow.サービス内容 += string.Format("【{0}：1単位当たり{1}円】", detrow["chiikikubun_name2"].ToString(), detrow["price2"].ToString());
                            }

                            // riyouDate3 reads the same date and flag columns as riyouDate1, so it
                            // holds the same text for this row.
                            string riyouDate3 = "";

                            if (detrow["sriyoudate"].ToString() != "" && detrow["eriyoudate"].ToString() != "")
                            {
                                String s = detrow["sriyoudate"].ToString().Substring(0, 6);
                                String e = detrow["eriyoudate"].ToString().Substring(0, 6);
                                SortedList<String, String> riyouList = new SortedList<String, String>();

                                if (s != e && detrow["riyouzen"].ToString() != "")
                                {
                                    for (int ii = 1; ii <= 31; ii++)
                                    {
                                        if (detrow["riyouzen"].ToString().Substring(ii - 1, 1) == "1")
                                        {
                                            String riyouDate = s + String.Format("{0:00}", ii);
                                            if (!riyouList.ContainsKey(riyouDate))
                                            {
                                                riyouList.Add(riyouDate, ii.ToString());
                                            }
                                        }
                                    }
                                }

                                if (detrow["riyou"].ToString() != "")
                                {
                                    for (int ii = 1; ii <= 31; ii++)
                                    {
                                        if (detrow["riyou"].ToString().Substring(ii - 1, 1) == "1")
                                        {
                                            String riyouDate = e + String.Format("{0:00}", ii);
                                            if (!riyouList.ContainsKey(riyouDate))
                                            {
                                                riyouList.Add(riyouDate, ii.ToString());
                                            }
                                        }
                                    }
                                }

                                // Reset before the second service's day list is built.
                                prevRiyouDate = "";
                                foreach (String key in riyouList.Keys)
                                {
                                    if (prevRiyouDate == "")
                                    {
                                        riyouDate3 += int.Parse(key.Substring(4, 2)) + "/";
                                    }
                                    else
                                    {
                                        riyouDate3 += ",";
                                        if (prevRiyouDate.Substring(0, 6) != key.Substring(0, 6))
                                        {
                                            riyouDate3 += int.Parse(key.Substring(4, 2)) + "/";
                                        }
                                    }
                                    riyouDate3 += riyouList[key];
                                    prevRiyouDate = key;
                                }
                            }

                            ds.DT_Detail.AddDT_DetailRow(detailRow);
                            // 利用日の行を追加
                            if (kikanFlag == "3")
                            { // 期間を設定するcheckboxにチェックがついている場合
                                Print.DS_Riyouryou.DT_DetailRow dtDetailRow = ds.DT_Detail.NewDT_DetailRow();
                                dtDetailRow.KEY = csid + seino;
                                dtDetailRow.行番号 = counter++;
                                dtDetailRow.サービス内容 = "利用日" + riyouDate3;
                                ds.DT_Detail.AddDT_DetailRow(dtDetailRow);
                            }
                        }
                    }

                    //行番号サービス内容作成
                    // Selects the item rows of this block only, ordered by sort_no. Single quotes
                    // are doubled so a quote inside env_no or seino does not break the filter
                    // expression.
                    foreach (DataRow drItem in dsData.Tables["detail_item"].Select("env_no = '" + str_envno.Replace("'", "''") + "' and seino = '" + str_seino.Replace("'", "''") + "'", "sort_no"))
                    {
                        // Keeps the form responsive while many item rows are added.
                        System.Windows.Forms.Application.DoEvents();
                        detailRow = ds.DT_Detail.NewDT_DetailRow();
                        detailRow.KEY = csid + seino;
                        detailRow.行番号 = counter++;
                        // Item names are indented with an ideographic space to set them under
                        // their block heading.
                        detailRow.サービス内容 = "\u3000" + drItem["koumei"].ToString();
                        // A blank unit price or quantity leaves the typed column unset rather than
                        // zero.
                        if (drItem["tanka"].ToString().Trim().Length > 0)
                        {
                            detailRow.単価 = decimal.Parse(drItem["tanka"].ToString());
                        }
                        if (drItem["suuryo"].ToString().Trim().Length > 0)
                        {
                            detailRow.数量 = decimal.Parse(drItem["suuryo"].ToString());
                        }
                        detailRow.単位 = drItem["tani"].ToString();
                        if (drItem["kingaku"].ToString().Trim().Length > 0)
                        {
                            // Amount layout, checked in order: a name already starting with an
                            // ideographic space puts the amount only in 金額2 in full-width
                            // parentheses; the first yobi prefix group shows it in brackets; the
                            // second group shows it negated in brackets; anything else goes to the
                            // numeric 金額 column. Format {0,8:#,0} right-aligns in eight characters
                            // with thousands separators, so 12345 prints as "（  12,345）".
                            if (drItem["koumei"].ToString().StartsWith("\u3000"))
                            {
                                // Clearing 金額 keeps this amount out of the numeric column.
                                detailRow.Set金額Null();
                                detailRow.金額2 = string.Format("（{0,8:#,0}）", decimal.Parse(drItem["kingaku"].ToString()));
                            }
                            else if (drItem["yobi"].ToString().StartsWith("991") || drItem["yobi"].ToString().StartsWith("994") || drItem["yobi"].ToString().StartsWith("996") || drItem["yobi"].ToString().StartsWith("988"))
                            {
                                detailRow.金額2 = string.Format("【{0,8:#,0}】", decimal.Parse(drItem["kingaku"].ToString()));
                            }
                            else if (drItem["yobi"].ToString().StartsWith("990") || drItem["yobi"].ToString().StartsWith("993") || drItem["yobi"].ToString().StartsWith("995") || drItem["yobi"].ToString().StartsWith("987") || drItem["yobi"].ToString().StartsWith("977") || drItem["yobi"].ToString().StartsWith("997"))
                            {
                                // Subtracting from 0 flips the sign: kingaku 500 prints as "【
                                // -500】".
                                detailRow.金額2 = string.Format("【{0,8:#,0}】", 0 - decimal.Parse(drItem["kingaku"].ToString()));
                            }
                            else
                            {
                                // Only this case fills the numeric 金額 column; 金額2 is set to empty.
                                detailRow.金額 = decimal.Parse(drItem["kingaku"].ToString());
                                detailRow.金額2 = "";
                            }
                        }
                        ds.DT_Detail.AddDT_DetailRow(detailRow);
                    }
                    // SINGLE_SUMUP "1" adds a subtotal after each block's items, taking sougoukei
                    // from the block's first detail row.
                    if (cfg.SINGLE_SUMUP == "1")
                    {
                        detailRow = ds.DT_Detail.NewDT_DetailRow();
                        detailRow.KEY = csid + seino;
                        detailRow.行番号 = counter++;
                        detailRow.サービス内容 = " [小計]";
                        detailRow.金額 = decimal.Parse(detrow["sougoukei"].ToString());
                        ds.DT_Detail.AddDT_DetailRow(detailRow);
                    }

                }

                // The original is passed with 1; in preview, hikae values other than 0 and 1
                // suppress it.
                if (preview == true)
                {
                    if (hikae == 0 || hikae == 1)
                    {
                        print(ds, 1);
                    }
                }
                else
                {
                    print(ds, 1);
                }
                if (checkBoxPrintCopy.Checked)
                {
                    // DataSet.Copy duplicates structure and data, so retitling the copy leaves ds
                    // as printed; DT_Main[0] is this user's only main row.
                    Print.DS_Riyouryou dsc = (Print.DS_Riyouryou)ds.Copy();
                    if (this.radioButtonPrintSeikyuu.Checked)
                    { // 請求書の場合
                        dsc.DT_Main[0].タイトル = cfg.SEIKYUU_TITLE_COPY;
                        dsc.DT_Main[0].枠外コメント = cfg.SEIKYUU_COMMENT_CP;
                    }
                    else
                    { // 領収書の場合
                        dsc.DT_Main[0].タイトル = cfg.RYOUSYUU_TITLE_COPY;
                        dsc.DT_Main[0].枠外コメント = cfg.RYOUSYUU_COMMENT_CP;
                    }
                    // In preview the copy prints for hikae 0 or 2; outside preview it prints
                    // whenever the copy box is checked.
                    if (preview == true)
                    {
                        if (hikae == 0 || hikae == 2)
                        {
                            print(dsc, 2);
                        }
                    }
                    else
                    {
                        print(dsc, 2);
                    }
                }
            }

        }


    }
}
