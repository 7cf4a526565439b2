/*
 * Manages the configuration form's two modes and keeps its controls consistent with one another.
 * In select mode, `MoveSelectWorkMode` reloads the list of saved configurations into
 * `dataGridViewConfigList` and makes every working input read-only. Selecting a row routes through
 * `dataGridViewConfigList_RowEnter` into `setConfigData`, which copies one `ConfigData` into the
 * grids and input controls. `MoveWorkingMode` locks the list panel, makes the inputs editable and
 * loads the record returned by a caller-supplied factory; `buttonCreate_Click` passes one that
 * builds defaults with `createDefaultData`. The remaining handlers copy values between the
 * service-name grid and its editors and enable or require the direct-debit fields according to the
 * feature flag, the bank code and the re-processing flag.
 */
namespace Ladybird.Config
{
    public partial class ConfigForm : System.Windows.Forms.Form
    {   
        /// <summary>
        /// Applies the direct-debit feature flag to the form. Only the value "1" switches the
        /// feature on: it enables the two direct-debit tabs and makes the contractor, bank, branch,
        /// deposit type, account number, debit month, debit day and customer-number choice
        /// required. Any other value, including "" or null, disables both tabs and makes all of
        /// those fields optional. `setConfigData` calls this last, after it has loaded every
        /// direct-debit value.
        /// </summary>
        private void onZenginEnableCheckChanged(object sender, System.EventArgs e)
        {
            // 【全てのタブ】
            if (this.zenginEnable.Value == "1")
            {
                // 全銀協タブ：有効
                // 顧客口座タブ：有効
                this.tabZenginKouza.Enabled = true;

                // 全銀ファイルタブ：有効
                this.tabZenginFile.Enabled = true;

                // 【全銀ファイルタブ】
                ///// 委託者関連
                this.itaku_Code.AllowBlank = false;
                this.itaku_Yomi.AllowBlank = false;
                this.itaku_kokyaku_No.AllowBlank = false;

                // ② 振込先金融機関、金融機関支店、預金種目、口座番号
                this.kinyu_bank_code.AllowBlank = false;
                this.kinyu_branch_code.AllowBlank = false;
                this.kinyu_yokin_Syumoku.AllowBlank = false;
                this.kinyu_koza_No.AllowBlank = false;

                // ③ 引落月、引落日
                this.hikiotoshi_month.AllowBlank = false;
                this.hikiotoshi_day.AllowBlank = false;
                // The second debit day is required only when both conditions hold: the
                // re-processing flag is "1" and the bank code equals `BANK_CODE_YUTYO`. This is
                // the same test `onKinyuYutyoSaisyoriCheckChanged` uses. If only one of them
                // holds, the field stays optional.
                if ((this.kinyu_yutyo_Saisyori.Value == "1") &&
                    (this.kinyu_bank_code.Value == Ladybird.Main.ZenginFormatBase.BANK_CODE_YUTYO))
                {
                    this.hikiotoshi_day_2nd.AllowBlank = false;
                }
                else
                {
                    this.hikiotoshi_day_2nd.AllowBlank = true;
                }
                
                // ④ 顧客番号選択
                this.format_kokyaku_no_sel.AllowBlank = false;
            }
            else
            {
                // 全銀協タブ：無効
                // 顧客口座タブ：無効
                this.tabZenginKouza.Enabled = false;

                // 全銀ファイルタブ：無効
                this.tabZenginFile.Enabled = false;

                // 【全銀ファイルタブ】
                ///// 委託者関連
                this.itaku_Code.AllowBlank = true;
                this.itaku_Yomi.AllowBlank = true;
                this.itaku_kokyaku_No.AllowBlank = true;

                // ② 振込先金融機関、金融機関支店、預金種目、口座番号
                this.kinyu_bank_code.AllowBlank = true;
                this.kinyu_branch_code.AllowBlank = true;
                this.kinyu_yokin_Syumoku.AllowBlank = true;
                this.kinyu_koza_No.AllowBlank = true;

                // ③ 引落月、引落日
                this.hikiotoshi_month.AllowBlank = true;
                this.hikiotoshi_day.AllowBlank = true;
                // When the feature is off, the second debit day is made optional whatever the bank
                // code and re-processing flag are. This overrides the required state that
                // `onKinyuYutyoSaisyoriCheckChanged` may have set.
                this.hikiotoshi_day_2nd.AllowBlank = true;
                
                // ④ 顧客番号選択
                this.format_kokyaku_no_sel.AllowBlank = true;
            }
        }

        /// <summary>
        /// Re-evaluates the re-processing checkbox whenever the bank code text changes. The
        /// checkbox can be ticked only for the bank code `BANK_CODE_YUTYO`. Afterwards the
        /// second-debit-day rule is reapplied, so the three controls stay in step.
        /// </summary>
        private void onKinyuBankCodeTextChanged(object sender, System.EventArgs e)
        {
            if (this.kinyu_bank_code.Value == Ladybird.Main.ZenginFormatBase.BANK_CODE_YUTYO)
            {
                this.kinyu_yutyo_Saisyori.Enabled = true;
            }
            else
            {
                // For any other bank code the checkbox is disabled and its value is forced to "0".
                // A flag left at "1" from an earlier bank code therefore cannot survive into the
                // saved record. The forced "0" also makes the following call disable the second
                // debit day.
                this.kinyu_yutyo_Saisyori.Enabled = false;
                this.kinyu_yutyo_Saisyori.Value = "0";
            }

            // 引落２回目チェックボックス制御
            this.onKinyuYutyoSaisyoriCheckChanged(this.kinyu_yutyo_Saisyori, new System.EventArgs());
        }

