/*
 * Drives the main window's search-then-output workflow for billing statements, receipts and Zengin
 * bank-transfer file images. The constructor builds the menu, loads saved configurations into
 * comboBoxConfig and starts in search mode. The search button runs MovePrintMode, which validates
 * the chosen configuration, collects its environments, queries DataAccess for the target month and
 * fills dataGridViewPrintList, filtering and flagging rows through CheckSearchZengin. Grid
 * selection then drives the output buttons and status text, and Preview hands the selected rows to
 * Ladybird.Print.Form through PrintCrystal. The radio buttons decide the mode at every step, and
 * workingConfigData_ and workingEnvList_ are shared between these steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GarleLix;
using Ladybird.Config;
using Ladybird.Print;

namespace Ladybird.Main
{
    /// <summary>
    /// 印刷branchサブクラス
    /// </summary>
    public partial class Form
    {
        /// <summary>
        /// 利用者1人分の帳票データを出力する（hikae 1:本紙 2:控）
        /// </summary>
        public delegate void dPrint(DS_Riyouryou dsRiyouryou, int hikae);

        /// <summary>
        /// 請求書・領収証印刷の状態
        /// </summary>
        private enum enumSeikyuStatus_
        {
            /// <summary>抽出条件入力中</summary>
            SEIKYU_STATUS_NORMAL,
            /// <summary>検索済み</summary>
            SEIKYU_STATUS_SEARCH,
            /// <summary>印刷対象選択済み</summary>
            SEIKYU_STATUS_LIST,
            /// <summary>印刷済み</summary>
            SEIKYU_STATUS_PRINT,
        }

        /// <summary>
        /// 全銀協フォーマット変換の状態
        /// </summary>
        private enum enumZenginStatus_
        {
            /// <summary>抽出条件入力中</summary>
            ZENGIN_STATUS_NORMAL,
            /// <summary>検索済み</summary>
            ZENGIN_STATUS_SEARCH,
            /// <summary>作成対象選択済み</summary>
            ZENGIN_STATUS_LIST,
            /// <summary>ファイルイメージ作成済み（未保存）</summary>
            ZENGIN_STATUS_FILE,
        }

        /// <summary>全銀協フォーマット変換の状態</summary>
        private enumZenginStatus_ ZenginStatus_ = enumZenginStatus_.ZENGIN_STATUS_NORMAL;

        /// <summary>設定一覧（comboBoxConfigの1件目以降に対応）</summary>
        private List<ConfigData> configDataList_ = null;

        /// <summary>印刷モード（0:印刷 0以外:プレビュー）</summary>
        private int printMode_ = 0;

        /// <summary>アプリケーションのフォルダ</summary>
        private string strCurDir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>Shift_JIS</summary>
        private static System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// 初期化
        /// </summary>
        public Form()
        {
            // Must run before anything below, because every following step reads or changes
            // designer-created controls such as menuStrip1 and comboBoxConfig.
            InitializeComponent();

            this.Text = Properties.Settings.Default.ProgramTitle;
            this.Icon = Properties.Resources.ladybird;

            // The File menu is built here in code; its Settings and Close items are attached to
            // menuStrip1 at the end of this block.
            ToolStripMenuItem file = new ToolStripMenuItem("ファイル(&F)");
            ToolStripMenuItem tItemConfig = new ToolStripMenuItem("設定(&S)", null, delegate
            {
                // 選択中の設定を開く。一覧表示中（処理中）は参照のみ
                string key = "";
                // Index 0 of comboBoxConfig is the prompt entry in both branches of
                // createConfigList, so configuration n of configDataList_ sits at combo index n+1,
                // and key stays empty when only the prompt is selected.
                if (this.comboBoxConfig.SelectedIndex > 0)
                {
                    key = this.configDataList_[this.comboBoxConfig.SelectedIndex - 1].KEY;
                }
                // The second argument is the result panel's enabled state, which is true while a
                // search result is listed; the using block disposes the dialog once ShowDialog
                // returns.
                using (ConfigForm frm = new ConfigForm(key, this.splitContainerMain.Panel2.Enabled))
                {
                    frm.ShowDialog(this);
                }
                // Reloading picks up any saved change, but it also rebuilds the combo, blanks both
                // info labels and resets the selection to index 0, or to 1 when exactly one
                // configuration exists.
                this.createConfigList();
            });
            ToolStripMenuItem tItemClose = new ToolStripMenuItem("閉じる(&X)", null, delegate
            {
                this.Close();
            });
            file.DropDownItems.Add(tItemConfig);
            file.DropDownItems.Add(tItemClose);
            this.menuStrip1.Items.Add(file);

            // 画面が表示されたらスプラッシュを閉じる
            this.Shown += delegate
            {
                SplashWindow.CloseSplash();
            };

            // Order matters: configDataList_ must be loaded before radioButtonPrint_CheckedChanged
            // runs, because that handler indexes configDataList_ by the combo selection.
            this.createConfigList();
            // Calling the handler directly brings control visibility, labels and tooltips into
            // line with whichever radio button starts checked, without waiting for a user click.
            this.radioButtonPrint_CheckedChanged(this.radioButtonPrintSeikyuu, new System.EventArgs());
            // Starts with the result panel disabled, the grid empty and the search panel unlocked.
            this.MoveSearchMode();
            // Only the statement status text is set here; ZenginStatus_ keeps its initial value
            // ZENGIN_STATUS_NORMAL.
            this.SeikyuDispStatus(enumSeikyuStatus_.SEIKYU_STATUS_NORMAL);
        }

        #region 印刷実行モード有効化

        /// <summary>
        /// 印刷実行モード有効化
        /// </summary>
        private void MovePrintMode()
        {
            // 有効な設定が未選択の場合
            if (this.comboBoxConfig.SelectedIndex < 1)
            {
                // With only the prompt entry selected there is no configuration to search with, so
                // the screen is left unchanged and no message is shown.
                return;
            }

            // workingConfigData_ is assigned here and read by every later step, including
            // SetSyoribi, CheckSearchZengin, isPrintIryokoujo and Preview, so it must be set
            // before any of them run.
            this.workingConfigData_ = this.configDataList_[this.comboBoxConfig.SelectedIndex - 1];

            // 全銀協フォーマットの印刷指示の場合
            if (this.workingConfigData_.ZENGIN_ENABLE != "1" && this.radioButtonZengin.Checked)
            {
                // Zengin mode was chosen but the configuration has ZENGIN_ENABLE other than "1";
                // the search stops before any control is locked.
                MessageBox.Show("全銀協フォーマット変換が有効となっていません。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 全銀協フォーマットの印刷指示の場合
            if (this.radioButtonZengin.Checked)
            {
                // 必須入力項目
                if (this.workingConfigData_.ITAKU_CODE.Trim() == ""
                    || this.workingConfigData_.ITAKU_KOKYAKU_NO.Trim() == ""
                    || this.workingConfigData_.KINYU_BANK_CODE.Trim() == ""
                    || this.workingConfigData_.KINYU_BRANCH_CODE.Trim() == ""
                    || this.workingConfigData_.KINYU_YOKIN_SYUMOKU.Trim() == ""
                    || this.workingConfigData_.KINYU_KOZA_NO.Trim() == ""
                    || this.workingConfigData_.HIKIOTOSHI_MONTH.Trim() == ""
                    || this.workingConfigData_.HIKIOTOSHI_DAY.Trim() == ""
                    )
                {
                    // Each listed field is trimmed before the test, so a value of only spaces
                    // counts as missing; HIKIOTOSHI_DAY_2ND is not in this list.
                    MessageBox.Show("全銀協フォーマット変換の必須項目が未入力です。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Locks the search panel and the Zengin save and print buttons while results are on
            // screen; MoveSearchMode releases them again.
            this.SelectEnabled(false);
            // Fills both processing-date controls from the target month and the configured debit
            // month and days; it runs in every mode, not only in Zengin mode.
            this.SetSyoribi();

            //領収年月日の初期値
            this.labelRyousyu.Enabled = false;
            // All three receipt-date controls start disabled and are enabled together only when
            // the configuration asks to print the debit date on statements or the paid date on
            // receipts for the chosen mode; in Zengin mode both conditions are false.
            this.checkBoxRyousyuEmpty.Enabled = false;
            this.jpGGYYMMDDRyousyubi.Enabled = false;
            if ((this.workingConfigData_.SEIKYUU_PRINT_DEBIT_DATE == "1" && this.radioButtonPrintSeikyuu.Checked)
                || (this.workingConfigData_.RYOUSYUU_PRINT_PAID_DATE == "1" && this.radioButtonPrintRyousyuu.Checked))
            {
                this.labelRyousyu.Enabled = true;
                this.checkBoxRyousyuEmpty.Enabled = true;
                this.jpGGYYMMDDRyousyubi.Enabled = true;
            }
            // Applies the blank-date checkbox: if it is checked the date input is disabled; if it
            // is unchecked nothing changes, because the result panel is still disabled at this
            // point, so the state set just above stays.
            this.checkBoxRyousyu_CheckedChanged(this.checkBoxRyousyuEmpty, new System.EventArgs());

            //発行年月日の初期値
            this.labelHakkou.Enabled = false;
            // The issue-date controls follow the same pattern, keyed on the ISSUE_DATE flags of
            // the chosen mode.
            this.checkBoxEmptyDate.Enabled = false;
            this.jpGGYYMMDDControl1.Enabled = false;
            if ((this.workingConfigData_.SEIKYUU_PRINT_ISSUE_DATE == "1" && this.radioButtonPrintSeikyuu.Checked)
                || (this.workingConfigData_.RYOUSYUU_PRINT_ISSUE_DATE == "1" && this.radioButtonPrintRyousyuu.Checked))
            {

                this.labelHakkou.Enabled = true;
                this.checkBoxEmptyDate.Enabled = true;
                this.jpGGYYMMDDControl1.Enabled = true;
                // Unlike the receipt-date handler above, this one is applied only when the
                // issue-date controls were enabled; otherwise all three stay disabled whatever the
                // checkbox holds.
                this.checkBoxEmptyDate_CheckedChanged(this.checkBoxEmptyDate, new System.EventArgs());
            }

            // Every failure in this block is raised as a GarleLix ApplicationException carrying
            // its own caption, buttons and icon; the catch at the end passes those to
            // MessageBox.Show and then MoveSearchMode clears the grid and unlocks the search
            // panel.
            try
            {
                // A fresh list is built per search, so environments from an earlier configuration
                // never carry over.
                this.workingEnvList_ = new List<EnvMst>();
                foreach (Ladybird.Config.ConfigData.Env env in workingConfigData_.ENV_LIST)
                {
                    // Only environments flagged as targets with TARGET_FLG 1 take part; all others
                    // are ignored without any check.
                    if (env.TARGET_FLG == 1)
                    {
                        //有効な環境の取得（環境設定に登録があるかどうか）
                        if (EnvManager.getWorkableEnv(env.SYSTEM_ID, env.ENV_NAME) != null)
                        {
                            //DBの環境設定があるかどうか
                            if (EnvManager.getWorkableEnv(env.SYSTEM_ID, env.ENV_NAME).GetDBInfo("RISEIDB") != null)
                            {
                                // An environment that is registered but has no RISEIDB entry is
                                // skipped silently, while one that is not registered at all stops
                                // the search with the error below.
                                this.workingEnvList_.Add(EnvManager.getWorkableEnv(env.SYSTEM_ID, env.ENV_NAME));
                            }
                        }
                        else
                        {
                            //有効でない環境設定の場合、エラーとする
                            throw new GarleLix.Exception.ApplicationException(
                                String.Format("システム名:{0} 環境名:{1} は有効ではありません", FlowersNEXT.GetSysName(env.SYSTEM_ID), env.ENV_NAME)
                                + Environment.NewLine + Environment.NewLine
                                + "FlowersNEXTの環境設定を確認して、設定内容を訂正してください" + Environment.NewLine
                                + "FlowersNEXTの環境設定を訂正した場合、てんとう虫を再起動する必要があります。"
                                , "環境エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                }

                //DBと表示環境の差異チェック
                string[] chkDBItems = { "PATIENTDB", "KAIHOKENDB" };
                // Each environment is compared with the one before it, so equality chains across
                // the list: with A, B and C the pairs A-B and B-C are checked, and all three must
                // then share the same PATIENTDB and KAIHOKENDB database and server names, compared
                // case-insensitively. With zero or one environment nothing is compared.
                for (int kankyoCnt = 0; kankyoCnt < this.workingEnvList_.Count; kankyoCnt++)
                {
                    if (kankyoCnt != 0)
                    {
                        foreach (string chk in chkDBItems)
                        {
                            if (this.workingEnvList_[kankyoCnt - 1].GetDBInfo(chk).DATABASE_NAME.ToUpper() != this.workingEnvList_[kankyoCnt].GetDBInfo(chk).DATABASE_NAME.ToUpper()
                                || this.workingEnvList_[kankyoCnt - 1].GetDBInfo(chk).SQL_SERVERNAME.ToUpper() != this.workingEnvList_[kankyoCnt].GetDBInfo(chk).SQL_SERVERNAME.ToUpper()
                                )
                            {
                                throw new GarleLix.Exception.ApplicationException(
                                    String.Format("{0} が連動していないため合算できません", chk)
                                    + Environment.NewLine + Environment.NewLine
                                    + "FlowersNEXTの環境設定を確認して、設定内容を訂正してください" + Environment.NewLine
                                    + "FlowersNEXTの環境設定を訂正した場合、てんとう虫を再起動する必要があります。"
                                    , "環境エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }

                // 合算かどうか
                bool singleSumup = false;
                // SINGLE_SUMUP "1" asks for rows from all environments to be merged per user; any
                // other value keeps them separate.
                if (this.workingConfigData_.SINGLE_SUMUP == "1")
                {
                    singleSumup = true;
                }

                // 全銀フォーマット変換かどうか
                System.Data.DataTable dt_search = null;

                // Any exception raised inside this inner block, including the region-setting
                // errors thrown below, is caught at its end and rethrown as a database error whose
                // detail text is the original message.
                try
                {
                    if (this.radioButtonZengin.Checked)
                    {
                        // Zengin mode merges regardless of what SINGLE_SUMUP says.
                        singleSumup = true;
                        // jpGGYYMMControl1 gives the target month as a "yyyyMM" string, and the
                        // same value feeds each search call below.
                        dt_search = DataAccess.SearchZenginData(this.jpGGYYMMControl1.GetValue("yyyyMM"), this.workingEnvList_, singleSumup);
                    }
                    else
                    {
                        //地域区分の確認
                        string chkChi;
                        // An empty result means the region check passed; anything else is a code
                        // handed to FlowersNEXT.GetSysName to name the system in the message.
                        if ((chkChi = DataAccess.SearchChiikiKubun(this.jpGGYYMMControl1.GetValue("yyyyMM"), this.workingEnvList_)) != "")
                        {
                            // A four-character result is cut to its last two characters before the
                            // lookup, e.g. "ABCD" becomes "CD"; any other length is looked up as
                            // it stands. The two branches differ only in that string and in the
                            // advice line of the message.
                            if (chkChi.Length == 4)
                            {
                                chkChi = chkChi.Substring(2, 2);

                                throw new GarleLix.Exception.ApplicationException(
                                      String.Format("システム名:{0} で地域区分が設定されていません。", FlowersNEXT.GetSysName(chkChi))
                                    + Environment.NewLine + Environment.NewLine
                                    + "FlowersNEXTの管理設定を表示して、登録ボタンをクリックしてください" + Environment.NewLine
                                    , "環境エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                throw new GarleLix.Exception.ApplicationException(
                                      String.Format("システム名:{0} で地域区分が設定されていません。", FlowersNEXT.GetSysName(chkChi))
                                    + Environment.NewLine + Environment.NewLine
                                    + "FlowersNEXTの管理設定を確認して、設定内容を訂正してください" + Environment.NewLine
                                    , "環境エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                        }

                        // Chooses the source: billing data or receipt data, as decided in
                        // isUseSeikyuuData from the radio buttons and the two use-other-data
                        // checkboxes.
                        if (this.isUseSeikyuuData())
                        {
                            dt_search = DataAccess.SearchSeikyuuData(this.jpGGYYMMControl1.GetValue("yyyyMM"), this.workingEnvList_, singleSumup);
                        }
                        else
                        {
                            dt_search = DataAccess.SearchRyousyuuData(this.jpGGYYMMControl1.GetValue("yyyyMM"), this.workingEnvList_, singleSumup);
                        }
                    }

                }
                catch (Exception err)
                {
                    throw new GarleLix.Exception.ApplicationException(
                            "データ検索中にエラーが発生しました" + Environment.NewLine
                            + Environment.NewLine + "[エラー詳細]" + Environment.NewLine + err.Message
                            , "データベースエラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                // chkRes is declared here but only filled in the second pass below, where the flag
                // value is needed for marking rows.
                int chkRes, chkOkCnt = 0;
                // The first pass only counts rows that CheckSearchZengin accepts, meaning a result
                // of 0 or more; outside Zengin mode it returns 0 for every row, so the count
                // equals the row count.
                for (int rowCount = 0; rowCount < dt_search.Rows.Count; rowCount++)
                {
                    if (this.CheckSearchZengin(dt_search, rowCount) >= 0)
                    {
                        chkOkCnt++;
                    }
                }

                // No acceptable rows ends the search through the exception path, so the user sees
                // an information box and the screen returns to search mode; Zengin mode and print
                // mode use different wording.
                if (dt_search == null || chkOkCnt == 0)
                {
                    if (this.radioButtonZengin.Checked)
                    {
                        throw new GarleLix.Exception.ApplicationException(
                            "該当者が見つかりませんでした"
                            , "検索結果", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        throw new GarleLix.Exception.ApplicationException(
                            "条件に該当するデータはありません"
                            , "検索結果", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }

                // 明細画面を表示する
                System.Windows.Forms.DataGridView dgv = this.dataGridViewPrintList;
                // The grid stays disabled while it is filled;
                // dataGridViewPrintList_SelectionChanged changes the status only when the grid is
                // enabled, so clearing and adding rows here does not move the status on to the
                // selected step.
                dgv.Enabled = false;
                // RowHeaderSelect is used during the fill and switched to FullRowSelect once the
                // grid is enabled again below.
                dgv.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

                // Layout is suspended while rows are cleared and re-added, and resumed only after
                // column visibility and widths are set.
                dgv.SuspendLayout();
                dgv.Rows.Clear();

                for (int rowCount = 0; rowCount < dt_search.Rows.Count; rowCount++)
                {
                    // The second pass repeats the same check per row, so rejected rows are left
                    // out and the flag value in chkRes is kept for the error column and colour.
                    if ((chkRes = this.CheckSearchZengin(dt_search, rowCount)) >= 0)
                    {
                        dgv.Rows.Add();

                        // 利用者CSID
                        dgv.Rows[dgv.RowCount - 1].Cells["csid"].Value = dt_search.Rows[rowCount]["csid"].ToString();
                        // 利用者番号
                        dgv.Rows[dgv.RowCount - 1].Cells["seino"].Value = dt_search.Rows[rowCount]["seino"].ToString();

                        // システム利用者ID
                        if (dt_search.Rows[rowCount]["syspatid_min"].ToString() == dt_search.Rows[rowCount]["syspatid_max"].ToString())
                        {
                            // Equal min and max mean the merged row has a single system patient
                            // id, which is shown; when they differ the cell is set to an empty
                            // string, and Preview later passes that empty string on.
                            dgv.Rows[dgv.RowCount - 1].Cells["syspatid"].Value = dt_search.Rows[rowCount]["syspatid_min"].ToString();
                        }
                        else
                        {
                            dgv.Rows[dgv.RowCount - 1].Cells["syspatid"].Value = "";
                        }

                        // 氏名
                        dgv.Rows[dgv.RowCount - 1].Cells["name"].Value = dt_search.Rows[rowCount]["name"].ToString();
                        // フリガナ
                        dgv.Rows[dgv.RowCount - 1].Cells["yomi"].Value = dt_search.Rows[rowCount]["yomi"].ToString();

                        // 対象期間
                        dgv.Rows[dgv.RowCount - 1].Cells["kikan"].Value = GarleLix.Utility.ConvertJpDateTime2(dt_search.Rows[rowCount]["sdate"].ToString())
                            + " ～ "
                            + GarleLix.Utility.ConvertJpDateTime2(dt_search.Rows[rowCount]["edate"].ToString());

                        // 総合計
                        dgv.Rows[dgv.RowCount - 1].Cells["sougoukei"].Value = dt_search.Rows[rowCount]["sougoukei"];

                        // 医療控除対象額
                        dgv.Rows[dgv.RowCount - 1].Cells["iryoukoujo"].Value = dt_search.Rows[rowCount]["iryoukoujo"];

                        // 請求総合計
                        dgv.Rows[dgv.RowCount - 1].Cells["sougoukei_r"].Value = dt_search.Rows[rowCount]["sougoukei_r"];

                        // 請求額と領収額の差異をチェック
                        if (this.isUseSeikyuuData() && this.isPrintIryokoujo() && ((dt_search.Rows[rowCount]["sougoukei"].ToString() != dt_search.Rows[rowCount]["sougoukei_r"].ToString())))
                        {
                            // Only for billing data with medical-deduction printing: when
                            // sougoukei and sougoukei_r differ as text, the whole row is drawn in
                            // red.
                            dgv.Rows[dgv.RowCount - 1].DefaultCellStyle.ForeColor = Color.Red;
                        }

                        // サービス種類
                        if (dt_search.Rows[rowCount]["service_id_min"].ToString() == dt_search.Rows[rowCount]["service_id_max"].ToString())
                        {
                            // Equal min and max service ids mean one service type: "00" shows as
                            // 居宅, "70" as 医療, and any other code goes through
                            // ConfigData.ServiceTypeToStrDisp; differing ids mean the row spans
                            // several services and shows 合算.
                            if (dt_search.Rows[rowCount]["service_id_min"].ToString() == "00")
                            {
                                dgv.Rows[dgv.RowCount - 1].Cells["service_id"].Value = "居宅";
                            }
                            else if (dt_search.Rows[rowCount]["service_id_min"].ToString() == "70")
                            {
                                dgv.Rows[dgv.RowCount - 1].Cells["service_id"].Value = "医療";
                            }
                            else
                            {
                                dgv.Rows[dgv.RowCount - 1].Cells["service_id"].Value = Ladybird.Config.ConfigData.ServiceTypeToStrDisp(dt_search.Rows[rowCount]["service_id_min"].ToString());
                            }
                        }
                        else
                        {
                            dgv.Rows[dgv.RowCount - 1].Cells["service_id"].Value = "合算";
                        }
                        // Flag 1 marks the row with "*" and a red background, flag 2 with "*" and
                        // yellow; flag 0 rows get neither. The error column is made visible only
                        // in Zengin mode.
                        switch (chkRes)
                        {
                            case 1:  //マスター未設定
                                dgv.Rows[dgv.RowCount - 1].Cells["error"].Value = "*";
                                dgv.Rows[dgv.RowCount - 1].DefaultCellStyle.BackColor = Color.Red;
                                break;
                            case 2:  //患者金融情報未登録
                                dgv.Rows[dgv.RowCount - 1].Cells["error"].Value = "*";
                                dgv.Rows[dgv.RowCount - 1].DefaultCellStyle.BackColor = Color.Yellow;  //あらかじめ表示する列の色を指定
                                break;
                        }

                        // The raw flag is also stored as text, "0", "1" or "2", in the minyuryoku
                        // column, which is hidden below.
                        dgv.Rows[dgv.RowCount - 1].Cells["minyuryoku"].Value = chkRes.ToString();
                    }
                }

                // Optional columns are hidden first and then shown by mode, so a column left
                // visible by an earlier search never carries over: iryoukoujo appears whenever the
                // medical deduction is printed, and sougoukei_r only when billing data is also the
                // source.
                dgv.Columns["iryoukoujo"].Visible = false;
                dgv.Columns["sougoukei_r"].Visible = false;
                dgv.Columns["error"].Visible = false;

                if (this.isPrintIryokoujo())
                {
                    dgv.Columns["iryoukoujo"].Visible = true;
                    if (this.isUseSeikyuuData())
                    {
                        dgv.Columns["sougoukei_r"].Visible = true;
                    }
                }
                dgv.Columns["minyuryoku"].Visible = false;

                // DataGridViewのスクロールバーが表示されているかどうかはプライベートなプロパティとして取る必要がある。
                PropertyInfo prop = dgv.GetType().GetProperty("VerticalScrollBar", BindingFlags.Instance | BindingFlags.NonPublic);
                // Whether the vertical scroll bar is showing is only available through the
                // non-public VerticalScrollBar property, so it is read by reflection.
                VScrollBar vscroll = prop.GetValue(dgv, null) as VScrollBar;

                // スクロールバーの幅を列サイズ調整に使用しています。
                // データグリッドビューインスタンス作成時に、サイズの再定義をします。
                if (this.radioButtonZengin.Checked)
                {
                    // Widths depend on mode and scroll bar: in Zengin mode name and yomi are
                    // narrower to leave room for the visible error column, and a shown scroll bar
                    // takes 5 pixels from name and yomi and 7 from kikan, e.g. the Zengin name
                    // column is 136 without the bar and 131 with it.
                    dgv.Columns["error"].Visible = true;
                    if (vscroll.Visible)
                    {
                        dgv.Columns["name"].Width = 131;
                        dgv.Columns["yomi"].Width = 116;
                        dgv.Columns["kikan"].Width = 275;
                    }
                    else
                    {
                        dgv.Columns["name"].Width = 136;
                        dgv.Columns["yomi"].Width = 121;
                        dgv.Columns["kikan"].Width = 282;
                    }
                }
                else
                {
                    if (vscroll.Visible)
                    {
                        dgv.Columns["name"].Width = 135;
                        dgv.Columns["yomi"].Width = 135;
                        dgv.Columns["kikan"].Width = 275;
                    }
                    else
                    {
                        dgv.Columns["name"].Width = 140;
                        dgv.Columns["yomi"].Width = 140;
                        dgv.Columns["kikan"].Width = 282;
                    }
                }

                // Resumed only now, after all rows, visibility and widths are in place.
                dgv.ResumeLayout();
                // Drops any selection left by the fill, so no user is chosen at first.
                dgv.ClearSelection();
                // Enabling the result panel also lets the blank-date checkbox handlers restore
                // their date inputs when the boxes are unchecked.
                this.splitContainerMain.Panel2.Enabled = true;

                // Resets comboBoxShinkiKubun to its first entry if it has one; with no entries its
                // selection is left as it is.
                int initIdx = 0; // 印刷区分の初期位置
                if (initIdx < this.comboBoxShinkiKubun.Items.Count)
                {
                    this.comboBoxShinkiKubun.SelectedIndex = initIdx;
                }

                // Re-enabling only now means selection changes from here on update the status
                // text.
                dgv.Enabled = true;
                dgv.Focus();
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                // Shows the choose-users step for the current mode; ZenginDispStatus also records
                // the state and disables the Zengin save and print buttons.
                if (this.radioButtonZengin.Checked)
                {
                    this.ZenginDispStatus(enumZenginStatus_.ZENGIN_STATUS_SEARCH, "");
                }
                else
                {
                    this.SeikyuDispStatus(enumSeikyuStatus_.SEIKYU_STATUS_SEARCH);
                }
            }
            catch (GarleLix.Exception.ApplicationException aex)
            {
                // エラーメッセージを表示して、最初に戻る
                MessageBox.Show(aex.Message, aex.Caption, aex.Button, aex.Icon, aex.DefaultButton);
                // 抽出条件モードに戻る
                this.MoveSearchMode();
            }

        }

        /// <summary>
        /// 範囲指定検索コントロールを使用可、不可にする。
        /// </summary>
        /// <param name="enabled">入力可ならtrue</param>
        private void SelectEnabled(bool enabled)
        {
            //範囲指定検索
            this.splitContainerMain.Panel1.Enabled = enabled;

            //印刷ボタン
            this.buttonZenginPrint.Enabled = enabled;

            //プレビューボタン
            this.buttonZenginSave.Enabled = enabled;
        }

        /// <summary>
        /// 抽出条件モードに戻る
        /// </summary>
        private void MoveSearchMode()
        {
            // 一覧を先に無効にするので、消去による選択変更では状態表示を変えない
            this.splitContainerMain.Panel2.Enabled = false;
            // Also drops every selection, so the print and preview buttons lose their basis until
            // the next search.
            this.dataGridViewPrintList.Rows.Clear();

            // Reverses the lock set by MovePrintMode, including the Zengin save and print buttons.
            this.SelectEnabled(true);
            this.comboBoxConfig.Focus();
        }

        /// <summary>
        /// 全銀フォーマット変換実行対象なら0以上を戻す
        /// </summary>
        /// <param name="dt_search">該当者の一覧</param>
        /// <param name="idx">登録するリストの位置</param>
        /// <returns>1:Nモードでマスター未設定  2:Zモードで患者金融情報未登録</returns>
        private int CheckSearchZengin(DataTable dt_search, int idx)
        {
            //該当者データチェック結果
            int chkRes = 0;

            // Outside Zengin mode every row is accepted with 0; the checks below apply only to
            // bank-transfer output.
            if (this.radioButtonZengin.Checked)
            {
                //患者金融情報の存在チェック
                if (dt_search.Rows[idx]["patkinyuucsid"].ToString() == null || dt_search.Rows[idx]["patkinyuucsid"].ToString() == "")
                {
                    // Without a patient bank record the row starts as the worst case, -2, the same
                    // as a record with every checked field missing.
                    chkRes = -2;
                }
                else //患者金融情報が存在する場合のみ
                {
                    // chkData collects one bit per missing or invalid field: 1 for scode, 2 for
                    // kouzano, 4 for zengin_pat_yomi empty or failing chkHankakuKana, 8 for
                    // syubetu.
                    int chkData = 0;
                    // 口座名義のチェック
                    if (dt_search.Rows[idx]["scode"].ToString() == null || dt_search.Rows[idx]["scode"].ToString() == "")
                    {
                        chkData = chkData | 1;
                    }

                    // 口座番号のチェック
                    if (dt_search.Rows[idx]["kouzano"].ToString() == null || dt_search.Rows[idx]["kouzano"].ToString() == "")
                    {
                        chkData = chkData | 2;
                    }
                    // 口座名義ヨミのチェック
                    if (dt_search.Rows[idx]["zengin_pat_yomi"].ToString() == null || dt_search.Rows[idx]["zengin_pat_yomi"].ToString() == "")
                    {
                        chkData = chkData | 4;
                    }
                    else
                    {
                        // A non-empty reading must also pass chkHankakuKana; a single full-width
                        // character is enough to set bit 4.
                        if (!chkHankakuKana(dt_search.Rows[idx]["zengin_pat_yomi"].ToString()))
                        {
                            chkData = chkData | 4;
                        }
                    }

                    // 預金種目
                    if (this.workingConfigData_.KINYU_BANK_CODE != ZenginFormatBase.BANK_CODE_YUTYO)
                    {
                        // The deposit type is not required when KINYU_BANK_CODE equals
                        // ZenginFormatBase.BANK_CODE_YUTYO, so bit 8 is never set for that bank.
                        if (dt_search.Rows[idx]["syubetu"].ToString() == null || dt_search.Rows[idx]["syubetu"].ToString() == "")
                        {
                            chkData = chkData | 8;
                        }
                    }

                    // All checked bits set means nothing usable and gives -2: 15 when the deposit
                    // type is checked, 7 when it is not; any smaller non-zero mix gives -1.
                    // Example: a row under another bank missing only kouzano has chkData 2 and
                    // gets -1.
                    if (chkData > 0)
                    {
                        if (this.workingConfigData_.KINYU_BANK_CODE != ZenginFormatBase.BANK_CODE_YUTYO) //ゆうちょ銀行以外の場合
                        {
                            if (chkData == 15)
                            {
                                chkRes = -2;   //Zモードで患者金融情報未登録
                            }
                            else
                            {
                                chkRes = -1;  //Nモードでマスタ未設定
                            }
                        }
                        else
                        {
                            if (chkData == 7)
                            {
                                chkRes = -2;   //Zモードで患者金融情報未登録
                            }
                            else
                            {
                                chkRes = -1;  //Nモードでマスタ未設定
                            }
                        }
                    }
                }

                // Final mapping: with checkBoxUsePatKinyu checked, -2 becomes 1 (red) and -1
                // becomes 2 (yellow), so every row is listed; unchecked, -1 still becomes 2 but -2
                // stays negative and the row is left out of the grid.
                if (this.checkBoxUsePatKinyu.Checked)
                {
                    if (chkRes == -1)
                    {
                        chkRes = 2;
                    }
                    else if (chkRes == -2)
                    {
                        chkRes = 1;
                    }
                }
                else
                {
                    if (chkRes == -1)
                    {
                        chkRes = 2;
                    }
                }

            }
            // A result of 0 means every checked field is present and the row is listed without a
            // flag.
            return chkRes;
        }

        /// <summary>
        /// 半角カタカナのみならtrueを戻す
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool chkHankakuKana(string str)
        {
            // Both tests count Shift_JIS bytes: a string is all double-byte when its bytes equal
            // twice its length, and all single-byte when its bytes equal its length.
            bool isZenkakuOK = isZenkaku(str);
            bool isHankakuOK = isHankaku(str);

            // True only for all-single-byte strings: "ｱｲｳ" gives 3 bytes for 3 characters and
            // passes, while "ｱア" gives 3 bytes for 2 characters and fails both tests. Single-byte
            // ASCII letters and digits pass as well. An empty string gives 0 bytes, which counts
            // as double-byte, so it returns false.
            return !isZenkakuOK && isHankakuOK;
        }

        /// <summary>
        /// 全角かどうかを判断する
        /// </summary>
        /// <param name="str">判定する文字</param>
        /// <returns>判定結果</returns>
        public static bool isZenkaku(string str)
        {
            // Example: two full-width characters encode to 4 bytes, and 4 equals 2 times 2, so the
            // result is true.
            return sjisEnc.GetByteCount(str) == str.Length * 2;
        }

        /// <summary>
        /// 半角かどうかを判断する
        /// </summary>
        /// <param name="str">判定する文字</param>
        /// <returns>判定結果</returns>
        public static bool isHankaku(string str)
        {
            // Example: "ABC" encodes to 3 bytes for 3 characters, so the result is true; any
            // full-width character makes the byte count exceed the length.
            return sjisEnc.GetByteCount(str) == str.Length;
        }

        /// <summary>
        /// 処理日と再処理日のセット
        /// </summary>
        private void SetSyoribi()
        {
            // The base date is the first day of the target month taken from jpGGYYMMControl1.
            int baseY = int.Parse(this.jpGGYYMMControl1.GetValue("yyyy"));
            int baseM = int.Parse(this.jpGGYYMMControl1.GetValue("MM"));
            int baseD = 1;
            DateTime dtJpControl = new DateTime(baseY, baseM, baseD);

            // HIKIOTOSHI_MONTH "1" to "3" moves the base that many months ahead; any other value
            // keeps the target month.
            switch (this.workingConfigData_.HIKIOTOSHI_MONTH)
            {
                case "1":
                    dtJpControl = dtJpControl.AddMonths(1);
                    break;
                case "2":
                    dtJpControl = dtJpControl.AddMonths(2);
                    break;
                case "3":
                    dtJpControl = dtJpControl.AddMonths(3);
                    break;
            }

            // -1 marks a day as not configured; such dates fall back to today.
            int inputDay = -1;
            int saiInputDay = -1;
            DateTime dtSyoribi = dtJpControl;
            DateTime dtSaiSyoribi = dtJpControl;

            if (this.workingConfigData_.HIKIOTOSHI_DAY != "")
            {
                // Leading zeros are stripped before parsing, so "05" becomes 5.
                inputDay = int.Parse(this.workingConfigData_.HIKIOTOSHI_DAY.TrimStart(new char[] { '0' }));
            }
            if (this.workingConfigData_.HIKIOTOSHI_DAY_2ND != "")
            {
                saiInputDay = int.Parse(this.workingConfigData_.HIKIOTOSHI_DAY_2ND.TrimStart(new char[] { '0' }));
            }

            //1度目の引落し日
            if (inputDay > 0)
            {
                // A day past the month's end is clamped to the value Utility.GetGetumatsu returns,
                // e.g. day 31 in a 30-day month gives day 30.
                if (Utility.GetGetumatsu(dtJpControl.Year, dtJpControl.Month) < inputDay) //月末より大きな数
                {
                    dtSyoribi = new DateTime(dtJpControl.Year, dtJpControl.Month, Utility.GetGetumatsu(dtJpControl.Year, dtJpControl.Month));
                }
                else
                {
                    dtSyoribi = new DateTime(dtJpControl.Year, dtJpControl.Month, inputDay);
                }
            }
            else
            {
                // With no first debit day configured, today's date is used.
                dtSyoribi = DateTime.Today;
            }

            //２度目の引落し日
            if (saiInputDay > 0)
            {
                // When the second day is smaller than the first it is taken from the following
                // month, e.g. first 27 and second 5 put the second debit on the 5th of the next
                // month; the same month-end clamp follows. With no first day, inputDay is -1 and
                // no shift happens.
                if (inputDay > saiInputDay)
                {
                    dtJpControl = dtJpControl.AddMonths(1);  //2度目の方が小さい場合は1月ずらす
                }

                if (Utility.GetGetumatsu(dtJpControl.Year, dtJpControl.Month) < saiInputDay) //月末より大きな数
                {
                    dtSaiSyoribi = new DateTime(dtJpControl.Year, dtJpControl.Month, Utility.GetGetumatsu(dtJpControl.Year, dtJpControl.Month));
                }
                else
                {
                    dtSaiSyoribi = new DateTime(dtJpControl.Year, dtJpControl.Month, saiInputDay);
                }
            }
            else
            {
                dtSaiSyoribi = DateTime.Today;
            }

            //ゆうちょ銀行設定
            this.jpGGYYMMDDControlSyoribi.SetValue(dtSyoribi);
            // Both date controls are filled in every case, whatever the mode.
            this.jpGGYYMMDDControlSaiSyoribi.SetValue(dtSaiSyoribi);

            // The second-date control is editable only when KINYU_YUTYO_SAISYORI is "1"; its value
            // is set either way.
            if (this.workingConfigData_.KINYU_YUTYO_SAISYORI != "1")
            {
                this.jpGGYYMMDDControlSaiSyoribi.Enabled = false;
            }
            else
            {
                this.jpGGYYMMDDControlSaiSyoribi.Enabled = true;
            }
        }

        /// <summary>
        /// 請求額を表示しているかどうか
        /// </summary>
        /// <returns></returns>
        private bool isUseSeikyuuData()
        {
            // Statement mode reads billing data unless the user chose to use receipt data instead.
            if (this.radioButtonPrintSeikyuu.Checked
                && !this.checkBoxUseRyousyuuData.Checked)  //請求データ
            {
                return true;
            }
            else if (this.radioButtonPrintRyousyuu.Checked
                && this.checkBoxUseSeikyuuData.Checked)   //領収証データ
            {
                // Receipt mode reads billing data only when that checkbox asks for it.
                return true;
            }
            // Zengin mode, and receipt mode without the checkbox, end here; MovePrintMode then
            // reads receipt data outside Zengin mode.
            return false;
        }

        /// <summary>
        ///医療控除を印刷しているかどうか
        /// </summary>
        /// <returns></returns>
        private bool isPrintIryokoujo()
        {
            // When workingConfigData_ is null the answer is false, so the deduction columns stay
            // hidden.
            if (this.workingConfigData_ != null)
            {
                if (this.radioButtonPrintSeikyuu.Checked && this.workingConfigData_.SEIKYUU_PRINT_IRYOUKOUJO == "1")
                {
                    return true;
                }
                else if (this.radioButtonPrintRyousyuu.Checked && this.workingConfigData_.RYOUSYUU_PRINT_IRYOUKOUJO == "1")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// コンフィグデータリストを生成する
        /// </summary>
        private void createConfigList()
        {
            // The combo is rebuilt from scratch and both info labels are blanked, so nothing from
            // the previous selection remains.
            this.comboBoxConfig.Items.Clear();

            this.labelTargetSystem.Text = "";
            this.labelSumupDiv.Text = "";

            this.configDataList_ = Ladybird.Config.DataAccess.GetConfigList();

            // With no configurations the combo holds only the register-a-configuration prompt, and
            // no configuration can be chosen.
            if (this.configDataList_.Count == 0)
            {
                this.comboBoxConfig.Items.Add("設定を登録してください");
            }
            else
            {
                this.comboBoxConfig.Items.Add("使用する設定を選択してください");
                foreach (ConfigData cData in this.configDataList_)
                {
                    this.comboBoxConfig.Items.Add(cData.NAME);
                }
            }

            // Two items mean one prompt plus exactly one configuration, which is then selected;
            // otherwise the prompt at index 0 is selected.
            if (this.comboBoxConfig.Items.Count == 2)
            {
                this.comboBoxConfig.SelectedIndex = 1;
            }
            else
            {
                this.comboBoxConfig.SelectedIndex = 0;
            }
        }

        #endregion 印刷実行モード有効化

        /// <summary>
        /// 設定選択時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Labels and the search button are reset first, so choosing the prompt entry leaves
            // search disabled.
            this.labelTargetSystem.Text = "";
            this.labelSumupDiv.Text = "";
            this.buttonSearch.Enabled = false;

            int selIdx = this.comboBoxConfig.SelectedIndex;

            if (selIdx > 0)
            {
                ConfigData cData = this.configDataList_[selIdx - 1];

                // システム名を表示
                string unitedSystemName = "";
                // Names of target environments are joined with "/", e.g. two targets give "A/B";
                // TARGET_FLG is compared as text here and as a number in MovePrintMode, which
                // agree for 1.
                foreach (ConfigData.Env env in cData.ENV_LIST)
                {
                    if (env.TARGET_FLG.ToString() == "1")
                    {
                        if (unitedSystemName != "")
                        {
                            unitedSystemName += "/";
                        }
                        unitedSystemName += FlowersNEXT.GetSysName(env.SYSTEM_ID);
                    }
                }
                this.labelTargetSystem.Text = unitedSystemName;

                // 全銀協フォーマット変換の有効・無効
                this.radioButtonZengin.Enabled = false;
                // The Zengin radio button is enabled only for configurations with ZENGIN_ENABLE
                // "1"; if Zengin was checked under a configuration that lacks it, statement mode
                // is checked instead so the screen is not left in a disabled mode.
                if (cData.ZENGIN_ENABLE == "1")
                {
                    this.radioButtonZengin.Enabled = true;
                }
                else if (this.radioButtonZengin.Checked)
                {
                    this.radioButtonPrintSeikyuu.Checked = true;
                }

                // 集計条件を表示
                if (this.radioButtonZengin.Checked)
                {
                    // Zengin mode shows 全銀; otherwise SINGLE_SUMUP "1" shows 合算 and any other
                    // value 単独.
                    this.labelSumupDiv.Text = "全銀";
                }
                else
                {
                    if (cData.SINGLE_SUMUP == "1")
                    {
                        this.labelSumupDiv.Text = "合算";
                    }
                    else
                    {
                        this.labelSumupDiv.Text = "単独";
                    }
                }

                this.buttonSearch.Enabled = true;
            }
            else
            {
                // With the prompt selected the Zengin radio button is enabled again, since no
                // configuration restricts it.
                this.radioButtonZengin.Enabled = true;
            }
        }

        /// <summary>
        /// 印刷対象(全銀モード含む)が切り替わった時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonPrint_CheckedChanged(object sender, EventArgs e)
        {
            //請求書印刷を選択したとき
            this.checkBoxUseRyousyuuData.Enabled = this.radioButtonPrintSeikyuu.Checked;

            //領収証印刷を選択したとき
            this.checkBoxUseSeikyuuData.Enabled = this.radioButtonPrintRyousyuu.Checked;

            //全銀フォーマット変換を選択したとき
            this.checkBoxUsePatKinyu.Enabled = this.radioButtonZengin.Checked;

            //全銀化チェックによる項目表示切り替え
            bool notZengin = true;
            // notZengin is true when Zengin is not chosen. The print controls follow it, and
            // the Zengin controls follow its opposite.
            if (this.radioButtonZengin.Checked)
            {
                notZengin = false;
            }

            //全銀協フォーマット変換のチェックによる、防御処理
            this.labelHakkou.Visible = notZengin;
            this.jpGGYYMMDDControl1.Visible = notZengin;
            this.labelRyousyu.Visible = notZengin;

            // Statement and receipt modes share jpGGYYMMDDRyousyubi; only its label and tooltips
            // change. The tooltip is set on the control and on each of its parts so hovering any
            // part shows it.
            if (this.radioButtonPrintSeikyuu.Checked)
            {
                this.labelRyousyu.Text = "引落年月日";
                this.toolTip1.SetToolTip(this.jpGGYYMMDDRyousyubi, "帳票に印刷する引落年月日の日付を入力します。");
                this.toolTip1.SetToolTip(this.jpGGYYMMDDRyousyubi.gengo, "帳票に印刷する引落年月日の日付を入力します。");
                this.toolTip1.SetToolTip(this.jpGGYYMMDDRyousyubi.gengoNen, "帳票に印刷する引落年月日の日付を入力します。");
                this.toolTip1.SetToolTip(this.jpGGYYMMDDRyousyubi.tukiHi, "帳票に印刷する引落年月日の日付を入力します。");
                this.toolTip1.SetToolTip(this.dataGridViewPrintList, "選択した利用者が請求書印刷の対象になります。");
            }
            if (this.radioButtonPrintRyousyuu.Checked)
            {
                this.labelRyousyu.Text = "領収年月日";
                this.toolTip1.SetToolTip(this.jpGGYYMMDDRyousyubi, "帳票に印刷する領収年月日の日付を入力します。");
                this.toolTip1.SetToolTip(this.jpGGYYMMDDRyousyubi.gengo, "帳票に印刷する領収年月日の日付を入力します。");
                this.toolTip1.SetToolTip(this.jpGGYYMMDDRyousyubi.gengoNen, "帳票に印刷する領収年月日の日付を入力します。");
                this.toolTip1.SetToolTip(this.jpGGYYMMDDRyousyubi.tukiHi, "帳票に印刷する領収年月日の日付を入力します。");
                this.toolTip1.SetToolTip(this.dataGridViewPrintList, "選択した利用者が領収証印刷の対象になります。");
            }

            // In Zengin mode only the grid tooltip changes; the date tooltips keep their last text
            // while those controls are hidden.
            if (this.radioButtonZengin.Checked)
            {
                this.toolTip1.SetToolTip(this.dataGridViewPrintList, "選択した利用者が全銀協ファイルフォーマット準拠のファイルイメージ作成の対象になります。");
            }
            //全銀協フォーマット変換は非表示項目のため無効にしておく
            this.checkBoxRyousyuEmpty.Visible = notZengin;
            this.jpGGYYMMDDRyousyubi.Visible = notZengin;
            this.checkBoxEmptyDate.Visible = notZengin;
            this.checkBoxPrintCopy.Visible = notZengin;

            //全銀協フォーマット変換のチェックボックスと逆にしておく
            this.label3.Visible = !notZengin;
            // The processing-date controls, their labels and comboBoxShinkiKubun appear only in
            // Zengin mode.
            this.jpGGYYMMDDControlSyoribi.Visible = !notZengin;
            this.label4.Visible = !notZengin;
            this.jpGGYYMMDDControlSaiSyoribi.Visible = !notZengin;
            this.label5.Visible = !notZengin;
            this.comboBoxShinkiKubun.Visible = !notZengin;

            this.label6.Visible = !notZengin;

            // Print and preview buttons swap with buttonZenginMake, so only one output path is
            // visible at a time.
            this.buttonPrint.Visible = notZengin;
            this.buttonPreview.Visible = notZengin;
            this.buttonZenginMake.Visible = !notZengin;

            //全銀銀型が切り替わった際のラベル表示切り替え
            if (this.radioButtonZengin.Checked)
            {
                // The summary label follows the same rule as comboBoxConfig_SelectedIndexChanged,
                // so switching mode refreshes it without reselecting the configuration.
                this.groupBoxPrint.Text = "該当者一覧";
                this.labelSumupDiv.Text = "全銀";
            }
            else
            {
                this.groupBoxPrint.Text = "印刷候補一覧";

                // 集計条件を表示
                int selIdx = this.comboBoxConfig.SelectedIndex;
                if (selIdx > 0)
                {
                    ConfigData cData = this.configDataList_[selIdx - 1];
                    if (cData.SINGLE_SUMUP == "1")
                    {
                        this.labelSumupDiv.Text = "合算";
                    }
                    else
                    {
                        this.labelSumupDiv.Text = "単独";
                    }
                }
                else
                {
                    this.labelSumupDiv.Text = "";
                }
            }
        }

        /// <summary>
        /// 発行年月日を空欄にするチェックが変わった時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxEmptyDate_CheckedChanged(object sender, EventArgs e)
        {
            // 空欄で印刷する場合は日付を入力させない（検索中は一覧が無効なので、外したときの戻しは画面が有効な時だけ）
            if (this.checkBoxEmptyDate.Checked || this.splitContainerMain.Panel2.Enabled)
            {
                // Example: checking the box gives Enabled false at any time, while unchecking it
                // with the result panel disabled leaves Enabled as MovePrintMode set it.
                this.jpGGYYMMDDControl1.Enabled = !this.checkBoxEmptyDate.Checked;
            }
        }

        /// <summary>
        /// 引落年月日・領収年月日を空欄にするチェックが変わった時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxRyousyu_CheckedChanged(object sender, EventArgs e)
        {
            // 空欄で印刷する場合は日付を入力させない（検索中は一覧が無効なので、外したときの戻しは画面が有効な時だけ）
            if (this.checkBoxRyousyuEmpty.Checked || this.splitContainerMain.Panel2.Enabled)
            {
                // Same rule as the issue-date handler, applied to jpGGYYMMDDRyousyubi.
                this.jpGGYYMMDDRyousyubi.Enabled = !this.checkBoxRyousyuEmpty.Checked;
            }
        }

        /// <summary>
        /// 範囲指定検索ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Validation, searching and error display all happen in MovePrintMode.
            this.MovePrintMode();
        }

        /// <summary>
        /// データグリッドビューの行選択の交換時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewPrintList_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgv = this.dataGridViewPrintList;
            // Starts disabled so the make button turns on only when the Zengin branch below finds
            // a selection.
            this.buttonZenginMake.Enabled = false;
            // Print and preview follow any selection, even in Zengin mode where those buttons are
            // hidden.
            this.buttonPrint.Enabled = dgv.SelectedRows.Count > 0;
            this.buttonPreview.Enabled = dgv.SelectedRows.Count > 0;

            if (this.radioButtonZengin.Checked)
            {
                // A disabled grid means rows are being filled or cleared, so the status text is
                // left alone.
                if (dgv.Enabled)
                {
                    this.ZenginDispStatus(enumZenginStatus_.ZENGIN_STATUS_LIST, "");
                }
                // At least one selected row is needed to build a file image.
                this.buttonZenginMake.Enabled = this.dataGridViewPrintList.SelectedRows.Count > 0;
            }
            else
            {
                if (dgv.Enabled)
                {
                    this.SeikyuDispStatus(enumSeikyuStatus_.SEIKYU_STATUS_LIST);
                }
                this.buttonZenginMake.Enabled = false;
            }

        }

        /// <summary>
        /// 請求書・領収証印刷の状態を表示する
        /// </summary>
        /// <param name="status">状態</param>
        private void SeikyuDispStatus(enumSeikyuStatus_ status)
        {
            // Only the status text changes here; no buttons are touched.
            switch (status)
            {
                case enumSeikyuStatus_.SEIKYU_STATUS_NORMAL:
                    this.toolStripStatusLabel1.Text = "設定と対象年月を選択して、検索ボタンをクリックしてください。";
                    break;
                case enumSeikyuStatus_.SEIKYU_STATUS_SEARCH:
                    this.toolStripStatusLabel1.Text = "印刷する利用者を一覧から選択してください。";
                    break;
                case enumSeikyuStatus_.SEIKYU_STATUS_LIST:
                    this.toolStripStatusLabel1.Text = "プレビューまたは印刷ボタンをクリックしてください。";
                    break;
                case enumSeikyuStatus_.SEIKYU_STATUS_PRINT:
                    this.toolStripStatusLabel1.Text = "印刷が完了しました。";
                    break;
            }
        }

        /// <summary>
        /// 全銀協フォーマット変換の状態を表示する
        /// </summary>
        /// <param name="status">状態</param>
        /// <param name="message">状態に続けて表示するメッセージ</param>
        private void ZenginDispStatus(enumZenginStatus_ status, string message)
        {
            // The state is stored before the text, so ZenginStatus_ matches the last status shown.
            this.ZenginStatus_ = status;

            switch (status)
            {
                // NORMAL and SEARCH both disable the save and print buttons, while FILE enables
                // them.
                case enumZenginStatus_.ZENGIN_STATUS_NORMAL:
                    this.toolStripStatusLabel1.Text = "設定と対象年月を選択して、検索ボタンをクリックしてください。";
                    this.buttonZenginSave.Enabled = false;
                    this.buttonZenginPrint.Enabled = false;
                    break;
                case enumZenginStatus_.ZENGIN_STATUS_SEARCH:
                    this.toolStripStatusLabel1.Text = "ファイルイメージを作成する利用者を一覧から選択してください。";
                    this.buttonZenginSave.Enabled = false;
                    this.buttonZenginPrint.Enabled = false;
                    break;
                case enumZenginStatus_.ZENGIN_STATUS_LIST:
                    // 作成済みのファイルイメージはそのまま保存・一覧印刷できる
                    this.toolStripStatusLabel1.Text = "ファイルイメージ作成ボタンをクリックしてください。";
                    break;
                case enumZenginStatus_.ZENGIN_STATUS_FILE:
                    this.toolStripStatusLabel1.Text = "ファイルイメージを作成しました。保存または一覧印刷ができます。";
                    this.buttonZenginSave.Enabled = true;
                    this.buttonZenginPrint.Enabled = true;
                    break;
            }
            // The message is appended after the stage text; an empty string leaves the text as
            // set.
            this.toolStripStatusLabel1.Text += message;
        }

        /// <summary>
        /// 全件選択ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Holding Ctrl and Alt while clicking inverts each row's selection instead of
            // selecting all, e.g. with rows 1 and 3 of four selected, rows 2 and 4 end up
            // selected.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control
               && (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
            {
                foreach (DataGridViewRow r in this.dataGridViewPrintList.Rows)
                {
                    r.Selected = !r.Selected;
                }
            }
            else
            {
                this.dataGridViewPrintList.SelectAll();
            }
        }

        /// <summary>
        /// プレビューボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPreview_Click(object sender, EventArgs e)
        {
            // The whole window is disabled while output runs, blocking input until the preview or
            // print call returns.
            this.Enabled = false;

            // "1" is the default pattern and is kept in Zengin mode, where neither radio button
            // applies.
            string pattern = "1";

            if (this.radioButtonPrintSeikyuu.Checked)
            {
                pattern = this.workingConfigData_.SEIKYUU_PATTERN;
            }
            else if (this.radioButtonPrintRyousyuu.Checked)
            {
                pattern = this.workingConfigData_.RYOUSYUU_PATTERN;
            }

            // Pattern "1" goes through Preview and PrintCrystal; any other pattern goes through
            // Print with these fixed arguments.
            if (pattern == "1")
            {
                this.Preview();
            }
            else
            {
                this.Print(null, false, "", "", 0, 1);
            }
            
            this.Enabled = true;
        }

        public void Preview()
        {
            // The anonymous method matches dPrint: it takes one dataset and the copy flag hikae, 1
            // for the original and 2 for the copy, and opens a print form for it.
            this.PrintCrystal(delegate(DS_Riyouryou dsRiyouryou, int hikae)
            {
                // Each invocation creates its own Print.Form, passing this window to its
                // constructor.
                Ladybird.Print.Form frm = new Ladybird.Print.Form(this);

                if (frm == null || frm.IsDisposed)
                {
                    frm = new Ladybird.Print.Form(this);
                }

                // The print form gets the configuration used for the search, which cannot change
                // meanwhile because the search panel is locked.
                frm.config_ = this.workingConfigData_;
                frm.ds_ = dsRiyouryou;

                // Selected rows are collected in grid order, passing csid, seino, syspatid (empty
                // for rows with several system ids) and name for each user.
                frm.selectedRiyousyaList_.Clear();
                foreach (DataGridViewRow r in this.dataGridViewPrintList.Rows)
                {
                    if (r.Selected)
                    {
                        string CSKanriID = r.Cells["csid"].Value.ToString();
                        string seino = r.Cells["seino"].Value.ToString();
                        string sysPatId = r.Cells["syspatid"].Value.ToString();
                        string patientName = r.Cells["name"].Value.ToString();
                        frm.selectedRiyousyaList_.add(CSKanriID, seino, sysPatId, patientName);
                    }
                }

                // ryousyuPrint_ is set only in receipt mode; otherwise it keeps the value the new
                // form starts with.
                if (this.radioButtonPrintRyousyuu.Checked)
                {
                    frm.ryousyuPrint_ = true;
                }
                frm.hikae_ = hikae;

                // The form's own Preview runs only after all fields above are set.
                frm.Preview();
            }, "", "", true, null, 0);
        }
    }

}
