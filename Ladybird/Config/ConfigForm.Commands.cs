/*
 * Handles the configuration form's command buttons and turns the form's controls into a
 * ConfigData. Edit and Copy load a saved config with DataAccess.GetConfig, check its environment
 * and service-title lists against the current nextEnvList_ and nextSTitleList_, and pass a
 * delegate returning the result to MoveWorkingMode. Save runs InputCheck, createConfigData,
 * DataAccess.SetConfig and MoveSelectWorkMode, in that order. PreviewSample also builds its
 * ConfigData with createConfigData, so the preview reflects unsaved input. InputCheck walks
 * workingControlList_ twice: once for control-level validation errors and once for required fields
 * left blank, switching tabs so the offending control can take focus.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using GarleLix.Exception;

namespace Ladybird.Config
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// Opens the first selected config for editing. With no row selected it does nothing, so
        /// every later SelectedRows[0] access has a row to read.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewConfigList.SelectedRows.Count == 0)
            {
                return;
            }

            // The delegate loads the saved config and reconciles it with the current environment
            // lists. MoveWorkingMode receives the ConfigData it returns.
            this.MoveWorkingMode(delegate()
            {
                // Looks up the saved config by the selected row's "key" cell. The cell must hold a
                // value, or ToString throws.
                ConfigData w_ConfigData = DataAccess.GetConfig(this.dataGridViewConfigList.SelectedRows[0].Cells["key"].Value.ToString());

                // Every mismatch throws an ApplicationException, so all inconsistent cases meet in
                // the catch block below, which asks the user what to do.
                try
                {
                    // A different number of environments counts as a mismatch without comparing
                    // entries. For example, 3 saved against 4 current goes straight to the prompt.
                    if (w_ConfigData.ENV_LIST.Count != this.nextEnvList_.Count)
                    {
                        throw new System.ApplicationException();
                    }

                    bool w_isExist = false;
                    // Each saved environment must match some current one on both SYSTEM_ID and
                    // ENV_NAME. For example, saved A/x and B/y against current A/x and B/z: B/y
                    // finds no match, so it throws.
                    foreach (ConfigData.Env w_SavedEnv in w_ConfigData.ENV_LIST)
                    {
                        // Reset for every saved entry, so a match found for an earlier entry
                        // cannot carry over to a later one.
                        w_isExist = false;
                        foreach (ConfigData.Env w_Next in this.nextEnvList_)
                        {
                            if (w_SavedEnv.SYSTEM_ID == w_Next.SYSTEM_ID
                             && w_SavedEnv.ENV_NAME == w_Next.ENV_NAME)
                            {
                                w_isExist = true;
                                break;
                            }
                        }
                        if (!w_isExist)
                        {
                            throw new System.ApplicationException();
                        }
                    }

                    // The lists are consistent, but a saved config with no service titles still
                    // gets the current title list, so the title grid has rows to show.
                    if (w_ConfigData.SERVICE_TITLE_LIST.Count == 0)
                    {
                        w_ConfigData.SERVICE_TITLE_LIST = nextSTitleList_;
                    }
                }
                catch
                {
                    // Default button is No (Button2), so pressing Enter keeps the saved
                    // environments. The message asks whether to re-acquire the environment
                    // information.
                    if (MessageBox.Show("現在のFlowersNEXTの環境情報と整合がとれていません。環境情報を再取得しますか？",
                                        "",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Yes replaces both the environment list and the service-title list with
                        // the current ones, discarding the saved environment selections.
                        w_ConfigData.ENV_LIST = this.nextEnvList_;
                        w_ConfigData.SERVICE_TITLE_LIST = nextSTitleList_;
                    }
                    else
                    {
                        // No keeps the saved environments. As in the consistent path, an empty
                        // title list is still filled from nextSTitleList_.
                        if (w_ConfigData.SERVICE_TITLE_LIST.Count == 0)
                        {
                            w_ConfigData.SERVICE_TITLE_LIST = nextSTitleList_;
                        }
                    }
                }

                return w_ConfigData;
            });
        }

        /// <summary>
        /// Deletes the selected config after confirmation. Unlike edit, it does not go through
        /// MoveWorkingMode.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewConfigList.SelectedRows.Count == 0)
            {
                return;
            }

            // Key identifies the record to delete. Name is only shown in the confirmation text.
            string w_Key = this.dataGridViewConfigList.SelectedRows[0].Cells["key"].Value.ToString();
            string w_Name = this.dataGridViewConfigList.SelectedRows[0].Cells["name"].Value.ToString();

            // The prompt names the setting, warns that deletion cannot be undone, and defaults to
            // No. Any answer other than Yes returns without deleting.
            if (MessageBox.Show("選択中の設定" + Environment.NewLine
                              + " 「" + w_Name + "」" + Environment.NewLine
                              + "を削除します。よろしいですか？" + Environment.NewLine
                              + Environment.NewLine
                              + "（削除した設定を元に戻すことはできません）" + Environment.NewLine,
                               "",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // The record is removed before the success message, so the message is shown only if
            // DeleteConfig returns without throwing.
            DataAccess.DeleteConfig(w_Key);

            MessageBox.Show("削除しました",
                            "",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Information);

            // Passes an empty key. SaveData passes the key it saved instead.
            this.MoveSelectWorkMode("");
        }

        /// <summary>
        /// Starts a new config from a copy of the selected one, with the same environment
        /// reconciliation as buttonEdit_Click.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewConfigList.SelectedRows.Count == 0)
            {
                return;
            }

            this.MoveWorkingMode(delegate()
            {
                ConfigData w_ConfigData = DataAccess.GetConfig(this.dataGridViewConfigList.SelectedRows[0].Cells["key"].Value.ToString());
                // An empty KEY is the case createConfigData treats as new: when
                // workingConfigData_.KEY is empty it generates a fresh timestamp key instead of
                // reusing one, so saving a copy does not overwrite the source record.
                w_ConfigData.KEY = "";
                try
                {
                    // Same mismatch rules as in edit: count first, then a SYSTEM_ID plus ENV_NAME
                    // match for every saved entry, with any failure sent to the prompt in the
                    // catch.
                    if (w_ConfigData.ENV_LIST.Count != this.nextEnvList_.Count)
                    {
                        throw new System.ApplicationException();
                    }

                    bool w_isExist = false;
                    foreach (ConfigData.Env w_SavedEnv in w_ConfigData.ENV_LIST)
                    {
                        w_isExist = false;
                        foreach (ConfigData.Env w_Next in this.nextEnvList_)
                        {
                            if (w_SavedEnv.SYSTEM_ID == w_Next.SYSTEM_ID
                             && w_SavedEnv.ENV_NAME == w_Next.ENV_NAME)
                            {
                                w_isExist = true;
                                break;
                            }
                        }
                        if (!w_isExist)
                        {
                            throw new System.ApplicationException();
                        }
                    }

                    if (w_ConfigData.SERVICE_TITLE_LIST.Count == 0)
                    {
                        w_ConfigData.SERVICE_TITLE_LIST = nextSTitleList_;
                    }
                }
                catch
                {
                    // Yes takes the current environments and titles for the copy. No keeps the
                    // copied environments and fills only an empty title list.
                    if (MessageBox.Show("現在のFlowersNEXTの環境情報と整合がとれていません。環境情報を再取得しますか？",
                                        "",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        w_ConfigData.ENV_LIST = this.nextEnvList_;
                        w_ConfigData.SERVICE_TITLE_LIST = nextSTitleList_;
                    }
                    else
                    {
                        if (w_ConfigData.SERVICE_TITLE_LIST.Count == 0)
                        {
                            w_ConfigData.SERVICE_TITLE_LIST = nextSTitleList_;
                        }
                    }
                }

                return w_ConfigData;
            });
        }

        private void dataGridViewEnvList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Moves the selected environment row one position up.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            this.MoveEnvRow(-1);
        }

        /// <summary>
        /// Moves the selected environment row one position down.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            this.MoveEnvRow(1);
        }

        /// <summary>
        /// 選択中の環境を上下の行と入れ替える。表示順(hyojijun)は行の位置に残す。
        /// </summary>
        private void MoveEnvRow(int step)
        {
            // Rows are not removed and reinserted. Cell values are swapped column by column, so
            // row objects and grid bindings stay in place.
            DataGridView dgv = this.dataGridViewEnvList;
            if (dgv.SelectedRows.Count == 0)
            {
                return;
            }

            int index = dgv.SelectedRows[0].Index;
            // Example: selected row 2 with step -1 gives next 1. On row 0 with step -1, next is
            // -1, which is out of range, so nothing happens.
            int next = index + step;
            if (next < 0 || next >= dgv.RowCount)
            {
                return;
            }

            // Every column except hyojijun is exchanged between the two rows. After moving a row
            // from 2 to 1, row 1 still holds its own hyojijun value but now has the moved
            // environment's other cells.
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (col.Name == "hyojijun")
                {
                    continue;
                }
                object value = dgv.Rows[index].Cells[col.Index].Value;
                dgv.Rows[index].Cells[col.Index].Value = dgv.Rows[next].Cells[col.Index].Value;
                dgv.Rows[next].Cells[col.Index].Value = value;
            }

            // 移動先の行を選択
            dgv.ClearSelection();
            // Selecting the moved row lets repeated clicks keep moving the same environment.
            dgv.Rows[next].Selected = true;
        }

        /// <summary>
        /// Builds a complete ConfigData from the current form controls. Both SaveData and
        /// PreviewSample call it, so nothing here writes to storage.
        /// </summary>
        private ConfigData createConfigData()
        {
            ConfigData w_ConfigData = new ConfigData();
            // Timestamp down to milliseconds, yyyyMMddHHmmssfff, which is 17 digits. It serves
            // both as the key for a new config and as the update time.
            string w_key = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            // A null working config or an empty KEY, as set by copy, means a new record gets the
            // timestamp key. Otherwise the existing key is kept, so saving overwrites that record.
            if (this.workingConfigData_ == null || this.workingConfigData_.KEY == "")
            {
                w_ConfigData.KEY = w_key;
            }
            else
            {
                w_ConfigData.KEY = this.workingConfigData_.KEY;
            }
            w_ConfigData.NAME = this.ConfigName.Value;
            // For a new config, KEY and UPDATE_DATETIME end up as the same string.
            w_ConfigData.UPDATE_DATETIME = w_key;

            w_ConfigData.ENV_LIST = new List<ConfigData.Env>();
            int w_TargetEnvCount = 0;
            ConfigData.Env w_env; 
            // Each grid row becomes one Env, in grid order. Every cell read here must hold a
            // value: a null makes ToString throw, and non-numeric text in no, target_flg or
            // hyojijun makes int.Parse throw.
            foreach (DataGridViewRow w_row in this.dataGridViewEnvList.Rows)
            {
                w_env = new ConfigData.Env();
                w_env.NO = int.Parse(w_row.Cells["no"].Value.ToString());
                w_env.SYSTEM_ID = w_row.Cells["system_id"].Value.ToString();
                w_env.ENV_NAME = w_row.Cells["env_name"].Value.ToString();
                w_env.TARGET_FLG = int.Parse(w_row.Cells["target_flg"].Value.ToString());
                w_env.HYOJIJUN = int.Parse(w_row.Cells["hyojijun"].Value.ToString());
                w_ConfigData.ENV_LIST.Add(w_env);

                // Only target_flg exactly 1 counts. For example, flags 1, 0, 1 give
                // TARGET_ENV_COUNT 2.
                if (w_env.TARGET_FLG == 1)
                {
                    w_TargetEnvCount++;
                }
            }
            w_ConfigData.TARGET_ENV_COUNT = w_TargetEnvCount;

            w_ConfigData.SINGLE_SUMUP = this.SingleSumup.Value;
            w_ConfigData.SEIKYUUMOTO_USE_FN = this.SeikyuumotoUseFN.Value;
            w_ConfigData.SEIKYUUMOTO1 = this.Seikyuumoto1.Value;
            w_ConfigData.SEIKYUUMOTO2 = this.Seikyuumoto2.Value;
            w_ConfigData.SEIKYUUMOTO3 = this.Seikyuumoto3.Value;
            w_ConfigData.SEIKYUUMOTO4 = this.Seikyuumoto4.Value;
            w_ConfigData.SEIKYUUMOTO5 = this.Seikyuumoto5.Value;
            w_ConfigData.SEIKYUUSAKI_DIV = this.Seikyuusaki.Value;
            // Location X and Y are cast to int here, while the billing year-month location below
            // is stored as strings.
            w_ConfigData.SEIKYUUSAKI_X = (int)this.SeikyuusakiLocale.ValueX;
            w_ConfigData.SEIKYUUSAKI_Y = (int)this.SeikyuusakiLocale.ValueY;
            w_ConfigData.SEIKYUUNENGETSU_X = this.SeikyuuNengetuLocale.ValueX.ToString();
            w_ConfigData.SEIKYUUNENGETSU_Y = this.SeikyuuNengetuLocale.ValueY.ToString();
            w_ConfigData.SEIKYUU_TITLE = this.Seikyuu_Title.Value;
            w_ConfigData.SEIKYUU_TITLE_COPY = this.Seikyuu_TitleCopy.Value;
            w_ConfigData.SEIKYUU_PRINT_ISSUE_DATE = this.Seikyuu_PrintIssueDate.Value;
            w_ConfigData.SEIKYUU_TITLE_ISSUE = this.Seikyuu_TitleIssue.Value;
            w_ConfigData.SEIKYUU_TITLE_SOUGOUKEI = this.Seikyuu_TitleSougoukei.Value;
            w_ConfigData.SEIKYUU_EXPAND_SOUGOUKEI = this.Seikyuu_ExpandSougoukei.Value;
            w_ConfigData.SEIKYUU_PRINT_IRYOUKOUJO = this.Seikyuu_PrintIryoukoujo.Value;
            w_ConfigData.SEIKYUU_PRINT_SEIKYUUTYPE = this.Seikyuu_PrintSeikyuuType.Value;
            w_ConfigData.SEIKYUU_PRINT_KYOTAKUSIEN = this.Seikyuu_PrintKyotakusien.Value;
            w_ConfigData.SEIKYUU_PRINT_DEBIT_DATE = this.Seikyuu_PrintDebitDate.Value;
            w_ConfigData.SEIKYUU_PRINT_SHADE = this.Seikyuu_PrintShade.Value;
            w_ConfigData.SEIKYUU_PRINT_PAGE = this.Seikyuu_PrintPage.Value;
            w_ConfigData.SEIKYUU_COMMENT = this.Seikyuu_Comment.Value;
            w_ConfigData.SEIKYUU_PRINT_RIYOUBI = this.Seikyuu_PrintRiyoubi.Value;
            w_ConfigData.SEIKYUU_BIKOU = this.Seikyuu_Bikou.Value;
            w_ConfigData.SEIKYUU_PATTERN = this.Seikyuu_Pattern.Value;
            w_ConfigData.SEIKYUU_PRINT_STAMP_SPACE = this.Seikyuu_PrintStampSpace.Value;
            w_ConfigData.SEIKYUU_PRINT_STAMP_SPACE_CP = this.Seikyuu_PrintStampSpaceHikae.Value;
            w_ConfigData.SEIKYUU_TITLE_SOUGOUKEI_CP = this.Seikyuu_TitleSougoukeiHikae.Value;
            w_ConfigData.SEIKYUU_COMMENT_CP = this.Seikyuu_Comment_Cp.Value;
            w_ConfigData.SEIKYUU_SEIKYUU_NENGETSU_COMMENT = this.Seikyuu_Seikyuu_Nengetsu_Comment.Value;
            w_ConfigData.SEIKYUU_SEIKYUU_COMMENT = this.Seikyuu_Seikyuu_Comment.Value;
            w_ConfigData.SEIKYUU_RINO = this.Seikyuu_Rino.Value;
            w_ConfigData.SEIKYUU_ADR = this.Seikyuu_Adr.Value;
            w_ConfigData.SEIKYUU_POSTMARK = this.Seikyuu_Postmark.Value;


            w_ConfigData.RYOUSYUU_TITLE = this.Ryousyuu_Title.Value;
            w_ConfigData.RYOUSYUU_TITLE_COPY = this.Ryousyuu_TitleCopy.Value;
            w_ConfigData.RYOUSYUU_PRINT_ISSUE_DATE = this.Ryousyuu_PrintIssueDate.Value;
            w_ConfigData.RYOUSYUU_TITLE_ISSUE = this.Ryousyuu_TitleIssue.Value;
            w_ConfigData.RYOUSYUU_TITLE_SOUGOUKEI = this.Ryousyuu_TitleSougoukei.Value;
            w_ConfigData.RYOUSYUU_EXPAND_SOUGOUKEI = this.Ryousyuu_ExpandSougoukei.Value;
            w_ConfigData.RYOUSYUU_PRINT_IRYOUKOUJO = this.Ryousyuu_PrintIryoukoujo.Value;
            w_ConfigData.RYOUSYUU_PRINT_SEIKYUUTYPE = this.Ryousyuu_PrintSeikyuuType.Value;
            w_ConfigData.RYOUSYUU_PRINT_KYOTAKUSIEN = this.Ryousyuu_PrintKyotakusien.Value;
            w_ConfigData.RYOUSYUU_PRINT_PAID_DATE = this.Ryousyuu_PrintPaidDate.Value;
            w_ConfigData.RYOUSYUU_PRINT_STAMP_SPACE = this.Ryousyuu_PrintStampSpace.Value;
            w_ConfigData.RYOUSYUU_PRINT_SHADE = this.Ryousyuu_PrintShade.Value;
            w_ConfigData.RYOUSYUU_PRINT_PAGE = this.Ryousyuu_PrintPage.Value;
            w_ConfigData.RYOUSYUU_COMMENT = this.Ryousyuu_Comment.Value;
            w_ConfigData.RYOUSYUU_PRINT_RIYOUBI = this.Ryousyuu_PrintRiyoubi.Value;
            w_ConfigData.RYOUSYUU_BIKOU = this.Ryousyuu_Bikou.Value;
            w_ConfigData.RYOUSYUU_PATTERN = this.Ryousyuu_Pattern.Value;
            w_ConfigData.RYOUSYUU_PRINT_STAMP_SPACE_CP = this.Ryousyuu_PrintStampSpaceHikae.Value;
            w_ConfigData.RYOUSYUU_TITLE_SOUGOUKEI_CP = this.Ryousyuu_TitleSougoukeiHikae.Value;
            w_ConfigData.RYOUSYUU_COMMENT_CP = this.Ryousyuu_Comment_Cp.Value;
            w_ConfigData.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT = this.Ryousyuu_Seikyuu_Nengetsu_Comment.Value;
            w_ConfigData.RYOUSYUU_SEIKYUU_COMMENT = this.Ryousyuu_Seikyuu_Comment.Value;
            w_ConfigData.RYOUSYUU_SEIKYUU_RINO = this.Ryousyuu_Seikyuu_Rino.Value;
            w_ConfigData.RYOUSYUU_SEIKYUU_ADR = this.Ryousyuu_Seikyuu_Adr.Value;
            w_ConfigData.RYOUSYUU_SEIKYUU_POSTMARK = this.Ryousyuu_Seikyuu_Postmark.Value;

            //フォントサイズ情報
            w_ConfigData.FONT_SIZE_LIST.Clear();
            w_ConfigData.FONT_SIZE_LIST.Init();  //マスター登録からの初期化に対応するため、一度初期化しておく
            // Controls 1 to 8 fill slots "01" to "08" of the billing (SEIKYU) type, and controls 9
            // to 16 fill the same slots of the receipt (RYOUSYU) type. Renumbering a control
            // shifts which slot it writes.
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_SEIKYU, "01", this.configFontTypeControl1.FontName, this.configFontTypeControl1.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_SEIKYU, "02", this.configFontTypeControl2.FontName, this.configFontTypeControl2.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_SEIKYU, "03", this.configFontTypeControl3.FontName, this.configFontTypeControl3.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_SEIKYU, "04", this.configFontTypeControl4.FontName, this.configFontTypeControl4.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_SEIKYU, "05", this.configFontTypeControl5.FontName, this.configFontTypeControl5.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_SEIKYU, "06", this.configFontTypeControl6.FontName, this.configFontTypeControl6.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_SEIKYU, "07", this.configFontTypeControl7.FontName, this.configFontTypeControl7.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_SEIKYU, "08", this.configFontTypeControl8.FontName, this.configFontTypeControl8.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_RYOUSYU, "01", this.configFontTypeControl9.FontName, this.configFontTypeControl9.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_RYOUSYU, "02", this.configFontTypeControl10.FontName, this.configFontTypeControl10.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_RYOUSYU, "03", this.configFontTypeControl11.FontName, this.configFontTypeControl11.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_RYOUSYU, "04", this.configFontTypeControl12.FontName, this.configFontTypeControl12.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_RYOUSYU, "05", this.configFontTypeControl13.FontName, this.configFontTypeControl13.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_RYOUSYU, "06", this.configFontTypeControl14.FontName, this.configFontTypeControl14.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_RYOUSYU, "07", this.configFontTypeControl15.FontName, this.configFontTypeControl15.FontSize);
            w_ConfigData.FONT_SIZE_LIST.SetItem(FontSizeList.FONT_DIV_TYPE_RYOUSYU, "08", this.configFontTypeControl16.FontName, this.configFontTypeControl16.FontSize);


            w_ConfigData.ZENGIN_ENABLE = this.zenginEnable.Value;
            w_ConfigData.ITAKU_CODE = this.itaku_Code.Value;
            w_ConfigData.ITAKU_NAME = this.itaku_Name.Value;
            w_ConfigData.ITAKU_YOMI = this.itaku_Yomi.Value;
            w_ConfigData.ITAKU_KOKYAKU_NO = this.itaku_kokyaku_No.Value;
            w_ConfigData.KINYU_BANK_NAME = this.kinyu_bank_Name.Value;
            w_ConfigData.KINYU_BANK_YOMI = this.kinyu_bank_Yomi.Value;
            w_ConfigData.KINYU_BRANCH_NAME = this.kinyu_branch_Name.Value;
            w_ConfigData.KINYU_BRANCH_YOMI = this.kinyu_branch_Yomi.Value;
            w_ConfigData.KINYU_BANK_CODE = this.kinyu_bank_code.Value;
            w_ConfigData.KINYU_BRANCH_CODE = this.kinyu_branch_code.Value;
            w_ConfigData.KINYU_YOKIN_SYUMOKU = this.kinyu_yokin_Syumoku.Value;
            w_ConfigData.KINYU_KOZA_NO = this.kinyu_koza_No.Value;
            w_ConfigData.KINYU_YUTYO_SAISYORI = this.kinyu_yutyo_Saisyori.Value;
            w_ConfigData.HIKIOTOSHI_MONTH = this.hikiotoshi_month.Value;
            w_ConfigData.HIKIOTOSHI_DAY = this.hikiotoshi_day.Value;
            w_ConfigData.HIKIOTOSHI_DAY_2ND = this.hikiotoshi_day_2nd.Value;
            w_ConfigData.FORMAT_KOKYAKU_NO_SEL = this.format_kokyaku_no_sel.Value;
            w_ConfigData.FORMAT_RECORD_CR = this.format_record_cr.Value;
            w_ConfigData.FORMAT_FILE_EOF = this.format_file_eof.Value;

            // A new list is built from the service-name grid, so titles set in edit or copy reach
            // the saved data only through that grid's rows.
            w_ConfigData.SERVICE_TITLE_LIST = new List<ConfigData.STitle>();
            ConfigData.STitle w_titleInfo;
            string w_kikan_print;
            foreach (DataGridViewRow w_ST in this.serviceNameDataGridView.Rows)
            {
                w_titleInfo = new ConfigData.STitle();
                w_titleInfo.NO = int.Parse(w_ST.Cells["no"].Value.ToString());
                w_titleInfo.SYSTEM_ID = w_ST.Cells["system_id"].Value.ToString();
                w_titleInfo.SERVICE_TYPE_CD = w_ST.Cells["service_type"].Value.ToString();
                w_titleInfo.SERVICE_TYPE_NAME = w_ST.Cells["service_type_name"].Value.ToString();
                w_titleInfo.TITLE = w_ST.Cells["service_title"].Value.ToString();
                w_kikan_print = "0";
                // Maps the display text to a code: 利用期間 gives "1", 請求期間 gives "2", 利用日 gives "3".
                // Any other text leaves the default "0".
                switch(w_ST.Cells["kikan_print"].Value.ToString())
                {
                    case "利用期間":    w_kikan_print = "1"; break;
                    case "請求期間":    w_kikan_print = "2"; break;
                    case "利用日":      w_kikan_print = "3"; break;
                    default:          break;
                }
                w_titleInfo.KIKAN = w_kikan_print;
                // Only the exact text する gives "1". Anything else, including an empty cell, gives
                // "0".
                w_titleInfo.TANI_TANKA = w_ST.Cells["tanitanka_print"].Value.ToString() == "する" ? "1" : "0";
                w_ConfigData.SERVICE_TITLE_LIST.Add(w_titleInfo);
            }

            return w_ConfigData;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saves through SaveData, which does nothing if InputCheck fails.
            this.SaveData();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // 入力中の内容は破棄して、一覧で選択中の設定に戻る
            string w_Key = "";
            // With no row selected the key stays empty, so MoveSelectWorkMode receives "" as
            // delete passes it.
            if (this.dataGridViewConfigList.SelectedRows.Count > 0)
            {
                w_Key = this.dataGridViewConfigList.SelectedRows[0].Cells["key"].Value.ToString();
            }
            this.MoveSelectWorkMode(w_Key);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closes the form.
            this.Close();
        }

        private void buttonPreviewSeikyuu_Click(object sender, EventArgs e)
        {
            // false selects the billing-statement layout.
            this.PreviewSample(false);
        }

        private void buttonPreviewRyousyuu_Click(object sender, EventArgs e)
        {
            // true selects the receipt layout.
            this.PreviewSample(true);
        }

        /// <summary>
        /// 現在の入力内容で、見本の利用者のプレビューを表示する。
        /// 親なしで開くので、利用者の移動と印刷のボタンは出ない。
        /// </summary>
        private void PreviewSample(bool ryousyuu)
        {
            // Uses the unsaved form input, so the preview shows the settings as currently entered.
            ConfigData c = createConfigData();
            DateTime today = DateTime.Today;
            // Sample usage dates for the current month. For example, in April this gives
            // "4/1,8,15,22".
            string days = today.Month + "/1,8,15,22";
            Ladybird.Print.DS_Riyouryou ds = new Ladybird.Print.DS_Riyouryou();
            Ladybird.Print.DS_Riyouryou.DT_MainRow m = ds.DT_Main.NewDT_MainRow();
            m.KEY = "1";
            m.利用者名 = "見本　太郎";
            m.請求先氏名 = "見本　太郎";
            DateTime first = new DateTime(today.Year, today.Month, 1);
            // Billing period runs from the first of this month to the day before the first of next
            // month. For example, in February of a non-leap year it ends on the 28th.
            m.請求期間 = GarleLix.Utility.ConvertJpDateTime2(first) + " ～ " + GarleLix.Utility.ConvertJpDateTime2(first.AddMonths(1).AddDays(-1));
            m.発行年月日 = GarleLix.Utility.ConvertJpDateTime2(today);
            m.請求元事業所名1 = c.SEIKYUUMOTO1;
            m.請求元事業所名2 = c.SEIKYUUMOTO2;
            m.請求元事業所名3 = c.SEIKYUUMOTO3;
            m.請求元事業所名4 = c.SEIKYUUMOTO4;
            m.請求元事業所名5 = c.SEIKYUUMOTO5;
            // Fixed sample totals. 4000 matches the detail line below: 1000 × 4.
            m.合計金額 = 4000;
            m.医療費控除額 = 1000;
            m.居宅介護支援事業所名 = "見本居宅介護支援事業所";
            string rino;
            if (!ryousyuu)
            {
                m.請求年月 = GarleLix.Utility.ConvertJpDateTime3(today) + c.SEIKYUU_SEIKYUU_NENGETSU_COMMENT;
                // Postal mark and code are switched separately. For example, POSTMARK "1" with ADR
                // "0" gives just "〒", and ADR "1" also prints the sample address.
                m.請求先郵便番号 = (c.SEIKYUU_POSTMARK == "1" ? "〒" : "") + (c.SEIKYUU_ADR == "1" ? "000-0000" : "");
                m.請求先住所 = c.SEIKYUU_ADR == "1" ? "見本県見本市見本町1-1" : "";
                // With usage-day printing on, the sample dates are shown. Otherwise the free-text
                // remark takes that field.
                m.利用日 = c.SEIKYUU_PRINT_RIYOUBI == "1" ? days : c.SEIKYUU_BIKOU;
                m.タイトル = c.SEIKYUU_TITLE;
                m.発行年月日タイトル = c.SEIKYUU_TITLE_ISSUE;
                // Issue-date printing "0" blanks the date set above. Other values keep it.
                if (c.SEIKYUU_PRINT_ISSUE_DATE == "0") m.発行年月日 = "";
                m.合計金額タイトル = c.SEIKYUU_TITLE_SOUGOUKEI;
                m.合計金額欄拡大印字可否 = c.SEIKYUU_EXPAND_SOUGOUKEI;
                m.医療費控除額印字可否 = c.SEIKYUU_PRINT_IRYOUKOUJO;
                m.居宅支援事業所名印字可否 = c.SEIKYUU_PRINT_KYOTAKUSIEN;
                // The billing layout always sets the receipt stamp frame to "0". Only the receipt
                // branch uses the stamp-space setting.
                m.領収捺印枠印字可否 = "0";
                m.明細欄網掛け印字可否 = c.SEIKYUU_PRINT_SHADE;
                m.頁 = c.SEIKYUU_PRINT_PAGE;
                m.枠外コメント = c.SEIKYUU_COMMENT;
                m.請求区分 = c.SEIKYUU_PRINT_SEIKYUUTYPE == "1" ? "(引)" : "";
                // The debit-date line is added only when the setting is "1". Otherwise that field
                // is not set.
                if (c.SEIKYUU_PRINT_DEBIT_DATE == "1") m.年月日記入欄 = "引落し年月日：" + GarleLix.Utility.ConvertJpDateTime2(today);
                rino = c.SEIKYUU_RINO;
            }
            else
            {
                m.請求年月 = GarleLix.Utility.ConvertJpDateTime3(today) + c.RYOUSYUU_SEIKYUU_NENGETSU_COMMENT;
                m.請求先郵便番号 = (c.RYOUSYUU_SEIKYUU_POSTMARK == "1" ? "〒" : "") + (c.RYOUSYUU_SEIKYUU_ADR == "1" ? "000-0000" : "");
                m.請求先住所 = c.RYOUSYUU_SEIKYUU_ADR == "1" ? "見本県見本市見本町1-1" : "";
                m.利用日 = c.RYOUSYUU_PRINT_RIYOUBI == "1" ? days : c.RYOUSYUU_BIKOU;
                m.タイトル = c.RYOUSYUU_TITLE;
                m.発行年月日タイトル = c.RYOUSYUU_TITLE_ISSUE;
                if (c.RYOUSYUU_PRINT_ISSUE_DATE == "0") m.発行年月日 = "";
                m.合計金額タイトル = c.RYOUSYUU_TITLE_SOUGOUKEI;
                m.合計金額欄拡大印字可否 = c.RYOUSYUU_EXPAND_SOUGOUKEI;
                m.医療費控除額印字可否 = c.RYOUSYUU_PRINT_IRYOUKOUJO;
                m.居宅支援事業所名印字可否 = c.RYOUSYUU_PRINT_KYOTAKUSIEN;
                m.領収捺印枠印字可否 = c.RYOUSYUU_PRINT_STAMP_SPACE;
                m.明細欄網掛け印字可否 = c.RYOUSYUU_PRINT_SHADE;
                m.頁 = c.RYOUSYUU_PRINT_PAGE;
                m.枠外コメント = c.RYOUSYUU_COMMENT;
                m.請求区分 = c.RYOUSYUU_PRINT_SEIKYUUTYPE == "1" ? "(引)" : "";
                // The receipt branch prints a paid date in the same field, under its own setting.
                if (c.RYOUSYUU_PRINT_PAID_DATE == "1") m.年月日記入欄 = "領収年月日：" + GarleLix.Utility.ConvertJpDateTime2(today);
                rino = c.RYOUSYUU_SEIKYUU_RINO;
            }
            // Setting "1" prints the number with its label, "2" prints the number alone, and
            // anything else prints nothing.
            m.利用者番号 = rino == "1" ? "利用者番号:0001" : (rino == "2" ? "0001" : "");
            ds.DT_Main.Rows.Add(m);

            // 明細: サービス、項目 (単価×数量)、単独集計なら小計
            string[] lines = { "見本サービス " + today.Month + "/1～" + today.Month + "/22", "\u3000利用者負担額", " [小計]" };
            // The subtotal line is last in the array. When SINGLE_SUMUP is not "1" the loop stops
            // one line early, so only the service and charge lines appear.
            for (int i = 0; i < lines.Length - (c.SINGLE_SUMUP == "1" ? 0 : 1); i++)
            {
                Ladybird.Print.DS_Riyouryou.DT_DetailRow d = ds.DT_Detail.NewDT_DetailRow();
                d.KEY = "1";
                // Row numbers start at 1, while i starts at 0.
                d.行番号 = i + 1;
                d.サービス内容 = lines[i];
                // Only the second line, the charge, carries unit price, quantity and unit. The
                // service header line has none of these.
                if (i == 1)
                {
                    d.単価 = 1000;
                    d.数量 = 4;
                    d.単位 = "回";
                    d.金額2 = "";
                }
                // The charge line and the subtotal both show 4000. The header line gets no amount.
                if (i > 0) d.金額 = 4000;
                ds.DT_Detail.AddDT_DetailRow(d);
            }

            Ladybird.Print.Form frm = new Ladybird.Print.Form(null);
            // The print form reads the config, dataset and layout flag from these fields, so all
            // three are set before Preview.
            frm.config_ = c;
            frm.ds_ = ds;
            frm.ryousyuPrint_ = ryousyuu;
            frm.Preview();
        }

        /// <summary>
        /// Saves only when InputCheck passes, then reopens selection mode on the key just written.
        /// </summary>
        private void SaveData()
        {
            if (this.InputCheck())
            {
                ConfigData w_ConfigData = createConfigData();

                // The key inside w_ConfigData decides whether SetConfig writes a new record or an
                // existing one, as set in createConfigData.
                DataAccess.SetConfig(w_ConfigData);

                this.MoveSelectWorkMode(w_ConfigData.KEY);
            }
        }

        /// <summary>
        /// Returns false on a validation exception or when the user declines to save with a
        /// required field blank. Otherwise it returns true.
        /// </summary>
        private bool InputCheck()
        {
            try
            {
                // Each control raises its own check. The first InputControlException stops the
                // loop and reports only that control.
                foreach (IInput w_Input in this.workingControlList_)
                {
                    w_Input.InvokeCheckEvent();
                }
            }
            catch (InputControlException w_IncEx)
            {
                MessageBox.Show(w_IncEx.Message,
                                        "入力内容を確認してください",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                // Brings the failing control's tab forward and focuses it, so the user lands on
                // the field named in the message.
                this.MoveFocus(w_IncEx);
                return false;
            }

            // Result codes shared by the AllowBlank helpers: 0 means filled or blank allowed, 1
            // means the user chose to save anyway, 2 means the user cancelled.
            int w_result = 0;
            // {0} is replaced with the field's title or caption. The second line asks whether to
            // register as is.
            string w_message = "必須入力項目{0}が未入力です。";
            w_message += Environment.NewLine;
            w_message += "このまま登録しますか？";

            // Casts every entry to Control, so each item in workingControlList_ must be both a
            // Control and an IInput.
            foreach (Control w_ctl in this.workingControlList_)
            {
                ((IInput)w_ctl).InvokeCheckEvent();

                // Matches the exact runtime type name. A control of any other type, including a
                // subclass with another name, falls to default and keeps 0.
                switch (w_ctl.GetType().Name)
                {
                    case "CustomComboBox":
                        w_result = this.AllowBlankCustomComboBox(w_ctl, w_message);
                        break;

                    case "ConfigComboBox":
                        w_result = this.AllowBlankConfigComboBox(w_ctl, w_message);
                        break;

                    case "CustomTextBox":
                        w_result = this.AllowBlankCustomTextBox(w_ctl, w_message);
                        break;

                    case "ConfigTextBox":
                        w_result = this.AllowBlankConfigTextBox(w_ctl, w_message);
                        break;

                    default:
                        break;
                }

                // Cancel stops the walk, shows the control's tab and focuses the control, and the
                // method returns false.
                if (w_result == 2)
                {
                    if ((w_ctl != null) && (w_ctl.Parent != null))
                    {
                        // A control directly on a TabPage selects that page. Otherwise its
                        // ancestors are searched for the nearest TabPage.
                        if (w_ctl.Parent.GetType().Name == "TabPage")
                        {
                            tabControl1.SelectedTab = (TabPage)w_ctl.Parent;
                        }
                        else if (w_ctl.Parent.Parent != null)
                        {
                            Control parent_p = w_ctl.Parent.Parent;
                            for (; parent_p != null; parent_p = parent_p.Parent)
                            {
                                if (parent_p.GetType().Name == "TabPage")
                                {
                                    tabControl1.SelectedTab = (TabPage)parent_p;
                                    break;
                                }
                            }
                        }
                    }
                    w_ctl.Focus();
                    break;
                }
                else if (w_result == 1)
                {
                    // Choosing to save anyway stops the walk, so later blank required fields are
                    // not asked about.
                    break;
                }
            }

            // Only a cancel blocks saving. Results 0 and 1 both let SaveData continue.
            if (w_result == 2) return false;

            return true;
        }

        /// <summary>
        /// A blank value is either trimmed whitespace or empty text. The prompt defaults to No, so
        /// pressing Enter gives 2.
        /// </summary>
        private int AllowBlankCustomComboBox(Control ctl, string msg)
        {
            int result = 0;

            CustomComboBox combo = (CustomComboBox)ctl;
            if (combo.AllowBlank == false && combo.Value.Trim().Length == 0)
            {
                // CustomComboBox supplies the field name through Title. The Config controls use
                // Caption.
                string w_message = string.Format(msg, combo.Title);
                DialogResult w_Ret = MessageBox.Show(w_message,
                                        "",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question,
                                         MessageBoxDefaultButton.Button2);
                if (w_Ret == DialogResult.No)
                {
                    result = 2;
                }
                else
                {
                    result = 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Same rule as the CustomComboBox check, with the field name taken from Caption.
        /// </summary>
        private int AllowBlankConfigComboBox(Control ctl, string msg)
        {
            int result = 0;

            ConfigComboBox combo = (ConfigComboBox)ctl;
            if (combo.AllowBlank == false && combo.Value.Trim().Length == 0)
            {
                string w_message = string.Format(msg, combo.Caption);
                DialogResult w_Ret = MessageBox.Show(w_message,
                                        "",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question,
                                         MessageBoxDefaultButton.Button2);
                if (w_Ret == DialogResult.No)
                {
                    result = 2;
                }
                else
                {
                    result = 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Same rule for CustomTextBox, with the field name taken from Title.
        /// </summary>
        private int AllowBlankCustomTextBox(Control ctl, string msg)
        {
            int result = 0;

            CustomTextBox text = (CustomTextBox)ctl;
            if (text.AllowBlank == false && text.Value.Trim().Length == 0)
            {
                string w_message = string.Format(msg, text.Title);
                DialogResult w_Ret = MessageBox.Show(w_message,
                                        "",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question,
                                         MessageBoxDefaultButton.Button2);
                if (w_Ret == DialogResult.No)
                {
                    result = 2;
                }
                else
                {
                    result = 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Same rule for ConfigTextBox, except the control named ConfigName.
        /// </summary>
        private int AllowBlankConfigTextBox(Control ctl, string msg)
        {
            int result = 0;

            ConfigTextBox text = (ConfigTextBox)ctl;

            // 設定名だけはメッセージ固定、入力は強制
            if (text.Name == "ConfigName")
            {
                // A blank config name shows an OK-only notice and always returns 2, so saving
                // cannot go ahead without a name.
                if (text.AllowBlank == false && text.Value.Trim().Length == 0)
                {
                    string w_Message = string.Format("必須入力項目{0}が未入力です。", text.Caption);

                    MessageBox.Show(w_Message,
                                      "",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk,
                                      MessageBoxDefaultButton.Button1);
                    result = 2;
                }
            }
            else
            {
                // Any other required ConfigTextBox gets the Yes/No prompt: No gives 2, Yes gives
                // 1.
                if (text.AllowBlank == false && text.Value.Trim().Length == 0)
                {
                    string w_message = string.Format(msg, text.Caption);
                    DialogResult w_Ret = MessageBox.Show(w_message,
                                            "",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question,
                                             MessageBoxDefaultButton.Button2);
                    if (w_Ret == DialogResult.No)
                    {
                        result = 2;
                    }
                    else
                    {
                        result = 1;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Does nothing unless the exception names a control. Without a parent it only focuses, and
        /// leaves the tab unchanged.
        /// </summary>
        private void MoveFocus(InputControlException ex)
        {
            if (ex.Control != null)
            {
                if (ex.Parent != null)
                {
                    // As in InputCheck, a direct TabPage parent is selected. Otherwise the search
                    // starts at the parent's parent and climbs until it finds a TabPage.
                    if (ex.Parent.GetType().Name == "TabPage")
                    {
                        this.tabControl1.SelectedTab = (TabPage)ex.Parent;
                    }
                    else if (ex.Parent.Parent != null)
                    {
                        Control parent_p = ex.Parent.Parent;
                        for (; parent_p != null; parent_p = parent_p.Parent)
                        {
                            if (parent_p.GetType().Name == "TabPage")
                            {
                                this.tabControl1.SelectedTab = (TabPage)parent_p;
                                break;
                            }
                        }
                    }
                }
                // Focus and Select are both called once the right tab is visible.
                ex.Control.Focus();
                ex.Control.Select();
            }
        }
    }
}