        /// <summary>
        /// Enables the second debit day and makes it required only when the re-processing flag is
        /// "1" and the bank code is `BANK_CODE_YUTYO`; otherwise it disables the field and makes it
        /// optional. This method does not look at the feature flag, so with the feature off it can
        /// still make the field required until `onZenginEnableCheckChanged` runs again.
        /// </summary>
        private void onKinyuYutyoSaisyoriCheckChanged(object sender, System.EventArgs e)
        {
            if (
                (this.kinyu_yutyo_Saisyori.Value == "1") &&
                (this.kinyu_bank_code.Value == Ladybird.Main.ZenginFormatBase.BANK_CODE_YUTYO)
                )
            {
                this.hikiotoshi_day_2nd.Enabled = true;
                this.hikiotoshi_day_2nd.AllowBlank = false;
            }
            else
            {
                this.hikiotoshi_day_2nd.Enabled = false;
                this.hikiotoshi_day_2nd.AllowBlank = true;
            }
        }

        /// <summary>
        /// Writes the edited service title straight into the service grid's "service_title" cell.
        /// This keeps the grid up to date as the user types.
        /// </summary>
        private void onServiceTitleTextChanged(object sender, System.EventArgs e)
        {
            // The text is read from the sender, so this handler must only be attached to a
            // `TextBox`; any other sender type makes the cast throw.
            string value = ((System.Windows.Forms.TextBox)sender).Text;

            // The cell is updated only when exactly one row is selected. With no selection, or
            // with several rows selected, the edit is not copied anywhere.
            if (this.serviceNameDataGridView.SelectedRows.Count == 1)
            {
                this.serviceNameDataGridView.SelectedRows[0].Cells["service_title"].Value = value;
            }
        }

        /// <summary>
        /// Turns the period-print code into the label shown in the service grid: "1" becomes 利用期間,
        /// "2" 請求期間, "3" 利用日. Any other code falls back to しない. The same labels are mapped back to
        /// codes in `serviceNameDataGridView_SelectionChanged`, so the strings in both places must
        /// match.
        /// </summary>
        private void onKikanPrintChanged(object sender, System.EventArgs e)
        {
            string disp = "しない";
            switch (this.Kikan_Print.Value)
            {
                case "1":
                    disp = "利用期間";
                    break;
                case "2":
                    disp = "請求期間";
                    break;
                case "3":
                    disp = "利用日";
                    break;
                default:
                    break;
            }

            if (this.serviceNameDataGridView.SelectedRows.Count == 1)
            {
                this.serviceNameDataGridView.SelectedRows[0].Cells["kikan_print"].Value = disp;
            }
        }

        /// <summary>
        /// Turns the unit-price print code into the grid label. Only "1" shows する; every other
        /// value shows しない.
        /// </summary>
        private void onTanitankaPrintChanged(object sender, System.EventArgs e)
        {
            string disp = "しない";
            if (this.Tanitanka_Print.Value == "1")
            {
                disp = "する";
            }

            if (this.serviceNameDataGridView.SelectedRows.Count == 1)
            {
                this.serviceNameDataGridView.SelectedRows[0].Cells["tanitanka_print"].Value = disp;
            }
        }

        /// <summary>
        /// Copies the selected service row back into the editors, the reverse of the three change
        /// handlers above. Nothing happens unless exactly one row is selected.
        /// </summary>
        private void serviceNameDataGridView_SelectionChanged(object sender, System.EventArgs e)
        {
            // 選択されたサービスの内容を入力欄に表示する
            if (this.serviceNameDataGridView.SelectedRows.Count == 1)
            {
                System.Windows.Forms.DataGridViewRow row = this.serviceNameDataGridView.SelectedRows[0];
                // `Convert.ToString` returns an empty string for a null cell value. An empty cell
                // therefore loads as "" rather than throwing.
                this.System_Name.Value = System.Convert.ToString(row.Cells["system_name"].Value);
                this.Service_Name.Value = System.Convert.ToString(row.Cells["service_name"].Value);
                this.Service_Title.Value = System.Convert.ToString(row.Cells["service_title"].Value);

                // Maps the label back to its code. For example, 請求期間 gives "2". Any unknown label,
                // including しない, gives "0", so a stored code outside 1 to 3 comes back as "0"
                // after one round trip through the grid.
                string kikan_print = "0";
                switch (System.Convert.ToString(row.Cells["kikan_print"].Value))
                {
                    case "利用期間": kikan_print = "1"; break;
                    case "請求期間": kikan_print = "2"; break;
                    case "利用日": kikan_print = "3"; break;
                    default: break;
                }
                this.Kikan_Print.Value = kikan_print;
                // Only the exact label する maps to "1"; anything else maps to "0".
                this.Tanitanka_Print.Value = (System.Convert.ToString(row.Cells["tanitanka_print"].Value) == "する" ? "1" : "0");
            }
        }

        /// <summary>
        /// Keeps the invoice postmark option tied to the address option. Unless the address value
        /// is "1", the postmark is reset to "0" and disabled.
        /// </summary>
        private void onSeikyuuAddrValueChanged(object sender, System.EventArgs e)
        {
            if (this.Seikyuu_Adr.Value != "1") {
                this.Seikyuu_Postmark.Value = "0";
                this.Seikyuu_Postmark.Enabled = false;
            } else {
                // When the address is printed, the postmark follows the address control's own
                // enabled state rather than being enabled outright. A disabled address control
                // therefore also leaves the postmark disabled.
                this.Seikyuu_Postmark.Enabled = this.Seikyuu_Adr.Enabled;
            }
        }

