/*
 * Shows a Crystal Reports preview of one client's billing document and steps through a list of
 * selected clients, reloading the preview for each one. A caller fills the public fields
 * (settings, dataset, client list, copy flag, receipt flag) and then calls Preview or Print. Both
 * build a fresh ReportDocument in getReportDoc, which loads the report file, binds ds_, shifts the
 * address and heading fields by configured millimetre offsets, and applies per-field fonts from
 * config_. Picking a client in the combo box or with the previous/next buttons asks the parent
 * form for that client's dataset, stores it in ds_ and calls Preview again. The combo box's
 * Enabled flag doubles as a guard, so that setting SelectedIndex from code does not start a second
 * reload.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing;
using System.Drawing.Printing;

using Ladybird.Main;
using Ladybird.Config;
using GarleLix;

namespace Ladybird.Print
{
    /// <summary>
    /// 連続印刷画面のメインフォーム
    /// </summary>
    public partial class Form : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Supplies the position offsets, the date-label switches, the guide texts and the font
        /// list that getReportDoc applies to every report it builds.
        /// </summary>
        public ConfigData config_;
        /// <summary>
        /// Bound as the report's data source and replaced on every client change; Preview reads the
        /// first DT_Main row for the window title.
        /// </summary>
        public DS_Riyouryou ds_;
        public SelectedRiyousyaList selectedRiyousyaList_;
        /// <summary>
        /// Null when the form is opened without a parent window; navigation and printing both call
        /// back into this form.
        /// </summary>
        private Main.Form parent_;
        /// <summary>
        /// False selects the invoice settings (SEIKYUU_*, FONT_DIV_TYPE_SEIKYU) in getReportDoc,
        /// and true selects the receipt settings (RYOUSYUU_*, FONT_DIV_TYPE_RYOUSYU).
        /// </summary>
        public bool ryousyuPrint_;
        /// <summary>
        /// Passed through to GetPreviewData and Print; a value of 2 also appends the copy marker to
        /// the window title.
        /// </summary>
        public int hikae_;

        public Form(Main.Form parent)
        {
            InitializeComponent();
            parent_ = parent;

            this.Icon = Properties.Resources.ladybird;

            // The field has no initializer, so this always creates an empty list here; callers may
            // replace it through the public field before calling Preview.
            if (selectedRiyousyaList_ == null)
            {
                selectedRiyousyaList_ = new SelectedRiyousyaList();
            }

            ToolStripMenuItem file = new ToolStripMenuItem("ファイル(&F)");
            ToolStripMenuItem tItemClose = new ToolStripMenuItem("閉じる(&X)", null, delegate
            {
                this.Close();
            });
            file.DropDownItems.Add(tItemClose);
            this.menuStrip1.Items.Add(file);

            if (buttonNext.Image != null)
            {
                ((Bitmap)buttonNext.Image).MakeTransparent();
            }
            if (buttonBefore.Image != null)
            {
                ((Bitmap)buttonBefore.Image).MakeTransparent();
            }

            // Without a parent there is nothing to fetch data from or print through, so only the
            // viewer, the Close button and the File menu stay usable.
            if (parent_ == null)
            {
                // 直接呼び出した場合は非表示
                this.comboBoxRiyousya.Visible = false;
                this.buttonNext.Visible = false;
                this.buttonBefore.Visible = false;
                this.buttonPrint.Visible = false;
                this.buttonAllPrint.Visible = false;
                this.labelCnt.Visible = false;
            }
            crystalReportViewer1.ReportSource = null;
            ryousyuPrint_ = false;
        }

        /// <summary>
        /// 印刷する
        /// </summary>
        public void Print()
        {
            ReportDocument cr = getReportDoc();

            // One copy, collated, starting at page 1; the document is disposed right away because
            // it is never shown in the viewer.
            cr.PrintToPrinter(1, true, 1, 0);
            cr.Dispose();
        }

        /// <summary>
        /// プレビューする
        /// </summary>
        public void Preview()
        {

            // 前に表示していたレポートは閉じる
            ReportDocument before = crystalReportViewer1.ReportSource as ReportDocument;
            // The new document is attached before the old one is disposed, so the viewer never
            // holds a disposed report.
            crystalReportViewer1.ReportSource = getReportDoc();
            if (before != null)
            {
                before.Dispose();
            }
            // The zoom level comes from the PreviewZoom setting, which defaults to 85.
            crystalReportViewer1.Zoom(Properties.Settings.Default.PreviewZoom);

            if (selectedRiyousyaList_ != null)
            {
                // The list is rebuilt on every Preview, with each entry shown as the client
                // number, two spaces, then the name.
                comboBoxRiyousya.Items.Clear();
                foreach (SelectedRiyousyaItem item in selectedRiyousyaList_)
                {
                    comboBoxRiyousya.Items.Add(item.Rino + "  " + item.Name);
                }
                if (selectedRiyousyaList_.selectIndex >= 0
                    && selectedRiyousyaList_.selectIndex < comboBoxRiyousya.Items.Count)
                {
                    // 本当はSelectedIndexChangedしたくないが、初期化でちゃんと表示したいので呼ぶ
                    comboBoxRiyousya.Enabled = false;
                    comboBoxRiyousya.SelectedIndex = selectedRiyousyaList_.selectIndex;
                    // Both numbers are padded to three characters; for example, index 2 of 15
                    // items gives "  3/ 15".
                    labelCnt.Text = (comboBoxRiyousya.SelectedIndex + 1).ToString().PadLeft(3)
                        + "/" + comboBoxRiyousya.Items.Count.ToString().PadLeft(3);
                    comboBoxRiyousya.Enabled = true;
                }
                buttonBefore.Enabled = true;
                buttonNext.Enabled = true;
                // With a single client, previous and next would only reload the same entry, so
                // both buttons are disabled.
                if (selectedRiyousyaList_.Count == 1)
                {
                    buttonBefore.Enabled = false;
                    buttonNext.Enabled = false;
                }
            }
            if (ds_ != null)
            {
                // Reads row 0 of DT_Main, so ds_ must hold at least one row or the indexer throws.
                this.Text = ((DS_Riyouryou.DT_MainRow)ds_.DT_Main.Rows[0]).請求年月 + "  "
                    + ((DS_Riyouryou.DT_MainRow)ds_.DT_Main.Rows[0]).利用者名 + (hikae_ == 2 ? "－（控）" : "");
            }

            // ShowWithoutActivation returns true, so Show does not take focus; Activate is called
            // afterwards to bring the window forward.
            this.Show();

            this.Activate();
        }

        /// <summary>
        /// レポートドキュメントを返す
        /// </summary>
        /// <returns></returns>
        private ReportDocument getReportDoc()
        {
            ReportDocument cr = new ReportDocument();
            // The default Path_ReportFile is a relative path, so the call just before Load matters
            // for where the file is found.
            Utility.SetCurrentDirectory();

            cr.Load(Ladybird.Properties.Settings.Default.Path_ReportFile);

            cr.SetDataSource(ds_);

            // The millimetre value is cast to int before scaling, so any fraction is dropped; the
            // integer arithmetic gives 567 twips per 10 mm. For example, 5 mm becomes 5 * 567 / 10
            // = 283 twips.
            int x = (int)config_.SEIKYUUSAKI_X * 567 / 10;  // [mm]→[twip]に変換して指定
            int y = (int)config_.SEIKYUUSAKI_Y * 567 / 10;  // [mm]→[twip]に変換して指定
            // The offsets are added to each field's designed position, so the postal code,
            // address, name and client number move together as one block.
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field請求先郵便番号"].Left += x;
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field請求先住所"].Left += x;
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field請求先氏名"].Left += x;
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field利用者番号"].Left += x;

            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field請求先郵便番号"].Top += y;
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field請求先住所"].Top += y;
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field請求先氏名"].Top += y;
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field利用者番号"].Top += y;

            double seikyunengetsuX = 10.5;  // [mm]
            double seikyunengetsuY = 45.8;  // [mm]
            // TryParse writes 0 to the out value on failure, so the defaults have to be assigned
            // again here; the initializers above are always overwritten.
            if (!double.TryParse(config_.SEIKYUUNENGETSU_X, out seikyunengetsuX))
            {
                seikyunengetsuX = 10.5;
            }
            if (!double.TryParse(config_.SEIKYUUNENGETSU_Y, out seikyunengetsuY))
            {
                seikyunengetsuY = 45.8;
            }

            // [mm]→[twip]に変換して指定
            double tX1 = (seikyunengetsuX / 25.4) * 1440;
            // With the default 10.5 mm and 45.8 mm, this gives tX1 = 595.27 twips and tY1 = 2596.5
            // twips, truncated to 595 and 2596 below.
            double tY1 = (seikyunengetsuY / 25.4) * 1440;
            // The guide text is placed 7.1 mm below the billing month; with the default, (45.8 +
            // 7.1) / 25.4 * 1440 = 2999.06, which becomes 2999 twips.
            double tY2 = ((seikyunengetsuY + 7.1) / 25.4) * 1440;

            // 指定
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field請求年月"].Left = (int)tX1;
            // Unlike the address block, these two positions are absolute and replace whatever the
            // report layout defines.
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Text案内文"].Left = (int)tX1;
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Field請求年月"].Top = (int)tY1;
            cr.ReportDefinition.Sections["PageHeader"].ReportObjects["Text案内文"].Top = (int)tY2;


            // These lookups search the whole report, not just the page header. Each name must
            // exist with the cast type, or the as-cast yields null and the later member access
            // throws.
            TextObject textObj       = cr.ReportDefinition.ReportObjects["Text利用日"]     as TextObject;
            FieldObject fieldObj     = cr.ReportDefinition.ReportObjects["Field利用日"]    as FieldObject;
            TextObject annaibunObj   = cr.ReportDefinition.ReportObjects["Text案内文"]     as TextObject;

            // Only the setting value "1" keeps the usage-date label. Any other value blanks the
            // label, moves the date field up to the label's top and gives it a height of 950
            // twips.
            if (ryousyuPrint_ == false)
            {
                if (config_.SEIKYUU_PRINT_RIYOUBI != "1")
                {
                    textObj.Text = "";
                    fieldObj.Top = textObj.Top;
                    fieldObj.Height = 950;
                }
                annaibunObj.Text = config_.SEIKYUU_SEIKYUU_COMMENT;
            }
            else
            {
                if (config_.RYOUSYUU_PRINT_RIYOUBI != "1")
                {
                    textObj.Text = "";
                    fieldObj.Top = textObj.Top;
                    fieldObj.Height = 950;
                }
                annaibunObj.Text = config_.RYOUSYUU_SEIKYUU_COMMENT;
            }

            //大フォント行の開始位置
            int LargeFontTop = 40;
            // Fields inside a subreport are reached by opening the subreport's own ReportDocument
            // and passing that to SetFont, as target 05 does.
            SubreportObject rpt;
            ReportDocument sub;
            SubreportObject rpt2;
            ReportDocument sub2;

            // フォント指定
            foreach (FontSizeItem item in config_.FONT_SIZE_LIST)
            {
                // Items whose DIV_ does not match the current mode, and any TARGET_NO_ outside
                // "01" to "08", are skipped. If several items name the same target, the last one
                // in the list is applied.
                if (ryousyuPrint_ == false)
                {
                    if (item.DIV_ == FontSizeList.FONT_DIV_TYPE_SEIKYU)
                    {
                        //請求先行の場合
                        if (item.TARGET_NO_ == "01")
                        {
                            SetFont(cr, item, "Field請求先郵便番号");
                            SetFont(cr, item, "Field請求先住所");
                            SetFont(cr, item, "Field利用者番号");
                        }
                        else if (item.TARGET_NO_ == "02")
                        {
                            SetFont(cr, item, "Field請求先氏名");
                        }
                        else if (item.TARGET_NO_ == "03")
                        {
                            SetFontSeikyumoto(cr, item);
                        }
                        else if (item.TARGET_NO_ == "04")
                        {
                            SetFont(cr, item, "Field請求期間");
                        }
                        else if (item.TARGET_NO_ == "05")
                        {

                            // Target 05 changes only Field合計金額 inside the total-amount subreport.
                            rpt = cr.ReportDefinition.ReportObjects["Subreport合計金額欄"] as SubreportObject;
                            sub = rpt.OpenSubreport(rpt.SubreportName);
                            SetFont(sub, item, "Field合計金額");
                        }
                        else if (item.TARGET_NO_ == "06")
                        {
                            SetFontRiyoumeisai(cr, item, LargeFontTop);
                        }
                        else if (item.TARGET_NO_ == "07")
                        {
                            SetFontShienjigyosyo(cr, item, LargeFontTop);
                        }
                        else if (item.TARGET_NO_ == "08")
                        {
                            SetFont(cr, item, "Field利用日");
                        }
                    }
                }
                else
                {
                    if (item.DIV_ == FontSizeList.FONT_DIV_TYPE_RYOUSYU)
                    {
                        if (item.TARGET_NO_ == "01")
                        {
                            SetFont(cr, item, "Field請求先郵便番号");
                            SetFont(cr, item, "Field請求先住所");
                            SetFont(cr, item, "Field利用者番号");
                        }
                        else if (item.TARGET_NO_ == "02")
                        {
                            SetFont(cr, item, "Field請求先氏名");
                        }
                        else if (item.TARGET_NO_ == "03")
                        {
                            SetFontSeikyumoto(cr, item);
                        }
                        else if (item.TARGET_NO_ == "04")
                        {
                            SetFont(cr, item, "Field請求期間");
                        }
                        else if (item.TARGET_NO_ == "05")
                        {
                            rpt2 = cr.ReportDefinition.ReportObjects["Subreport合計金額欄"] as SubreportObject;
                            sub2 = rpt2.OpenSubreport(rpt2.SubreportName);
                            SetFont(sub2, item, "Field合計金額");
                        }
                        else if (item.TARGET_NO_ == "06")
                        {
                            SetFontRiyoumeisai(cr, item, LargeFontTop);
                        }
                        else if (item.TARGET_NO_ == "07")
                        {
                            SetFontShienjigyosyo(cr, item, LargeFontTop);
                        }
                        else if (item.TARGET_NO_ == "08")
                        {
                            SetFont(cr, item, "Field利用日");
                        }
                    }

                }

            }

            cr.SetDataSource(ds_);
            return cr;
        }

        /// <summary>
        /// 請求元フォント調整
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="item"></param>
        private void SetFontSeikyumoto(ReportDocument cr, FontSizeItem item)
        {
            // A FONT_SIZE_ that cannot be parsed leaves the size at 0, so no layout change is
            // made; SetFont then builds a 0-point Font, which the Font constructor rejects with an
            // ArgumentException.
            FieldObject obj;

            // 大フォントと判定する閾値
            float LargeFontSize = 14.0F;

            float fontSize = 0;
            float.TryParse(item.FONT_SIZE_, out fontSize);

            // 請求元事業所名1
            obj = SetFont(cr, item, "Field請求元事業所名1");
            // From 14 pt upward (inclusive), each of the five issuer lines gets a fixed top and a
            // height of 290 twips; the tops 1490, 1775, 2050, 2325 and 2615 step down by about 275
            // to 290 twips.
            if (fontSize >= LargeFontSize)
            {

                obj.Top = 1490;
                obj.Height = 290;
   
            }


            // 請求元事業所名2
            obj = SetFont(cr, item, "Field請求元事業所名2");
            if (fontSize >= LargeFontSize)
            {

                obj.Top = 1775;
                obj.Height = 290;
            }

            // 請求元事業所名3
            obj = SetFont(cr, item, "Field請求元事業所名3");
            if (fontSize >= LargeFontSize)
            {

                obj.Top = 2050;
                obj.Height = 290;    
            }

            // 請求元事業所名4
            obj = SetFont(cr, item, "Field請求元事業所名4");
            if (fontSize >= LargeFontSize)
            {

                obj.Top = 2325;
                obj.Height = 290;
 
            }

            // 請求元事業所名5
            obj = SetFont(cr, item, "Field請求元事業所名5");
            if (fontSize >= LargeFontSize)
            {

                obj.Top = 2615;
                obj.Height = 290;
            }

        }


        /// <summary>
        /// 利用明細フォント調整
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="item"></param>
        private void SetFontRiyoumeisai(ReportDocument cr, FontSizeItem item, int LargeFontTop)
        {
            FieldObject obj;

            // 大フォントと判定する閾値
            float LargeFontSize = 14.0F;

            float fontSizeFloat = 0;
            float.TryParse(item.FONT_SIZE_, out fontSizeFloat);

            // サービス内容
            obj = SetFont(cr, item, "Fieldサービス内容");
            // Unlike SetFontSeikyumoto, the test here is strictly greater than 14. A 14 pt size
            // changes the font but leaves the detail fields at their designed positions.
            if (fontSizeFloat > LargeFontSize)
            {
                // All five detail columns share the same top, LargeFontTop (40 twips), and a
                // height of 330, so they stay on one line.
                obj.Top = LargeFontTop;
                obj.Height = 330;
            }

            // 単価
            obj = SetFont(cr, item, "Field単価");
            if (fontSizeFloat > LargeFontSize)
            {
                obj.Top = LargeFontTop;
                obj.Height = 330;
            }

            // 数量
            obj = SetFont(cr, item, "Field数量");
            if (fontSizeFloat > LargeFontSize)
            {
                obj.Top = LargeFontTop;
                obj.Height = 330;
            }

            // 単位
            obj = SetFont(cr, item, "Field単位");
            if (fontSizeFloat > LargeFontSize)
            {
                obj.Top = LargeFontTop;
                obj.Height = 330;
            }

            // 金額
            obj = SetFont(cr, item, "Field金額");
            if (fontSizeFloat > LargeFontSize)
            {
                obj.Top = LargeFontTop;
                obj.Height = 330;
            }
        }


        /// <summary>
        /// 支援事業所フォント調整
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="item"></param>
        private void SetFontShienjigyosyo(ReportDocument cr, FontSizeItem item, int LargeFontTop)
        {
            FieldObject obj;

            // 大フォントと判定する閾値
            float LargeFontSize = 14.0F;

            // 居宅介護支援事業所名
            obj = SetFont(cr, item, "居宅介護支援事業所名");

            float fontSize = 0;
            float.TryParse(item.FONT_SIZE_, out fontSize);
            // Above 14 pt the field is moved to LargeFontTop and given a height of 370 twips; the
            // parse is repeated here because SetFont does not return the size.
            if (fontSize > LargeFontSize)
            {
                obj.Top = LargeFontTop;
                obj.Height = 370;
            }
        }


        /// <summary>
        /// フォント指定
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="item"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private FieldObject SetFont(ReportDocument cr, FontSizeItem item, string fieldName)
        {
            // The named object must be a FieldObject in this document, or fo is null and ApplyFont
            // throws.
            FieldObject fo = cr.ReportDefinition.ReportObjects[fieldName] as FieldObject;

            // StringをFloatに変換
            float fontSize = 0;
            float.TryParse(item.FONT_SIZE_, out fontSize);

            // フォントのインスタンスを生成
            Font font = new Font(item.FONT_FAMILY_NAME_, fontSize);

            // フォントの埋め込み
            fo.ApplyFont(font);
            font.Dispose();

            // Returned so the callers can adjust Top and Height after the font change.
            return fo;
        }


        /// <summary>
        /// Returning true keeps Show from taking focus, which is why Preview calls Activate itself.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// 操作可否
        /// </summary>
        /// <param name="enabled"></param>
        private void InputEnabled(bool enabled)
        {
            // The disabled combo box also serves as the flag checked at the start of
            // comboBoxRiyousya_SelectedIndexChanged. Disabling the whole form blocks input while
            // the parent fetches data and the report is rebuilt.
            comboBoxRiyousya.Enabled = enabled;
            buttonNext.Enabled = enabled;
            buttonBefore.Enabled = enabled;
            buttonClose.Enabled = enabled;
            this.Enabled = enabled;
        }

        /// <summary>
        /// 利用者指定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxRiyousya_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when the index was set from code (in Preview or the navigation buttons)
            // while the combo was disabled, so only a user's choice triggers a load.
            if (comboBoxRiyousya.Enabled == false) return;
            InputEnabled(false);

            int idx = comboBoxRiyousya.SelectedIndex;
            if (idx >= 0 && idx < comboBoxRiyousya.Items.Count)
            {
                // Stores the choice in the shared list, so the previous/next buttons and the Print
                // button start from this client.
                selectedRiyousyaList_.selectIndex = idx;
                labelCnt.Text = (comboBoxRiyousya.SelectedIndex + 1).ToString().PadLeft(3)
                    + "/" + comboBoxRiyousya.Items.Count.ToString().PadLeft(3);
                SelectedRiyousyaItem item = selectedRiyousyaList_[idx];
                // GetPreviewData supplies the dataset for this client's Csid and Seino with the current
                // hikae_ setting.
                ds_ = parent_.GetPreviewData(item.Csid, item.Seino, hikae_);
                Preview();
            }
            InputEnabled(true);
        }
        /// <summary>
        /// 一つ前の利用者を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBefore_Click(object sender, EventArgs e)
        {
            InputEnabled(false);
            // prev() returns the client to show and updates selectIndex, which is read back for
            // the combo box and counter.
            SelectedRiyousyaItem item = selectedRiyousyaList_.prev();
            if (selectedRiyousyaList_.selectIndex >= 0
                && selectedRiyousyaList_.selectIndex < comboBoxRiyousya.Items.Count)
            {
                // Setting the index raises SelectedIndexChanged, but the combo was disabled by
                // InputEnabled, so that handler returns and the data is loaded on the lines below
                // instead.
                comboBoxRiyousya.SelectedIndex = selectedRiyousyaList_.selectIndex;
                labelCnt.Text = (comboBoxRiyousya.SelectedIndex + 1).ToString().PadLeft(3)
                    + "/" + comboBoxRiyousya.Items.Count.ToString().PadLeft(3);
            }
            ds_ = parent_.GetPreviewData(item.Csid, item.Seino, hikae_);
            Preview();
            InputEnabled(true);
            // Focus is set only after re-enabling, because a disabled button cannot take focus.
            buttonBefore.Focus();
        }

        /// <summary>
        /// 一つ後の利用者を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            InputEnabled(false);
            // Mirrors buttonBefore_Click; next() returns the following client and moves
            // selectIndex.
            SelectedRiyousyaItem item = selectedRiyousyaList_.next();
            if (selectedRiyousyaList_.selectIndex >= 0
                && selectedRiyousyaList_.selectIndex < comboBoxRiyousya.Items.Count)
            {
                comboBoxRiyousya.SelectedIndex = selectedRiyousyaList_.selectIndex;
                labelCnt.Text = (comboBoxRiyousya.SelectedIndex + 1).ToString().PadLeft(3)
                    + "/" + comboBoxRiyousya.Items.Count.ToString().PadLeft(3);
            }
            ds_ = parent_.GetPreviewData(item.Csid, item.Seino, hikae_);
            Preview();
            InputEnabled(true);
            buttonNext.Focus();
        }

        /// <summary>
        /// 終了ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 印刷ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (parent_ != null)
            {
                // Uses the client currently selected in the shared list, which the combo box and
                // navigation buttons keep up to date.
                SelectedRiyousyaItem item
                    = selectedRiyousyaList_[selectedRiyousyaList_.selectIndex];
                if (item != null)
                {
                    // Sends the whole list together with the current client's Csid and Seino, so
                    // that the parent prints just this client.
                    parent_.Print(selectedRiyousyaList_, true, item.Csid, item.Seino,
                        hikae_, 1);
                    // Brings the preview back to the front after the parent has printed.
                    this.Activate();
                }
            }
        }

        /// <summary>
        /// 全印刷ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAllPrint_Click(object sender, EventArgs e)
        {
            if (parent_ != null)
            {
                // Empty strings are passed in place of a single client's Csid and Seino, while the
                // full selected list is still handed to the parent.
                parent_.Print(selectedRiyousyaList_, true, "", "",
                    hikae_, 1);
                this.Activate();
            }
        }
    }
}
