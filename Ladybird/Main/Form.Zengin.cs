/*
 * Turns the users selected in the print list into a Zengin-format transfer file image and prints
 * it as a report. The make handler builds a ZenginFormat from the working config and one database
 * lookup per selected row. It keeps the result in zenginFormat_ only if the length and
 * bank-information checks pass. The print handler reads that stored image, so it depends on a
 * successful make having run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using GarleLix;
using Ladybird.Config;

namespace Ladybird.Main
{
    public partial class Form
    {
        /// <summary>
        /// 作成した全銀協ファイルイメージ
        /// </summary>
        private ZenginFormat zenginFormat_;

        /// <summary>
        /// 全銀協ファイルイメージ作成ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonZenginMake_Click(object sender, EventArgs e)
        {
            // Record line endings, EOF and the re-transfer date all come from this config
            // snapshot; the processing date comes from the date controls.
            ConfigData cfg = this.workingConfigData_;
            ZenginFormat zengin = new ZenginFormat();

            // 改行コード、EOFコード
            zengin.FormatCr = (cfg.FORMAT_RECORD_CR == "1");
            zengin.FormatEof = (cfg.FORMAT_FILE_EOF == "1");

            // 再振替日はゆうちょ銀行の再処理ありの場合のみ
            string saiTuki = "";
            string saiHi = "";
            // With any setting other than "1", both re-transfer parts stay empty strings and are
            // passed to addHeader that way.
            if (cfg.KINYU_YUTYO_SAISYORI == "1")
            {
                saiTuki = this.jpGGYYMMDDControlSaiSyoribi.GetDateTime.Month.ToString();
                saiHi = this.jpGGYYMMDDControlSaiSyoribi.GetDateTime.Day.ToString();
            }

            // ヘッダ
            zengin.addHeader(cfg.ITAKU_CODE, cfg.ITAKU_YOMI,
                                this.jpGGYYMMDDControlSyoribi.GetDateTime.Month.ToString(), this.jpGGYYMMDDControlSyoribi.GetDateTime.Day.ToString(),
                                cfg.KINYU_BANK_CODE, cfg.KINYU_BANK_YOMI,
                                cfg.KINYU_BRANCH_CODE, cfg.KINYU_BRANCH_YOMI,
                                cfg.KINYU_YOKIN_SYUMOKU, cfg.KINYU_KOZA_NO,
                                saiTuki, saiHi);

            // The header is added before this try, so only failures while reading rows reach the
            // database-error message below.
            try
            {
                // データ（選択された利用者ごとに１レコード）
                foreach (DataGridViewRow r in this.dataGridViewPrintList.Rows)
                {
                    // Only highlighted rows are exported; unselected rows are skipped.
                    if (!r.Selected)
                    {
                        continue;
                    }

                    // An empty "risei" table makes Rows[0] throw, which lands in the catch and
                    // cancels the whole build.
                    DataSet ds = DataAccess.SearchZenginData(this.jpGGYYMMControl1.GetValue("yyyyMM"), r.Cells["csid"].Value.ToString(), this.workingEnvList_, true);
                    DataRow row = ds.Tables["risei"].Rows[0];

                    // 顧客番号の下１０桁（0:利用者番号、1:口座番号）
                    string kokyakuNo = r.Cells["syspatid"].Value.ToString();
                    // When the setting is "1", the account number replaces the user number as the
                    // customer number.
                    if (cfg.FORMAT_KOKYAKU_NO_SEL == "1")
                    {
                        kokyakuNo = row["kouzano"].ToString();
                    }
                    // Padding then taking the last 10 characters gives exactly 10 digits: "123"
                    // becomes "0000000123", and "123456789012" becomes "3456789012".
                    kokyakuNo = kokyakuNo.PadLeft(10, '0');

                    ZenginFormatData item = new ZenginFormatData();
                    item.HikiotoshiBankCode = row["kinyuucode"].ToString();
                    item.HikiotoshiBankYomi = row["kinyuuyomi"].ToString();
                    item.HikiotoshiBranchCode = row["sitencode"].ToString();
                    item.HikiotoshiBranchYomi = row["sitenyomi"].ToString();
                    item.YokinSyumoku = row["syubetu"].ToString();
                    item.KouzaNo = row["kouzano"].ToString();
                    item.YokinsyaMei = row["zengin_pat_yomi"].ToString();
                    item.HikiotoshiKingaku = row["sougoukei"].ToString();
                    // The combo's selected index is sent as text, so index 0 gives "0" and no
                    // selection gives "-1".
                    item.ShinkiCode = this.comboBoxShinkiKubun.SelectedIndex.ToString();
                    item.KokyakuBango = cfg.ITAKU_KOKYAKU_NO + kokyakuNo.Substring(kokyakuNo.Length - 10);
                    // 該当者一覧のチェック結果（0:エラーなし）
                    item.Error = r.Cells["minyuryoku"].Value.ToString();
                    // CheckLength runs on every item before it is added, and the length errors are
                    // read back through DataList.KetaError below.
                    item.CheckLength();

                    zengin.add(item);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("データ検索中にエラーが発生しました" + Environment.NewLine
                    + Environment.NewLine + "[エラー詳細]" + Environment.NewLine + err.Message
                    , "データベースエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here leaves zenginFormat_ unchanged, so any earlier image is kept.
                return;
            }

            // 桁エラー、金融情報のエラー
            if (zengin.Header.KetaError != 0 || zengin.DataList.KetaError != 0)
            {
                // A length shortfall in either the header or any data item blocks the image.
                MessageBox.Show("全銀協フォーマットの桁数が不足している項目があります。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (zengin.Error)
            {
                // ErrorCount is the number of selected users whose bank information is not set.
                MessageBox.Show(String.Format("金融機関情報が未設定の利用者が {0} 件選択されています。", zengin.DataList.ErrorCount), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Stored only after every check passes; the status update then switches the screen to
            // the file state.
            this.zenginFormat_ = zengin;
            this.ZenginDispStatus(enumZenginStatus_.ZENGIN_STATUS_FILE, "");
        }

        /// <summary>
        /// 全銀協ファイル一覧印刷ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonZenginPrint_Click(object sender, EventArgs e)
        {
            // The dialog defaults to No, so pressing Enter cancels printing.
            if (MessageBox.Show("印刷を開始します。よろしいですか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // ヘッダ・トレーラ
            DataSet ds = new DataSet("ZenginFormatList");
            // Columns added by name alone are string columns, and Rows.Add fills them in the order
            // listed.
            DataTable dtHeader = ds.Tables.Add("Header");
            foreach (string col in new string[] { "委託者コード", "委託者名", "引落日", "金融機関番号", "支店番号", "預金種目", "口座番号", "再振替日", "合計件数", "合計金額" })
            {
                dtHeader.Columns.Add(col);
            }
            // The single header row also carries the trailer's total count and total amount.
            ZenginFormatHeader h = this.zenginFormat_.Header;
            dtHeader.Rows.Add(h.ItakuCode, h.ItakuYomi, h.HikiotoshiDay, h.KinyuBankCode, h.KinyuBranchCode,
                ConfigData.YokinSyubetuToStrPrint(h.KinyuYokinSyumoku), h.KinyuKozaNo, h.HikiotoshiDay2nd,
                this.zenginFormat_.Trailer.GoukeiKensuu, this.zenginFormat_.Trailer.GoukeiKingaku);

            // データ
            DataTable dtData = ds.Tables.Add("Data");
            foreach (string col in new string[] { "銀行コード", "銀行名", "支店コード", "支店名", "預金種目", "口座番号", "預金者名", "引落金額", "新規コード", "顧客番号" })
            {
                dtData.Columns.Add(col);
            }
            // Each stored data item becomes one row, and the deposit type is converted to its
            // print text as in the header.
            foreach (ZenginFormatData item in this.zenginFormat_.DataList)
            {
                dtData.Rows.Add(item.HikiotoshiBankCode, item.HikiotoshiBankYomi, item.HikiotoshiBranchCode, item.HikiotoshiBranchYomi,
                    ConfigData.YokinSyubetuToStrPrint(item.YokinSyumoku), item.KouzaNo, item.YokinsyaMei,
                    item.HikiotoshiKingaku, item.ShinkiCode, item.KokyakuBango);
            }

            try
            {
                ReportDocument cr = new ReportDocument();
                // This runs before Load, which takes its report path from the application
                // settings.
                Utility.SetCurrentDirectory();
                cr.Load(Ladybird.Properties.Settings.Default.Path_ZenginReportFile);
                cr.SetDataSource(ds);
                // This prints one collated copy to the printer.
                cr.PrintToPrinter(1, true, 1, 0);
                cr.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show("印刷中にエラーが発生しました" + Environment.NewLine +
                    Environment.NewLine + "[エラー詳細]" +
                    Environment.NewLine + exc.Message, "印刷エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // The success message appears only when loading and printing threw nothing.
            MessageBox.Show("印刷が完了しました", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