        private void onRyousyuuSeikyuuAddrValueChanged(object sender, System.EventArgs e)
        {
            // This is the same rule as onSeikyuuAddrValueChanged, applied to the receipt. The
            // postmark is cleared and locked unless the address is printed.
            if (this.Ryousyuu_Seikyuu_Adr.Value != "1") {
                this.Ryousyuu_Seikyuu_Postmark.Value = "0";
                this.Ryousyuu_Seikyuu_Postmark.Enabled = false;
            } else {
                this.Ryousyuu_Seikyuu_Postmark.Enabled = this.Ryousyuu_Seikyuu_Adr.Enabled;
            }
        }

        /// <summary>
        /// Registers help text on an input. Every control registered here shares `labelAssistMsg`
        /// as its display label, and `assistPosition` is stored on the control as given.
        /// </summary>
        private void initAssistableControl(IInput ctrl, string assistMsg, Ladybird.Config.AssistPosition assistPosition)
        {
            ctrl.AssistMsg = assistMsg;
            ctrl.AssistMsgCtrl = this.labelAssistMsg;
            ctrl.AssistPosition = assistPosition;
        }

        /// <summary>
        /// 位置アシストの無いコントロールのアシスタンスヘルプを登録
        /// </summary>
        private void initAssistableControl(IInput ctrl, string assistMsg)
        {
            // Passes null as the position, so the control's `AssistPosition` is stored as null.
            this.initAssistableControl(ctrl, assistMsg, null);
        }

        /// <summary>
        /// Returns the form to list-selection mode. It rebuilds the configuration list, reselects
        /// the row whose key equals `selectedKey` (or the first row if none matches) and loads that
        /// row into the controls. If the list is empty, it loads defaults instead. It then clears
        /// `workingConfigData_`.
        /// </summary>
        private void MoveSelectWorkMode(string selectedKey)
        {
            this.splitContainer1.Panel1.Enabled = true;

            // Each control in `workingControlList_` becomes read-only, so the values shown in
            // select mode cannot be edited.
            foreach (IInput ctrl in workingControlList_)
            {
                ctrl.ReadOnly = true;
            }

            System.Windows.Forms.DataGridView dgv = dataGridViewConfigList;
            // The list grid is disabled while it is cleared and refilled, and enabled again once
            // all rows are added.
            dgv.Enabled = false;
            {
                // Stays -1 unless some row's key equals `selectedKey`. A null key or a key that
                // has been deleted therefore leads to the first row being selected.
                int selectedRowIndex = -1;
                string sysName = "";

                dgv.SuspendLayout();
                {
                    dgv.Rows.Clear();

                    // A null or empty result leaves the grid with no rows. That takes the path
                    // below that loads `createDefaultData`.
                    System.Collections.Generic.List<ConfigData> list = DataAccess.GetConfigList();
                    if ((list != null) && (list.Count > 0))
                    {
                        int i = 0;
                        foreach (ConfigData data in list)
                        {
                            // add
                            dgv.Rows.Add();
                            // After `Rows.Clear`, each `Rows.Add` appends the row at index i. The
                            // counter therefore addresses the row just added, and
                            // `selectedRowIndex` records that same index.
                            dgv.Rows[i].Cells["key"].Value = data.KEY;
                            dgv.Rows[i].Cells["name"].Value = data.NAME;
                            if (data.KEY == selectedKey)
                            {
                                selectedRowIndex = i;
                            }

                            // make sysname text
                            sysName = "";
                            // Joins the names of the systems whose target flag is "1" with "/".
                            // For example, targets A and C with B off give "A/C". With no target
                            // systems the cell is "".
                            foreach (ConfigData.Env row in data.ENV_LIST)
                            {
                                // Targetがon
                                if (row.TARGET_FLG.ToString() == "1")
                                {
                                    if (sysName != "")
                                    {
                                        sysName += "/";
                                    }
                                    sysName += GarleLix.FlowersNEXT.GetSysName(row.SYSTEM_ID);
                                }
                            }
                            dgv.Rows[i].Cells["sysname"].Value = sysName;

                            // 合算フラグ
                            if (data.SINGLE_SUMUP == "1")
                            {
                                // Shows 合算 only when `SINGLE_SUMUP` is "1"; every other value,
                                // including null, shows 単独.
                                dgv.Rows[i].Cells["sumup"].Value = "合算";
                            }
                            else
                            {
                                dgv.Rows[i].Cells["sumup"].Value = "単独";
                            }

                            // 全銀ファイルフラグ
                            if (data.ZENGIN_ENABLE == "1")
                            {
                                // A mark appears only when the direct-debit flag is "1"; otherwise
                                // the cell is left blank.
                                dgv.Rows[i].Cells["zengin"].Value = " ○ ";
                            }
                            else
                            {
                                dgv.Rows[i].Cells["zengin"].Value = "";
                            }
                            i++;
                        }
                    }
                }
                dgv.Enabled = true;

                dgv.ResumeLayout();
                // Selection is cleared first so that exactly one row ends up selected, either the
                // matched row or row 0.
                dgv.ClearSelection();

                if (dgv.RowCount > 0)
                {
                    // 選択インデックスの指定があったらその行を選択
                    // 指定なければ一行目を選択
                    if ((selectedRowIndex >= 0) && (selectedRowIndex < dgv.RowCount))
                    {
                        // The matched row is also scrolled to the top of the visible area, so a
                        // reselected entry far down the list can be seen.
                        dgv.Rows[selectedRowIndex].Selected = true;
                        dgv.FirstDisplayedScrollingRowIndex = selectedRowIndex;
                    }
                    else
                    {
                        // 初期選択
                        dgv.Rows[0].Selected = true;
                    }
                    // Loads the newly selected row into the controls. The call after the if/else
                    // then updates the buttons. When a row is selected, that second call also
                    // loads the same configuration again; with no rows it only leaves Create
                    // enabled and Edit, Delete and Copy disabled.
                    this.dataGridViewConfigList_RowEnter(null, null);
                }
                else
                {
                    // 行が無い場合はTableに標準値設定
                    this.setConfigData(this.createDefaultData());
                }

                // ボタン制御
                this.dataGridViewConfigList_RowEnter(this.dataGridViewConfigList, new System.Windows.Forms.DataGridViewCellEventArgs(-1, -1));
            }

            // Clearing the working record marks that nothing is being edited; `MoveWorkingMode`
            // sets it again.
            this.workingConfigData_ = null;

            // 選択リストのフォーカスセット
            this.buttonCreate.Focus();
        }

