/*
 * Backs the settings window: the constructor builds the designer controls, sets the window icon,
 * runs the form's own initialize step, and then may preselect one configuration row by key and
 * switch the window to a read-only mode. The fields hold two kinds of state: the controls laid out
 * by the designer, and the editing state, meaning the environment, title and service type lists,
 * the configuration being edited and the input controls shown in the detail area. The order in the
 * constructor matters, because the key lookup reads rows that must already exist in
 * dataGridViewConfigList when it runs.
 */
namespace Ladybird.Config
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	/// <summary>
	/// 設定画面クラス
	/// </summary>
	public partial class ConfigForm : System.Windows.Forms.Form
	{

		private List<ConfigData.Env>				nextEnvList_;			///< 環境情報の内、請求書(環境１)と領収書(環境２)
		private List<ConfigData.STitle>				nextSTitleList_;		///< 帳票タイトルのリスト
        /// <summary>
        /// Holds the service type entries for editing; unlike the neighbouring fields it uses its
        /// own class type instead of a List.
        /// </summary>
        private nextServiceTypeClass                nextServiceTypeList_;
        private ConfigData							workingConfigData_;		///< 編集中の設定ファイル
        private List<IInput> 						workingControlList_;     ///< 詳細画面に表示されるコントロールのリスト

        /// <summary>
        /// Standard Windows Forms designer container for non-visual components; it is not used
        /// directly in the constructor.
        /// </summary>
        private IContainer components;
        private ImageList imageList1;
        private TabControl tabControl1;
        private TabPage tabPageCommon;
        private TabPage tabPageSeikyuu;
        private TabPage tabPageRyousyuu;
        private CustomButton buttonCreate;
        private CustomButton buttonEdit;
        private CustomButton buttonDelete;
        private CustomButton buttonCopy;
        /// <summary>
        /// The configuration list; the constructor matches a row against its "key" column and may
        /// scroll to it.
        /// </summary>
        private CustomDataGridView dataGridViewConfigList;
        private Label labelAssistMsg;
        private GroupBox groupBoxConfig;
        private GroupBox groupBoxTargetSystem;
        private GroupBox groupBoxSeikyuumoto;
        private GroupBox groupBoxSeikyuusaki;
        private ConfigTextBox ConfigName;
        private CustomButton buttonSave;
        private CustomButton buttonBack;
        private CustomButton buttonPreviewSeikyuu;
        private CustomButton buttonPreviewRyousyuu;
        private CustomButton buttonUp;
        private CustomButton buttonDown;
        private CustomDataGridView dataGridViewEnvList;
        private CustomCheckBox SingleSumup;
        private CustomCheckBox SeikyuumotoUseFN;
        private CustomTextBox Seikyuumoto5;
        private CustomTextBox Seikyuumoto4;
        private CustomTextBox Seikyuumoto3;
        private CustomTextBox Seikyuumoto2;
        private CustomTextBox Seikyuumoto1;
        private ConfigSeikyuusaki Seikyuusaki;
        private ConfigSeikyuusakiLocale SeikyuusakiLocale;
        private ConfigTextBox Seikyuu_Title;
        private ConfigTextBox Seikyuu_TitleCopy;
        private ConfigTextBox Seikyuu_TitleSougoukei;
        private ConfigTextBox Seikyuu_TitleIssue;
        private ConfigTextBox Seikyuu_Comment;
        private ConfigPrint Seikyuu_PrintPage;
        private ConfigPrint Seikyuu_PrintKyotakusien;
        private ConfigPrint Seikyuu_PrintShade;
        private ConfigPrint Seikyuu_PrintIssueDate;
        private ConfigPrint Seikyuu_PrintSeikyuuType;
        private ConfigPrint Seikyuu_PrintIryoukoujo;
        private ConfigPrint Seikyuu_PrintDebitDate;
        private CustomCheckBox Seikyuu_ExpandSougoukei;
        private SeikyuuImgUserControl seikyuuImgUserControl1;
        private ConfigTextBox Ryousyuu_TitleCopy;
        private ConfigTextBox Ryousyuu_Title;
        private ConfigTextBox Ryousyuu_TitleIssue;
        private ConfigTextBox Ryousyuu_TitleSougoukei;
        private ConfigTextBox Ryousyuu_Comment;
        private ConfigPrint Ryousyuu_PrintPaidDate;
        private ConfigPrint Ryousyuu_PrintStampSpace;
        private ConfigPrint Ryousyuu_PrintIssueDate;
        private ConfigPrint Ryousyuu_PrintSeikyuuType;
        private ConfigPrint Ryousyuu_PrintIryoukoujo;
        private ConfigPrint Ryousyuu_PrintKyotakusien;
        private ConfigPrint Ryousyuu_PrintShade;
        private ConfigPrint Ryousyuu_PrintPage;
        private CustomCheckBox Ryousyuu_ExpandSougoukei;
        private RyousyuuImgUserControl ryousyuuImgUserControl1;
        /// <summary>
        /// Panel1 holds the configuration list side; read-only mode disables only that panel.
        /// </summary>
        private SplitContainer splitContainer1;
        private MenuStrip menuStrip1;
        private ConfigTextBox configTextBox1;
        private ConfigTextBox configTextBox2;
        private GroupBox groupBoxBank;
        private TabPage tabZenginKouza;
        private GroupBox groupBox1;
        private ConfigTextBox itaku_Code;
        private ConfigTextBox itaku_Name;
        private ConfigTextBox itaku_Yomi;
        private ConfigTextBox itaku_kokyaku_No;
        private GroupBox groupBox2;
        private ConfigComboBox hikiotoshi_month;
        private ConfigComboBox hikiotoshi_day;
        private ConfigComboBox hikiotoshi_day_2nd;
        private Label label1;
        private Label label2;
        private GroupBox groupBox3;
        private ConfigTextBox kinyu_bank_Name;
        private ConfigTextBox kinyu_bank_code;
        private ConfigTextBox kinyu_branch_Name;
        private ConfigTextBox kinyu_branch_code;
        private ConfigComboBox kinyu_yokin_Syumoku;
        private ConfigTextBox kinyu_koza_No;
        private ConfigTextBox kinyu_bank_Yomi;
        private ConfigTextBox kinyu_branch_Yomi;
        private TabPage tabZenginFile;
        private GroupBox groupBox4;
        private ConfigZengin format_kokyaku_no_sel;
        private GroupBox groupBox5;
        private CustomCheckBox zenginEnable;
        private CustomCheckBox kinyu_yutyo_Saisyori;
        private CustomCheckBox format_record_cr;
        private CustomCheckBox format_file_eof;
        private Label label3;
        private CustomButton buttonClose;
        private ConfigPrint Seikyuu_PrintRiyoubi;
        private ConfigTextBox Ryousyuu_Bikou;
        private GroupBox groupBox6;
        private FontDialog fontDialog1;
        private ConfigFontTypeControl configFontTypeControl1;
        private ConfigFontTypeControl configFontTypeControl2;
        private ConfigFontTypeControl configFontTypeControl3;
        private ConfigFontTypeControl configFontTypeControl4;
        private ConfigFontTypeControl configFontTypeControl7;
        private ConfigFontTypeControl configFontTypeControl6;
        private ConfigFontTypeControl configFontTypeControl5;
        private ConfigFontTypeControl configFontTypeControl8;
        private GroupBox groupBox7;
        private ConfigFontTypeControl configFontTypeControl16;
        private ConfigFontTypeControl configFontTypeControl15;
        private ConfigFontTypeControl configFontTypeControl14;
        private ConfigFontTypeControl configFontTypeControl13;
        private ConfigFontTypeControl configFontTypeControl12;
        private ConfigFontTypeControl configFontTypeControl11;
        private ConfigFontTypeControl configFontTypeControl10;
        private ConfigFontTypeControl configFontTypeControl9;
        private ConfigTextBox Seikyuu_Bikou;
        private ConfigPrint Ryousyuu_PrintRiyoubi;
        private ConfigPrint Ryousyuu_Pattern;
        private ConfigPrint Seikyuu_PrintStampSpace;
        private ConfigPrint Seikyuu_PrintStampSpaceHikae;
        private ConfigPrint Seikyuu_Pattern;
        private ConfigPrint Ryousyuu_PrintStampSpaceHikae;
        private ConfigTextBox Seikyuu_TitleSougoukeiHikae;
        private ConfigTextBox Ryousyuu_TitleSougoukeiHikae;
        private GroupBox SeikyuNengetu;
        private ConfigSeikyuusakiLocale SeikyuuNengetuLocale;
        private ConfigTextBox Seikyuu_Comment_Cp;
        private ConfigTextBox configTextBox4;
        private ConfigTextBox configTextBox3;
        private ConfigTextBox Ryousyuu_Comment_Cp;
        private TabPage tabPageService;
        private CustomDataGridView serviceNameDataGridView;
        private GroupBox groupBox8;
        private ConfigTextBox Service_Title;
        private ConfigTextBox Service_Name;
        private ConfigTextBox System_Name;
        private ConfigPrint Tanitanka_Print;
        private ConfigTextBox Seikyuu_Seikyuu_Comment;
        private ConfigTextBox Seikyuu_Seikyuu_Nengetsu_Comment;
        private ConfigTextBox Ryousyuu_Seikyuu_Comment;
        private ConfigTextBox Ryousyuu_Seikyuu_Nengetsu_Comment;
        private ConfigPrint4 Kikan_Print;
        private ConfigPrint Seikyuu_Rino;
        private ConfigPrint Seikyuu_Adr;
        private ConfigPrint Seikyuu_Postmark;
        private ConfigPrint Ryousyuu_Seikyuu_Postmark;
        private ConfigPrint Ryousyuu_Seikyuu_Adr;
        private ConfigPrint Ryousyuu_Seikyuu_Rino;

        /// <summary>
        /// 初期化
        /// </summary>
        public ConfigForm(string key, bool readOnly)
		{
			// Must run first: every control field is null until this call creates it, so setting
			// the icon, running initialize and scanning the grid all depend on it.
			InitializeComponent();

            this.Icon = Properties.Resources.ladybird;

			// Runs after the controls exist; for the key lookup below to find anything,
			// dataGridViewConfigList must already contain rows by the time this returns.
			initialize();

            // An empty key skips preselection entirely, so the grid keeps whatever selection
            // initialize left; any other key first clears the selection.
            if (key != "")
            {
                //キーが指定された場合
                dataGridViewConfigList.ClearSelection();
                // Linear scan where the first matching row wins and the loop stops; if no row
                // matches, the grid is left with no selection. Example: for rows keyed A, B, C and
                // key "B", row index 1 is selected and scrolled to, and the handler runs once.
                foreach (DataGridViewRow row in dataGridViewConfigList.Rows)
                {
                    // Calls ToString on the cell value, so every row scanned before the match
                    // needs a non-null value in its "key" cell; the comparison is an exact,
                    // case-sensitive string match.
                    if (row.Cells["key"].Value.ToString() == key)
                    {
                        // Selecting in code only marks the row; the scroll and the direct handler
                        // call below are what bring it into view and update the detail side.
                        row.Selected = true;
                        // Scrolls so the matched row becomes the first visible row of the grid.
                        dataGridViewConfigList.FirstDisplayedScrollingRowIndex = row.Index;
                        // Calls the row-enter handler directly with null sender and arguments, so
                        // that handler must not rely on either parameter.
                        dataGridViewConfigList_RowEnter(null, null);
                        break;
                    }
                }
            }

            //開くのが読み取り専用の場合
            if (readOnly)
            {
                // Shown from the constructor, so the modal notice appears before the form itself
                // is displayed. It says settings cannot be changed during processing, that the
                // window opens read-only, and that the close button returns to the main screen.
                // After the notice only splitContainer1.Panel1 is disabled, so the detail side
                // stays enabled.
                System.Windows.Forms.MessageBox.Show("処理中に設定項目は変更できません。" + Environment.NewLine +
                                                    "設定画面を読み取り専用で開きます。" + Environment.NewLine +
                                                    "メイン画面へ戻る場合は、[閉じる]ボタンをクリックしてください。"
                                                    , ""
                                                    , System.Windows.Forms.MessageBoxButtons.OK
                                                    , System.Windows.Forms.MessageBoxIcon.Information);

                //設定一覧の領域を無効にする
                splitContainer1.Panel1.Enabled = false;
            }
            // The cast assumes the button image is a Bitmap; any other Image subclass would throw
            // here. The check skips buttons with no image. MakeTransparent with no argument
            // changes the bitmap in place, so the button keeps showing the altered image.
            if(buttonClose.Image != null)
            {
                //buttonCloseの背景色を透過する。さもないと白くなる。
                ((Bitmap)buttonClose.Image).MakeTransparent();
            }
		}
	}
}