        /// <summary>
        /// 編集する設定データを作成するデリゲート
        /// </summary>
        private delegate ConfigData dCreateWorkingData();

        /// <summary>
        /// Enters edit mode. It disables the list panel, makes every working control editable, then
        /// builds the record to edit through the supplied factory. That record is kept in
        /// `workingConfigData_` and copied into the controls before focus moves to the name field.
        /// The factory runs after the controls are unlocked and before `setConfigData`, so anything
        /// it changes on the form is already in effect when the controls are filled.
        /// </summary>
        private void MoveWorkingMode(dCreateWorkingData createWorkingData)
        {
            this.splitContainer1.Panel1.Enabled = false;

            foreach (IInput ctrl in workingControlList_)
            {
                ctrl.ReadOnly = false;
            }

            this.workingConfigData_ = createWorkingData();
            this.setConfigData(this.workingConfigData_);

            // 設定名にフォーカスセット
            this.ConfigName.Focus();
        }

        /// <summary>
        /// Builds a new configuration with default values: empty key and name, the pending
        /// environment and service-title lists, invoice and receipt text and print options, direct
        /// debit turned off, and a freshly initialised font-size list.
        /// </summary>
        private ConfigData createDefaultData()
        {
            ConfigData data = new ConfigData();
            data.KEY = "";
            data.NAME = "";
            data.UPDATE_DATETIME = "";
            // The environment list is taken from `nextEnvList_` rather than built here. The same
            // holds for the service-title list below, which comes from `nextSTitleList_`.
            data.ENV_LIST = nextEnvList_;
            data.SINGLE_SUMUP = "0";
            data.SEIKYUUMOTO_USE_FN = "1";
            data.SEIKYUUMOTO1 = "";
            data.SEIKYUUMOTO2 = "";
            data.SEIKYUUMOTO3 = "";
            data.SEIKYUUMOTO4 = "";
            data.SEIKYUUMOTO5 = "";
            data.SEIKYUUSAKI_DIV = "2";
            // The recipient position is stored as numbers, but the billing-month position is
            // stored as the strings "10.5" and "45.8". Those strings match the fallback values
            // `setConfigData` uses when parsing fails.
            data.SEIKYUUSAKI_X = 10;
            data.SEIKYUUSAKI_Y = 10;
            data.SEIKYUUNENGETSU_X = "10.5";
            data.SEIKYUUNENGETSU_Y = "45.8";

            // 請求書パターン変数
            data.SEIKYUU_TITLE = "利用料金　請求書";
            data.SEIKYUU_TITLE_COPY = "利用料金　請求書（控）";
            data.SEIKYUU_PRINT_ISSUE_DATE = "1";
            data.SEIKYUU_TITLE_ISSUE = "発行年月日";
            data.SEIKYUU_TITLE_SOUGOUKEI = "請求金額";
            data.SEIKYUU_EXPAND_SOUGOUKEI = "0";
            data.SEIKYUU_PRINT_IRYOUKOUJO = "0";
            data.SEIKYUU_PRINT_SEIKYUUTYPE = "0";
            data.SEIKYUU_PRINT_KYOTAKUSIEN = "1";
            data.SEIKYUU_PRINT_PRICE = "1";
            data.SEIKYUU_PRINT_DEBIT_DATE = "0";
            data.SEIKYUU_PRINT_SHADE = "0";
            data.SEIKYUU_PRINT_PAGE = "1";
            data.SEIKYUU_COMMENT = "";
            data.SEIKYUU_PRINT_COMMENT_COPY = "0";
            data.SEIKYUU_PRINT_RIYOUBI = "1";
            data.SEIKYUU_BIKOU = "";
            data.SEIKYUU_PATTERN = "1";
            data.SEIKYUU_PRINT_STAMP_SPACE = "0";
            data.SEIKYUU_PRINT_STAMP_SPACE_CP = "0";
            data.SEIKYUU_TITLE_SOUGOUKEI_CP = "請求金額";
            data.SEIKYUU_JIPPI = "1";
            data.SEIKYUU_JIPPI_TITLE = "";
            data.SEIKYUU_COMMENT_CP = "";
            data.SEIKYUU_SEIKYUU_NENGETSU_COMMENT = "";
            data.SEIKYUU_SEIKYUU_COMMENT = "ご利用ありがとうございました。";
            data.SEIKYUU_RINO = "0";
            // Address printing defaults to "1" and postmark to "0". This is consistent with
            // `onSeikyuuAddrValueChanged`, which enables the postmark only when the address is
            // "1". The receipt defaults below follow the same pattern.
            data.SEIKYUU_ADR = "1";
            data.SEIKYUU_POSTMARK = "0";

            // 領収書パターン変数
            data.RYOUSYUU_TITLE = "利用料金　領収証";
            data.RYOUSYUU_TITLE_COPY = "利用料金　領収証（控）";
            data.RYOUSYUU_PRINT_ISSUE_DATE = "1";
            data.RYOUSYUU_TITLE_ISSUE = "発行年月日";
            data.RYOUSYUU_TITLE_SOUGOUKEI = "領収金額";
            data.RYOUSYUU_EXPAND_SOUGOUKEI = "0";
            data.RYOUSYUU_PRINT_IRYOUKOUJO = "0";
            data.RYOUSYUU_PRINT_SEIKYUUTYPE = "0";
            data.RYOUSYUU_PRINT_KYOTAKUSIEN = "1";
            data.RYOUSYUU_PRINT_PRICE = "1";
            data.RYOUSYUU_PRINT_PAID_DATE = "0";
            data.RYOUSYUU_PRINT_STAMP_SPACE = "0";
            data.RYOUSYUU_PRINT_SHADE = "0";
            data.RYOUSYUU_PRINT_PAGE = "1";
            data.RYOUSYUU_COMMENT = "";
            data.RYOUSYUU_PRINT_COMMENT_COPY = "0";
            data.RYOUSYUU_PRINT_RIYOUBI = "1";
            data.RYOUSYUU_BIKOU = "";
            data.RYOUSYUU_PATTERN = "1";
            data.RYOUSYUU_PRINT_STAMP_SPACE_CP = "0";
            data.RYOUSYUU_TITLE_SOUGOUKEI_CP = "領収金額";
            data.RYOUSYUU_JIPPI = "1";
            data.RYOUSYUU_JIPPI_TITLE = "";
            data.RYOUSYUU_COMMENT_CP = "";
            data.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT = "";
            data.RYOUSYUU_SEIKYUU_COMMENT = "ご利用ありがとうございました。";
            data.RYOUSYUU_SEIKYUU_RINO = "0";
            data.RYOUSYUU_SEIKYUU_ADR = "1";
            data.RYOUSYUU_SEIKYUU_POSTMARK = "0";

            // 全銀ファイル関連
            data.ZENGIN_ENABLE = "0";
            data.ITAKU_CODE = "";
            data.ITAKU_NAME = "";
            data.ITAKU_YOMI = "";
            data.ITAKU_KOKYAKU_NO = "";
            data.KINYU_BANK_NAME = "";
            data.KINYU_BANK_YOMI = "";
            data.KINYU_BRANCH_NAME = "";
            data.KINYU_BRANCH_YOMI = "";
            data.KINYU_BANK_CODE = "";
            data.KINYU_BRANCH_CODE = "";
            data.KINYU_YOKIN_SYUMOKU = "1";
            data.KINYU_KOZA_NO = "";
            // Re-processing starts at "0" and the bank code at "". The second debit day of "15"
            // therefore starts optional even though the fields hold a value.
            data.KINYU_YUTYO_SAISYORI = "0";
            data.HIKIOTOSHI_MONTH = "1";
            data.HIKIOTOSHI_DAY = "10";
            data.HIKIOTOSHI_DAY_2ND = "15";
            data.FORMAT_KOKYAKU_NO_SEL = "0";
            data.FORMAT_RECORD_CR = "1";
            data.FORMAT_FILE_EOF = "0";

            // フォントタイプ情報
            data.FONT_SIZE_LIST.Clear();
            // The font list is cleared and then `Init` is called on it.
            data.FONT_SIZE_LIST.Init();

            // 現在有効な全システム、かつ、オンライン用の請求書明細分類名称も追加情報を設定
            data.SERVICE_TITLE_LIST = nextSTitleList_;

            return data;
        }

        /// <summary>
        /// Updates the list buttons and loads the first selected configuration. Create is always
        /// enabled. Edit, Delete and Copy need at least one selected row. Both event arguments are
        /// unused, which is why callers may pass null.
        /// </summary>
        private void dataGridViewConfigList_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int num = this.dataGridViewConfigList.SelectedRows.Count;

            // selectされた行が0か、1の場合のみ有効
            this.buttonCreate.Enabled = true;
            this.buttonEdit.Enabled = num > 0;
            this.buttonDelete.Enabled = num > 0;
            this.buttonCopy.Enabled = num > 0;

            // selectされた行数が0行なら処理を抜ける
            if (num == 0)
            {
                return;
            }

            // The configuration is fetched again by the key in the "key" cell rather than taken
            // from the grid. If `GetConfig` returns null, `setConfigData` returns at once and the
            // controls keep their previous values.
            setConfigData(DataAccess.GetConfig(this.dataGridViewConfigList.SelectedRows[0].Cells["key"].Value.ToString()));
        }

        /// <summary>
        /// Copies a `ConfigData` into both grids and every input control. A null record changes
        /// nothing. The two direct-debit rules run at the end, once all the values they read have
        /// been loaded.
        /// </summary>
        private void setConfigData(ConfigData config)
        {
            if (config == null)
            {
                return;
            }

            // タイトル
            this.ConfigName.Value = config.NAME;

            // 表示セットプログレスDGVのレイアウト状態をsuspend
            System.Windows.Forms.DataGridView dgv = this.dataGridViewEnvList;
            dgv.SuspendLayout();
            {
                // フローシステム表示セットのdatagridclear
                dgv.Rows.Clear();

                // Because the grid has just been cleared, rowi matches the index that each
                // `Rows.Add` creates.
                int rowi = 0;
                foreach (ConfigData.Env row in config.ENV_LIST)
                {
                    dgv.Rows.Add();
                    dgv.Rows[rowi].Cells["no"].Value = row.NO;
                    dgv.Rows[rowi].Cells["target_flg"].Value = row.TARGET_FLG;
                    dgv.Rows[rowi].Cells["system_id"].Value = row.SYSTEM_ID;
                    // The system name is looked up from the system ID each time the grid is
                    // filled; it is not read from the record.
                    dgv.Rows[rowi].Cells["system_name"].Value = GarleLix.FlowersNEXT.GetSysName(row.SYSTEM_ID);
                    dgv.Rows[rowi].Cells["env_name"].Value = row.ENV_NAME;
                    dgv.Rows[rowi].Cells["hyojijun"].Value = row.HYOJIJUN;
                    rowi++;
                }
            }
            // 表示セットプログレスDGVのレイアウト状態をresume
            dgv.ResumeLayout();
            dgv.ClearSelection();

            // サービス分類名称DGVのレイアウト状態をsuspend
            System.Windows.Forms.DataGridView serviceNameDGV = this.serviceNameDataGridView;
            serviceNameDGV.SuspendLayout();
            {
                // サービス分類名称DGVのdatagridclear
                serviceNameDGV.Rows.Clear();

                foreach (ConfigData.STitle row in config.SERVICE_TITLE_LIST)
                {
                    // DBから取得したサービス名称リストをセットする
                    serviceNameDGV.Rows.Add();

                    // 通常使用データ
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["no"].Value = row.NO;
                    // `RowCount - 1` addresses the row that the preceding `Rows.Add` just
                    // appended.
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["system_id"].Value = row.SYSTEM_ID;
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["system_name"].Value = GarleLix.FlowersNEXT.GetSysName(row.SYSTEM_ID);
                    // The display name is the formatted type code, a colon and the stored name.
                    // For example, a code shown as X with name Y displays as "X:Y". The raw code
                    // and name are also kept in their own columns.
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["service_name"].Value = ConfigData.ServiceTypeToStrDisp(row.SERVICE_TYPE_CD) + ":" + row.SERVICE_TYPE_NAME;
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["service_type"].Value = row.SERVICE_TYPE_CD;
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["service_type_name"].Value = row.SERVICE_TYPE_NAME;
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["service_title"].Value = row.TITLE;

                    // 表示のみに使用
                    string env_name = "";
                    // Takes the name of the first environment whose number equals the service
                    // row's number. If no environment matches, the cell is left as "".
                    foreach (ConfigData.Env e in config.ENV_LIST)
                    {
                        if (e.NO == row.NO)
                        {
                            env_name = e.ENV_NAME;
                            break;
                        }
                    }
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["env_name"].Value = env_name;

                    // The same code-to-label mapping as `onKikanPrintChanged`, so rows loaded here
                    // map back correctly in `serviceNameDataGridView_SelectionChanged`.
                    string kikan_print = "しない";
                    switch (row.KIKAN)
                    {
                        case "1":
                            kikan_print = "利用期間";
                            break;
                        case "2":
                            kikan_print = "請求期間";
                            break;
                        case "3":
                            kikan_print = "利用日";
                            break;
                        default:
                            break;
                    }
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["kikan_print"].Value = kikan_print;
                    serviceNameDGV.Rows[serviceNameDGV.RowCount - 1].Cells["tanitanka_print"].Value = (row.TANI_TANKA == "1" ? "する" : "しない");
                }
            }
            // サービス分類名称DGVのレイアウト状態をresume
            serviceNameDGV.ResumeLayout();
            serviceNameDGV.ClearSelection();

            // 請求先マスタ伝票出力区分
            this.SingleSumup.Value = config.SINGLE_SUMUP;

            // 請求元表示
            this.SeikyuumotoUseFN.Value = config.SEIKYUUMOTO_USE_FN;
            this.Seikyuumoto1.Value = config.SEIKYUUMOTO1;
            this.Seikyuumoto2.Value = config.SEIKYUUMOTO2;
            this.Seikyuumoto3.Value = config.SEIKYUUMOTO3;
            this.Seikyuumoto4.Value = config.SEIKYUUMOTO4;
            this.Seikyuumoto5.Value = config.SEIKYUUMOTO5;

            // 請求先名称ローケート区分、請求先名称ローケートX、請求先名称ローケートY
            this.Seikyuusaki.Value = config.SEIKYUUSAKI_DIV;
            // The recipient position is assigned directly. The billing-month position below is
            // parsed from text first.
            this.SeikyuusakiLocale.ValueX = config.SEIKYUUSAKI_X;
            this.SeikyuusakiLocale.ValueY = config.SEIKYUUSAKI_Y;

            // 件名ローケートX、件名ローケートY
            decimal itemLocaleKX = 10.5M;
            // A failed `TryParse` leaves the out value at 0, which is why the default is assigned
            // again inside the if. For example, "" or "abc" loads as 10.5, not 0.
            if (!decimal.TryParse(config.SEIKYUUNENGETSU_X, out itemLocaleKX))
            {
                itemLocaleKX = 10.5M;
            }

            decimal itemLocaleKY = 45.8M;
            if (!decimal.TryParse(config.SEIKYUUNENGETSU_Y, out itemLocaleKY))
            {
                itemLocaleKY = 45.8M;
            }
            this.SeikyuuNengetuLocale.ValueX = itemLocaleKX;
            this.SeikyuuNengetuLocale.ValueY = itemLocaleKY;

            // 全銀ファイル作成機能・有効無効
            this.zenginEnable.Value = config.ZENGIN_ENABLE;

            // 請求書パターン変数
            this.Seikyuu_Title.Value = config.SEIKYUU_TITLE;
            this.Seikyuu_TitleCopy.Value = config.SEIKYUU_TITLE_COPY;
            this.Seikyuu_PrintIssueDate.Value = config.SEIKYUU_PRINT_ISSUE_DATE;
            this.Seikyuu_TitleIssue.Value = config.SEIKYUU_TITLE_ISSUE;
            this.Seikyuu_TitleSougoukei.Value = config.SEIKYUU_TITLE_SOUGOUKEI;
            this.Seikyuu_ExpandSougoukei.Value = config.SEIKYUU_EXPAND_SOUGOUKEI;
            this.Seikyuu_PrintIryoukoujo.Value = config.SEIKYUU_PRINT_IRYOUKOUJO;
            this.Seikyuu_PrintSeikyuuType.Value = config.SEIKYUU_PRINT_SEIKYUUTYPE;
            this.Seikyuu_PrintKyotakusien.Value = config.SEIKYUU_PRINT_KYOTAKUSIEN;
            this.Seikyuu_PrintDebitDate.Value = config.SEIKYUU_PRINT_DEBIT_DATE;
            this.Seikyuu_PrintShade.Value = config.SEIKYUU_PRINT_SHADE;
            this.Seikyuu_PrintPage.Value = config.SEIKYUU_PRINT_PAGE;
            this.Seikyuu_Comment.Value = config.SEIKYUU_COMMENT;
            this.Seikyuu_PrintRiyoubi.Value = config.SEIKYUU_PRINT_RIYOUBI;
            this.Seikyuu_Bikou.Value = config.SEIKYUU_BIKOU;
            this.Seikyuu_Pattern.Value = config.SEIKYUU_PATTERN;
            this.Seikyuu_PrintStampSpace.Value = config.SEIKYUU_PRINT_STAMP_SPACE;
            this.Seikyuu_PrintStampSpaceHikae.Value = config.SEIKYUU_PRINT_STAMP_SPACE_CP;
            this.Seikyuu_TitleSougoukeiHikae.Value = config.SEIKYUU_TITLE_SOUGOUKEI_CP;
            this.Seikyuu_Comment_Cp.Value = config.SEIKYUU_COMMENT_CP;
            this.Seikyuu_Seikyuu_Nengetsu_Comment.Value = config.SEIKYUU_SEIKYUU_NENGETSU_COMMENT;
            this.Seikyuu_Seikyuu_Comment.Value = config.SEIKYUU_SEIKYUU_COMMENT;
            this.Seikyuu_Rino.Value = config.SEIKYUU_RINO;
            this.Seikyuu_Adr.Value = config.SEIKYUU_ADR;
            this.Seikyuu_Postmark.Value = config.SEIKYUU_POSTMARK;

            // 領収書パターン変数
            this.Ryousyuu_Title.Value = config.RYOUSYUU_TITLE;
            this.Ryousyuu_TitleCopy.Value = config.RYOUSYUU_TITLE_COPY;
            this.Ryousyuu_PrintIssueDate.Value = config.RYOUSYUU_PRINT_ISSUE_DATE;
            this.Ryousyuu_TitleIssue.Value = config.RYOUSYUU_TITLE_ISSUE;
            this.Ryousyuu_TitleSougoukei.Value = config.RYOUSYUU_TITLE_SOUGOUKEI;
            this.Ryousyuu_ExpandSougoukei.Value = config.RYOUSYUU_EXPAND_SOUGOUKEI;
            this.Ryousyuu_PrintIryoukoujo.Value = config.RYOUSYUU_PRINT_IRYOUKOUJO;
            this.Ryousyuu_PrintSeikyuuType.Value = config.RYOUSYUU_PRINT_SEIKYUUTYPE;
            this.Ryousyuu_PrintKyotakusien.Value = config.RYOUSYUU_PRINT_KYOTAKUSIEN;
            this.Ryousyuu_PrintPaidDate.Value = config.RYOUSYUU_PRINT_PAID_DATE;
            this.Ryousyuu_PrintStampSpace.Value = config.RYOUSYUU_PRINT_STAMP_SPACE;
            this.Ryousyuu_PrintShade.Value = config.RYOUSYUU_PRINT_SHADE;
            this.Ryousyuu_PrintPage.Value = config.RYOUSYUU_PRINT_PAGE;
            this.Ryousyuu_Comment.Value = config.RYOUSYUU_COMMENT;
            this.Ryousyuu_PrintRiyoubi.Value = config.RYOUSYUU_PRINT_RIYOUBI;
            this.Ryousyuu_Bikou.Value = config.RYOUSYUU_BIKOU;
            this.Ryousyuu_Pattern.Value = config.RYOUSYUU_PATTERN;
            this.Ryousyuu_PrintStampSpaceHikae.Value = config.RYOUSYUU_PRINT_STAMP_SPACE_CP;
            this.Ryousyuu_TitleSougoukeiHikae.Value = config.RYOUSYUU_TITLE_SOUGOUKEI_CP;
            this.Ryousyuu_Comment_Cp.Value = config.RYOUSYUU_COMMENT_CP;
            this.Ryousyuu_Seikyuu_Nengetsu_Comment.Value = config.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT;
            this.Ryousyuu_Seikyuu_Comment.Value = config.RYOUSYUU_SEIKYUU_COMMENT;
            this.Ryousyuu_Seikyuu_Rino.Value = config.RYOUSYUU_SEIKYUU_RINO;
            this.Ryousyuu_Seikyuu_Adr.Value = config.RYOUSYUU_SEIKYUU_ADR;
            this.Ryousyuu_Seikyuu_Postmark.Value = config.RYOUSYUU_SEIKYUU_POSTMARK;

            // フォントタイプ情報
            foreach (Ladybird.Config.FontSizeItem fontSizeItem in config.FONT_SIZE_LIST)
            {
                // Invoice fonts go to controls 1 to 8 by target number "01" to "08". Every other
                // division goes to controls 9 to 16. A target number outside that range is
                // ignored, and any control without a matching entry keeps its current font.
                if (fontSizeItem.DIV_ == FontSizeList.FONT_DIV_TYPE_SEIKYU)
                {
                    if (fontSizeItem.TARGET_NO_ == "01")
                    {
                        this.configFontTypeControl1.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl1.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "02")
                    {
                        this.configFontTypeControl2.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl2.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "03")
                    {
                        this.configFontTypeControl3.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl3.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "04")
                    {
                        this.configFontTypeControl4.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl4.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "05")
                    {
                        this.configFontTypeControl5.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl5.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "06")
                    {
                        this.configFontTypeControl6.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl6.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "07")
                    {
                        this.configFontTypeControl7.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl7.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "08")
                    {
                        this.configFontTypeControl8.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl8.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                }
                else
                {
                    if (fontSizeItem.TARGET_NO_ == "01")
                    {
                        this.configFontTypeControl9.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl9.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "02")
                    {
                        this.configFontTypeControl10.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl10.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "03")
                    {
                        this.configFontTypeControl11.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl11.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "04")
                    {
                        this.configFontTypeControl12.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl12.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "05")
                    {
                        this.configFontTypeControl13.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl13.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "06")
                    {
                        this.configFontTypeControl14.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl14.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "07")
                    {
                        this.configFontTypeControl15.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl15.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                    else if (fontSizeItem.TARGET_NO_ == "08")
                    {
                        this.configFontTypeControl16.FontName = fontSizeItem.FONT_FAMILY_NAME_;
                        this.configFontTypeControl16.FontSize = fontSizeItem.FONT_SIZE_;
                    }
                }
            }

            // 全銀ファイル関連
            this.itaku_Code.Value = config.ITAKU_CODE;
            this.itaku_Name.Value = config.ITAKU_NAME;
            this.itaku_Yomi.Value = config.ITAKU_YOMI;
            this.itaku_kokyaku_No.Value = config.ITAKU_KOKYAKU_NO;
            this.kinyu_bank_Name.Value = config.KINYU_BANK_NAME;
            this.kinyu_bank_Yomi.Value = config.KINYU_BANK_YOMI;
            this.kinyu_branch_Name.Value = config.KINYU_BRANCH_NAME;
            this.kinyu_branch_Yomi.Value = config.KINYU_BRANCH_YOMI;
            // The bank code and the re-processing flag must both be loaded before the rule calls
            // below read them.
            this.kinyu_bank_code.Value = config.KINYU_BANK_CODE;
            this.kinyu_branch_code.Value = config.KINYU_BRANCH_CODE;
            this.kinyu_yokin_Syumoku.Value = config.KINYU_YOKIN_SYUMOKU;
            this.kinyu_koza_No.Value = config.KINYU_KOZA_NO;
            this.kinyu_yutyo_Saisyori.Value = config.KINYU_YUTYO_SAISYORI;
            this.hikiotoshi_month.Value = config.HIKIOTOSHI_MONTH;
            this.hikiotoshi_day.Value = config.HIKIOTOSHI_DAY;
            this.hikiotoshi_day_2nd.Value = config.HIKIOTOSHI_DAY_2ND;
            this.format_kokyaku_no_sel.Value = config.FORMAT_KOKYAKU_NO_SEL;
            this.format_record_cr.Value = config.FORMAT_RECORD_CR;
            this.format_file_eof.Value = config.FORMAT_FILE_EOF;
            // The sender argument is not read by the handler. This call enables the re-processing
            // box, or forces it back to "0" for any other bank code, and then reapplies the
            // second-debit-day rule.
            this.onKinyuBankCodeTextChanged(this.kinyu_branch_code, new System.EventArgs());
            // This runs last, after all direct-debit values are loaded, because its second-debit-day
            // rule reads the bank code and the re-processing flag, and a disabled feature must
            // leave the second debit day optional.
            this.onZenginEnableCheckChanged(this.zenginEnable, new System.EventArgs());
        }

        /// <summary>
        /// Starts a new configuration. The factory clears the list selection so no saved entry
        /// appears chosen, then returns default data for editing.
        /// </summary>
        private void buttonCreate_Click(object sender, System.EventArgs e)
        {
            // 編集モード移行
            this.MoveWorkingMode(delegate()
            {
                // This runs inside `MoveWorkingMode`, after the list panel is disabled and before
                // the defaults are copied into the controls.
                this.dataGridViewConfigList.ClearSelection();
                return this.createDefaultData();
            });
        }
    }
}
