/*
 * Sets up the configuration form in one pass. initialize() builds the environment list and the
 * per-service title list from the workable environments, then sets the caption, menus, button
 * texts, input limits, combo box items and the columns of three grids. It registers the input
 * controls in workingControlList_ and wires handlers that keep paired print options consistent. It
 * adds check events that reject invalid combinations, including a database lookup for overlapping
 * zengin settings. Help texts are registered near the end, and MoveSelectWorkMode("") runs only
 * after everything above exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Ladybird.Properties;
using GarleLix;
using GarleLix.Exception;


namespace Ladybird.Config
{
	// 入力コントールの動的制御を行うフォーム
	public partial class ConfigForm : Form
	{
		/// <summary>
		/// Calling this more than once would add the grid columns, menu items and event handlers a
		/// second time, because nothing here checks for existing ones.
		/// </summary>
		void initialize()			
		{
			// Both lists are created fresh here. They are filled only when at least one workable
			// environment exists. Otherwise they stay empty and the rest of the setup still runs
			// after the error message.
			nextEnvList_ = new List<ConfigData.Env>();
			nextSTitleList_ = new List<ConfigData.STitle>();

			// サービス種類定義
			nextServiceTypeList_ = new nextServiceTypeClass();
			// The service-type definitions must be loaded before the environment loop, because
			// getService is asked inside that loop for each environment's SYSTEM_ID.
			nextServiceTypeList_.loadFromFile();

			// 環境リストがない
			if( GarleLix.EnvManager.WorkableEnvList == null || GarleLix.EnvManager.WorkableEnvList.Count <1 )
			{
				// The message box only informs the user. No exception is thrown and the method
				// carries on, so the form opens with empty environment and title lists.
				System.Windows.Forms.MessageBox.Show(""+
					"有効な環境が取得できませんでした" + System.Environment.NewLine + 
					System.Environment.NewLine +
					"FlowersNEXTの環境設定を確認して、設定内容を訂正してください" + System.Environment.NewLine + 
					"FlowersNEXTの環境設定を訂正した場合、てんとう虫を再起動する必要があります。",
					"環境エラー",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
			}
			else
			{

				// Home画面上の環境リストを作成する。

				Int32 no = 1;
				// no is the running number shared by an Env and by every STitle built for it.
				nextSTitleList_.Clear();

				// Environments for which GetDBInfo("RISEIDB") returns null are skipped without
				// using up a number. With three environments where only the second lacks that
				// entry, the first gets NO 1 and the third gets NO 2.
				foreach (GarleLix.EnvMst envmst in GarleLix.EnvManager.WorkableEnvList)
				{
					if (envmst.GetDBInfo("RISEIDB") == null) continue;


					ConfigData.Env et = new ConfigData.Env();

					// NO and HYOJIJUN start with the same running number, so the initial display
					// order is the order of WorkableEnvList after the skips.
					et.NO = no;
					et.SYSTEM_ID = envmst.SYSTEM_ID;
					et.ENV_NAME = envmst.ENV_NAME;
					// TARGET_FLG 0 means the environment starts unchecked. This matches the
					// FalseValue of the grid's checkbox column defined below.
					et.TARGET_FLG = 0;
					et.HYOJIJUN = no;

					// The Env is added before its services are read, so it is listed even if
					// getService yields no items for this SYSTEM_ID.
					nextEnvList_.Add(et);

					// この環境で定義されたサービスの数だけ条件リストを生成する
					nextServiceTypeClass serviceList = nextServiceTypeList_.getService(envmst.SYSTEM_ID);
					// Each service of this environment gets one STitle, tagged with the same NO as
					// its Env. An environment with no services adds an Env but no titles.
					foreach(nextSerivceTypeItemClass service in serviceList)
					{
						// タイトルリストの初期化
						ConfigData.STitle item = new ConfigData.STitle();
						item.SYSTEM_ID = envmst.SYSTEM_ID;
						item.NO = no;
						// KIKAN and TANI_TANKA default to "1", and TITLE starts as the service
						// type name, so every service has a title before the user touches
						// Service_Title.
						item.KIKAN = "1";
						item.TANI_TANKA = "1";
						item.SERVICE_TYPE_CD = service.service_type_;
						item.SERVICE_TYPE_NAME = service.service_type_name_;
						item.TITLE = service.service_type_name_;
						nextSTitleList_.Add(item);

					}

					// Incremented only after an environment has been accepted.
					no += 1;

				}
			}
				
			// 画面タイトル
			this.Text = string.Format("{0}  (サーバ名：{1})", Settings.Default.ProgramTitle, GarleLix.EnvManager.ConnInfoControlDB.Server);

			// タブページの背景色を全てSystemColors.Control（薄い灰色）にする
			tabPageCommon.BackColor = SystemColors.Control;
			tabPageSeikyuu.BackColor = SystemColors.Control;
			tabPageRyousyuu.BackColor = SystemColors.Control;
			tabZenginKouza.BackColor = SystemColors.Control;
			tabZenginFile.BackColor = SystemColors.Control;
			tabPageService.BackColor = SystemColors.Control;

			// The menu is built in code. The File menu holds one item that closes the form through
			// the lambda, and the Help menu is added after it.
			var fileToolStripMenuItem = new ToolStripMenuItem( "ファイル(&F)" );

            fileToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem("閉じる(&X)", null, new EventHandler((a, b) => this.Close())));

            menuStrip1.Items.Add(fileToolStripMenuItem);

			var helpToolStripMenuItem = new ToolStripMenuItem( "ヘルプ(&H)" );
			// The help item first runs Utility.SetCurrentDirectory, then calls Process.Start on
			// the file named in Settings.Default.Path_ManualFile. Any exception from either call
			// is caught and shown as the same warning, whatever its cause.
			helpToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem("ヘルプ(&H)", null, new EventHandler((a, b) => 
            {
                try
                {
                    Utility.SetCurrentDirectory();
                    Process.Start(Settings.Default.Path_ManualFile);
                }
                catch
                {
                    MessageBox.Show("マニュアルの参照にはAdobe Readerが必要です", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            })));

			menuStrip1.Items.Add(helpToolStripMenuItem);

			// コントロールの初期化
            buttonCreate.Text = "新規(&N)";
            // The &-prefixed letters become Alt access keys for the buttons.
            buttonEdit.Text = "訂正(&R)";
            buttonDelete.Text = "削除(&D)";
            buttonCopy.Text = "コピー(&C)";
            buttonSave.Text = "登録(&S)";
            buttonBack.Text = "戻る(&B)";
            buttonClose.Text = "閉じる(&X)";
            // The arrow buttons show plain characters and carry no access key.
            buttonUp.Text = "▲";
            buttonDown.Text = "▼";
            buttonPreviewSeikyuu.Text = "請求書プレビュー(&V)";
            buttonPreviewRyousyuu.Text = "領収証プレビュー(&V)";

            // 共通設定

			// 動的に入力規制を変更するコントロールを登録する
			workingControlList_ = new List<IInput>();
			// Buttons, grids and the custom input controls all go into workingControlList_ as
			// IInput. Input rules are switched through this list, so a new input control that must
			// follow those switches has to be added here as well.
			workingControlList_.Add(buttonSave);
			workingControlList_.Add(buttonBack);
			workingControlList_.Add(ConfigName);
			workingControlList_.Add(dataGridViewEnvList);
			workingControlList_.Add(buttonUp);
			workingControlList_.Add(buttonDown);
			workingControlList_.Add(SingleSumup);
			workingControlList_.Add(SeikyuumotoUseFN);
			workingControlList_.Add(Seikyuumoto1);
			workingControlList_.Add(Seikyuumoto2);
			workingControlList_.Add(Seikyuumoto3);
			workingControlList_.Add(Seikyuumoto4);
			workingControlList_.Add(Seikyuumoto5);
			workingControlList_.Add(Seikyuusaki);
			workingControlList_.Add(SeikyuusakiLocale);
			workingControlList_.Add(SeikyuuNengetuLocale);
			workingControlList_.Add(serviceNameDataGridView);

			// The Seikyuu_ group and the Ryousyuu_ group below follow the same order item for
			// item, with two exceptions. Seikyuu_ has PrintDebitDate where Ryousyuu_ has
			// PrintPaidDate, and PrintStampSpace sits at a different position. The last three
			// Ryousyuu_ names also carry an extra Seikyuu_ infix.
			workingControlList_.Add(Seikyuu_Title);
			workingControlList_.Add(Seikyuu_TitleCopy);
			workingControlList_.Add(Seikyuu_PrintIssueDate);
			workingControlList_.Add(Seikyuu_TitleIssue);
			workingControlList_.Add(Seikyuu_TitleSougoukei);
			workingControlList_.Add(Seikyuu_ExpandSougoukei);
			workingControlList_.Add(Seikyuu_PrintIryoukoujo);
			workingControlList_.Add(Seikyuu_PrintSeikyuuType);
			workingControlList_.Add(Seikyuu_PrintKyotakusien);
			workingControlList_.Add(Seikyuu_PrintDebitDate);
			workingControlList_.Add(Seikyuu_PrintShade);
			workingControlList_.Add(Seikyuu_PrintPage);
			workingControlList_.Add(Seikyuu_Comment);
			workingControlList_.Add(Seikyuu_PrintRiyoubi);
			workingControlList_.Add(Seikyuu_Bikou);
			workingControlList_.Add(Seikyuu_Pattern);

			workingControlList_.Add(Seikyuu_PrintStampSpace);
			workingControlList_.Add(Seikyuu_PrintStampSpaceHikae);
			workingControlList_.Add(Seikyuu_TitleSougoukeiHikae);
			workingControlList_.Add(Seikyuu_Comment_Cp);
			workingControlList_.Add(Seikyuu_Seikyuu_Nengetsu_Comment);
			workingControlList_.Add(Seikyuu_Seikyuu_Comment);
			workingControlList_.Add(Seikyuu_Rino);
			workingControlList_.Add(Seikyuu_Adr);
			
			workingControlList_.Add(Seikyuu_Postmark);
			
			workingControlList_.Add(Ryousyuu_Title);
			workingControlList_.Add(Ryousyuu_TitleCopy);
			workingControlList_.Add(Ryousyuu_PrintIssueDate);
			workingControlList_.Add(Ryousyuu_TitleIssue);
			workingControlList_.Add(Ryousyuu_TitleSougoukei);
			workingControlList_.Add(Ryousyuu_ExpandSougoukei);
			workingControlList_.Add(Ryousyuu_PrintIryoukoujo);
			workingControlList_.Add(Ryousyuu_PrintSeikyuuType);
			workingControlList_.Add(Ryousyuu_PrintKyotakusien);
			workingControlList_.Add(Ryousyuu_PrintPaidDate);
			workingControlList_.Add(Ryousyuu_PrintStampSpace);
			workingControlList_.Add(Ryousyuu_PrintShade);
			workingControlList_.Add(Ryousyuu_PrintPage);
			workingControlList_.Add(Ryousyuu_Comment);
			workingControlList_.Add(Ryousyuu_PrintRiyoubi);
			workingControlList_.Add(Ryousyuu_Bikou);
			workingControlList_.Add(Ryousyuu_Pattern);

			workingControlList_.Add(Ryousyuu_PrintStampSpaceHikae);
			workingControlList_.Add(Ryousyuu_TitleSougoukeiHikae);
			workingControlList_.Add(Ryousyuu_Comment_Cp);
			workingControlList_.Add(Ryousyuu_Seikyuu_Nengetsu_Comment);
			workingControlList_.Add(Ryousyuu_Seikyuu_Comment);
			workingControlList_.Add(Ryousyuu_Seikyuu_Rino);
			workingControlList_.Add(Ryousyuu_Seikyuu_Adr);

			workingControlList_.Add(Ryousyuu_Seikyuu_Postmark);

			// These seventeen controls form the zengin group. The handler wired to
			// zenginEnable.CheckedChanged further down is what reacts when the group is switched
			// on or off.
			workingControlList_.Add(zenginEnable);
			workingControlList_.Add(itaku_Code);
			workingControlList_.Add(itaku_Name);
			workingControlList_.Add(itaku_Yomi);
			workingControlList_.Add(itaku_kokyaku_No);
			workingControlList_.Add(kinyu_bank_Name);
			workingControlList_.Add(kinyu_bank_Yomi);
			workingControlList_.Add(kinyu_branch_Name);
			workingControlList_.Add(kinyu_branch_Yomi);
			workingControlList_.Add(kinyu_bank_code);
			workingControlList_.Add(kinyu_branch_code);
			workingControlList_.Add(kinyu_yokin_Syumoku);
			workingControlList_.Add(kinyu_koza_No);
			workingControlList_.Add(kinyu_yutyo_Saisyori);
			workingControlList_.Add(hikiotoshi_month);
			workingControlList_.Add(hikiotoshi_day);
			workingControlList_.Add(hikiotoshi_day_2nd);

			// All sixteen configFontTypeControl instances are registered here. Which preview label
			// each one belongs to is set later, when its help text is registered.
			workingControlList_.Add(configFontTypeControl1);
			workingControlList_.Add(configFontTypeControl2);
			workingControlList_.Add(configFontTypeControl3);
			workingControlList_.Add(configFontTypeControl4);
			workingControlList_.Add(configFontTypeControl5);
			workingControlList_.Add(configFontTypeControl6);
			workingControlList_.Add(configFontTypeControl7);
			workingControlList_.Add(configFontTypeControl8);
			workingControlList_.Add(configFontTypeControl9);
			workingControlList_.Add(configFontTypeControl10);
			workingControlList_.Add(configFontTypeControl11);
			workingControlList_.Add(configFontTypeControl12);
			workingControlList_.Add(configFontTypeControl13);
			workingControlList_.Add(configFontTypeControl14);
			workingControlList_.Add(configFontTypeControl15);
			workingControlList_.Add(configFontTypeControl16);

			// The format_ controls and the three service-type editors close the list. Every
			// control that takes part in the dynamic rules is therefore registered before the
			// limits and handlers below are set.
			workingControlList_.Add(format_kokyaku_no_sel);
			workingControlList_.Add(format_record_cr);
			workingControlList_.Add(format_file_eof);

			// サービス種類設定
			workingControlList_.Add(Service_Title);
			workingControlList_.Add(Kikan_Print);
			workingControlList_.Add(Tanitanka_Print);

			// 共通設定タブの入力制御を初期化
			ConfigName.AllowBlank = false;
			// Of the common-tab fields, only ConfigName is marked AllowBlank = false. The five
			// Seikyuumoto lines share its 40-byte limit but may be left empty.
			ConfigName.MaxByte = 40;

			Seikyuumoto1.MaxByte = 40;
			Seikyuumoto2.MaxByte = 40;
			Seikyuumoto3.MaxByte = 40;
			Seikyuumoto4.MaxByte = 40;
			Seikyuumoto5.MaxByte = 40;

			// 請求書関係の入力制御を初期化
			Seikyuu_Title.MaxByte = 30;
			// MaxByte counts bytes, not characters. The help texts registered below state these
			// limits as full-width characters at half the byte figure: 30 bytes for Seikyuu_Title
			// is described as 15 full-width characters, and 16 bytes for Seikyuu_TitleSougoukei as
			// 8.
			Seikyuu_TitleCopy.MaxByte = 30;
			Seikyuu_TitleIssue.MaxByte = 30;
			Seikyuu_TitleSougoukei.MaxByte = 16;
			Seikyuu_Comment.MaxByte = 100;

			Seikyuu_Comment_Cp.MaxByte = 100;
			Seikyuu_Seikyuu_Nengetsu_Comment.MaxByte = 24;
			Seikyuu_Seikyuu_Comment.MaxByte = 100;

			// 領収証関係の入力制御を初期化
			Ryousyuu_Title.MaxByte = 30;
			// The Ryousyuu_ limits repeat the Seikyuu_ ones value for value: 30, 30, 30, 16, 100,
			// 100, 24, 100.
			Ryousyuu_TitleCopy.MaxByte = 30;
			Ryousyuu_TitleIssue.MaxByte = 30;
			Ryousyuu_TitleSougoukei.MaxByte = 16;
			Ryousyuu_Comment.MaxByte = 100;

			Ryousyuu_Comment_Cp.MaxByte = 100;
			Ryousyuu_Seikyuu_Nengetsu_Comment.MaxByte = 24;
			Ryousyuu_Seikyuu_Comment.MaxByte = 100;

			// 全銀フォーマット関係の入力制御を初期化
			itaku_Code.AllowBlank = false;
			// The code fields combine numInput with a fixed MaxByte that matches the digit counts
			// in their help texts. That is 10 for itaku_Code and itaku_kokyaku_No and 4 for
			// kinyu_bank_code. kinyu_branch_code takes 3 and kinyu_koza_No takes 7.
			itaku_Code.numInput = true;
			itaku_Code.MaxByte = 10;
			itaku_Name.MaxByte = 64;
			itaku_Yomi.AllowBlank = false;
			itaku_Yomi.MaxByte = 40;
			// textPadRight is set on the three Yomi fields, while the numeric fields get
			// textPadLeft further down. Of the three Yomi fields, only itaku_Yomi is marked
			// AllowBlank = false.
			itaku_Yomi.textPadRight = true;
			itaku_kokyaku_No.AllowBlank = false;
			itaku_kokyaku_No.MaxByte = 10;
			itaku_kokyaku_No.numInput = true;
			kinyu_bank_Name.MaxByte = 50;
			kinyu_bank_Yomi.MaxByte = 15;
			kinyu_bank_Yomi.textPadRight = true;
			kinyu_branch_Name.MaxByte = 50;
			kinyu_branch_Yomi.MaxByte = 15;
			kinyu_branch_Yomi.textPadRight = true;
			kinyu_bank_code.AllowBlank = false;
			kinyu_bank_code.numInput = true;
			kinyu_bank_code.MaxByte = 4;
			kinyu_branch_code.AllowBlank = false;
			kinyu_branch_code.MaxByte = 3;
			kinyu_branch_code.numInput = true;
			// kinyu_yokin_Syumoku and the three hikiotoshi_ combos are marked not blank.
			// kinyu_yokin_Syumoku and hikiotoshi_day are also given an empty Value below, so the
			// user has to pick an entry in each.
			kinyu_yokin_Syumoku.AllowBlank = false;
			kinyu_koza_No.AllowBlank = false;
			kinyu_koza_No.MaxByte = 7;
			kinyu_koza_No.numInput = true;
			hikiotoshi_month.AllowBlank = false;
			hikiotoshi_day.AllowBlank = false;
			hikiotoshi_day_2nd.AllowBlank = false;
			format_kokyaku_no_sel.AllowBlank = false;

			// コンボボックスの初期化
			// 口座種目
			CustomComboBox.MyComboBoxItem[] kouzaSyumoku = new CustomComboBox.MyComboBoxItem[3];
			// The items are bound through ComboDisplayName and ComboValueName. The list shows NAME
			// while Value works with the ID string "1", "2" or "9".
			kouzaSyumoku[0] = new CustomComboBox.MyComboBoxItem();
			kouzaSyumoku[0].ID = "1";
			kouzaSyumoku[0].NAME = "普通預金";
			kouzaSyumoku[1] = new CustomComboBox.MyComboBoxItem();
			kouzaSyumoku[1].ID = "2";
			kouzaSyumoku[1].NAME = "当座預金";
			kouzaSyumoku[2] = new CustomComboBox.MyComboBoxItem();
			kouzaSyumoku[2].ID = "9";
			kouzaSyumoku[2].NAME = "その他";
			kinyu_yokin_Syumoku.ComboDisplayName = "NAME";
			kinyu_yokin_Syumoku.ComboValueName = "ID";
			kinyu_yokin_Syumoku.ComboDataSource = kouzaSyumoku;

			// 空の状態を作る
			kinyu_yokin_Syumoku.Value = "";

			// 処理月度（検索年月から何か月後に引き落とすか）
			string[] hikiotoshiMonthName = new string[] { "当月", "翌月", "翌々月", "３ヶ月後" };
			// Each ID is the loop index as text, so the four entries carry IDs "0" to "3" in the
			// order of hikiotoshiMonthName. The name array and the item array must keep the same
			// length, or the loop indexes past the shorter one.
			CustomComboBox.MyComboBoxItem[] hikiotoshiMonth = new CustomComboBox.MyComboBoxItem[4];
			for (Int32 no = 0; no < 4; no++)
			{
				hikiotoshiMonth[no] = new CustomComboBox.MyComboBoxItem();
				hikiotoshiMonth[no].ID = no.ToString();
				hikiotoshiMonth[no].NAME = hikiotoshiMonthName[no];
			}
			hikiotoshi_month.ComboDisplayName = "NAME";
			hikiotoshi_month.ComboValueName = "ID";
			hikiotoshi_month.ComboDataSource = hikiotoshiMonth;

			// 引落日
			CustomComboBox.MyComboBoxItem[] hikiotoshiDay = new CustomComboBox.MyComboBoxItem[32];
			// The array has 32 slots, but the loop fills only indexes 0 to 30, giving IDs "1" to
			// "31". For example, index 4 yields ID and NAME "5". Slot 31 is filled separately with
			// ID "32" and NAME "末".
			for (Int32 no = 0; no < 31; no++)
			{
				hikiotoshiDay[no] = new CustomComboBox.MyComboBoxItem();
				hikiotoshiDay[no].ID = (no + 1).ToString();
				hikiotoshiDay[no].NAME = (no + 1).ToString();
			}
			hikiotoshiDay[31] = new CustomComboBox.MyComboBoxItem();
			hikiotoshiDay[31].ID = "32";
			hikiotoshiDay[31].NAME = "末";
			hikiotoshi_day.ComboDisplayName = "NAME";
			hikiotoshi_day.ComboValueName = "ID";
			hikiotoshi_day.ComboDataSource = hikiotoshiDay;

			// 空の状態を作る
			hikiotoshi_day.Value = "";

			// 再引落日

			CustomComboBox.MyComboBoxItem[] hikiotoshiDay2nd = new CustomComboBox.MyComboBoxItem[32];
			// This is the same 32-entry table as for hikiotoshi_day, built as a separate array so
			// each combo has its own data source.
			for (Int32 no = 0; no < 31; no++)
			{
				hikiotoshiDay2nd[no] = new CustomComboBox.MyComboBoxItem();
				hikiotoshiDay2nd[no].ID = (no + 1).ToString();
				hikiotoshiDay2nd[no].NAME = (no + 1).ToString();
			}
			hikiotoshiDay2nd[31] = new CustomComboBox.MyComboBoxItem();
			hikiotoshiDay2nd[31].ID = "32";
			hikiotoshiDay2nd[31].NAME = "末";
			hikiotoshi_day_2nd.ComboDisplayName = "NAME";
			hikiotoshi_day_2nd.ComboValueName = "ID";
			hikiotoshi_day_2nd.ComboDataSource = hikiotoshiDay2nd;

			// コンフィグ一覧テーブルの設定
			DataGridView dgvc = dataGridViewConfigList;
			// ユーザーが行を追加することを許可するか
			dgvc.AllowUserToAddRows = false;

			// 列ヘッダーのテキスト配置
			dgvc.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// 列ヘッダーの高さ
			dgvc.ColumnHeadersHeight = 25;
			// The config list grid is read-only with whole-row selection. The hidden key column
			// has no header and is the only column without a fixed width.
			dgvc.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;

			// 読み取り専用にするか
			dgvc.ReadOnly = true;

			// ヘッダーの幅
			dgvc.RowHeadersWidth = 26;

			// 行のデフォルトの高さ
			dgvc.RowTemplate.Height = 24;

			// 行の選択をrowに変更
			dgvc.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			// 列定義
			DataGridViewTextBoxColumn cColKey = new DataGridViewTextBoxColumn();
			// Every column in this grid is NotSortable, so rows keep the order in which they are
			// added.
			cColKey.Name = "key";
			cColKey.SortMode = DataGridViewColumnSortMode.NotSortable;
			cColKey.Visible = false;
			// Columns are added in display order: key, name, sysname, sumup, zengin.
			dgvc.Columns.Add(cColKey);

			DataGridViewTextBoxColumn cColName = new DataGridViewTextBoxColumn();
			cColName.Name = "name";
			cColName.HeaderText = "設定名";
			cColName.ReadOnly = true;
			cColName.SortMode = DataGridViewColumnSortMode.NotSortable;
			cColName.Width = 275;
			dgvc.Columns.Add(cColName);

			DataGridViewTextBoxColumn cColSysname = new DataGridViewTextBoxColumn();
			cColSysname.Name = "sysname";
			cColSysname.HeaderText = "対象システム";
			cColSysname.ReadOnly = true;
			cColSysname.SortMode = DataGridViewColumnSortMode.NotSortable;
			cColSysname.Width = 410;
			dgvc.Columns.Add(cColSysname);

			DataGridViewTextBoxColumn cColSumup = new DataGridViewTextBoxColumn();
			// The sumup and zengin cells are centered; name and sysname keep the default
			// alignment.
			cColSumup.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			cColSumup.Name = "sumup";
			cColSumup.HeaderText = "合算区分";
			cColSumup.ReadOnly = true;
			cColSumup.SortMode = DataGridViewColumnSortMode.NotSortable;
			cColSumup.Width = 80;
			dgvc.Columns.Add(cColSumup);

			DataGridViewTextBoxColumn cColZengin = new DataGridViewTextBoxColumn();
			cColZengin.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			cColZengin.Name = "zengin";
			cColZengin.HeaderText = "全銀";
			cColZengin.ReadOnly = true;
			cColZengin.SortMode = DataGridViewColumnSortMode.NotSortable;
			cColZengin.Width = 60;
			dgvc.Columns.Add(cColZengin);

			// 環境一覧テーブルの設定
			DataGridView dgve = dataGridViewEnvList;
			// 操作設定
			dgve.AllowUserToAddRows = false;
			// The env grid is not ReadOnly as a whole, but every column except target_flg is. The
			// checkbox is therefore the only cell a user can change, and EditOnEnter puts it into
			// edit mode as soon as it gets focus.
			dgve.AllowUserToDeleteRows = false;
			dgve.AllowUserToOrderColumns = false;
			dgve.AllowUserToResizeColumns = true;
			dgve.AllowUserToResizeRows = false;
			dgve.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgve.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// 列ヘッダーの高さ
			dgve.ColumnHeadersHeight = 26;
			dgve.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			dgve.EditMode = DataGridViewEditMode.EditOnEnter;
			// MultiSelect false keeps a single selected row. That row is the one buttonUp and
			// buttonDown act on, according to their help text.
			dgve.MultiSelect = false;
			// ヘッダーの幅
			dgve.RowHeadersWidth = 25;
			dgve.RowHeadersVisible = true;
			// 行のデフォルトの高さ
			dgve.RowTemplate.Height = 24;
			// 行の選択をrowに変更
			dgve.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			// 列定義
			DataGridViewCheckBoxColumn cColEnvTarget = new DataGridViewCheckBoxColumn();
			// target_flg, system_id and env_name are read by Name in the CheckEvent handler below.
			// Renaming any of these columns breaks those cell lookups.
			cColEnvTarget.Name = "target_flg";
			cColEnvTarget.HeaderText = "";
			cColEnvTarget.Width = 20;
			// TrueValue 1 and FalseValue 0 line up with Env.TARGET_FLG. They also match the check
			// event, which compares the cell value's string form against "1".
			cColEnvTarget.TrueValue = 1;
			cColEnvTarget.FalseValue = 0;
			// チェックボックスを表示するか
			cColEnvTarget.ReadOnly = false;
			cColEnvTarget.SortMode = DataGridViewColumnSortMode.NotSortable;
			// Column order is target_flg, no, hyojijun, system_id, system_name, env_name. With no
			// and system_id hidden, the user sees the checkbox, the order number, the system name
			// and the environment name.
			dgve.Columns.Add(cColEnvTarget);

			DataGridViewTextBoxColumn cColEnvNo = new DataGridViewTextBoxColumn();
			cColEnvNo.Name = "no";
			cColEnvNo.HeaderText = "";
			cColEnvNo.Width = 25;
			cColEnvNo.ReadOnly = true;
			cColEnvNo.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 列を表示するか
			cColEnvNo.Visible = false;
			dgve.Columns.Add(cColEnvNo);

			DataGridViewTextBoxColumn cColEnvHyouji = new DataGridViewTextBoxColumn();
			cColEnvHyouji.Name = "hyojijun";
			cColEnvHyouji.HeaderText = "";
			cColEnvHyouji.Width = 25;
			cColEnvHyouji.ReadOnly = true;
			cColEnvHyouji.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgve.Columns.Add(cColEnvHyouji);

			DataGridViewTextBoxColumn cColEnvSysid = new DataGridViewTextBoxColumn();
			cColEnvSysid.Name = "system_id";
			// 列を表示するか
			cColEnvSysid.Visible = false;
			// system_id is hidden, yet the check event reads it and passes it with env_name to
			// getWorkableEnv.
			cColEnvSysid.ReadOnly = true;
			cColEnvSysid.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgve.Columns.Add(cColEnvSysid);

			DataGridViewTextBoxColumn cColEnvSysName = new DataGridViewTextBoxColumn();
			cColEnvSysName.Name = "system_name";
			cColEnvSysName.HeaderText = "システム名";
			cColEnvSysName.Width = 130;
			cColEnvSysName.ReadOnly = true;
			cColEnvSysName.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgve.Columns.Add(cColEnvSysName);

			DataGridViewTextBoxColumn cColEnvEnvName = new DataGridViewTextBoxColumn();
			cColEnvEnvName.Name = "env_name";
			cColEnvEnvName.HeaderText = "環境名";
			cColEnvEnvName.Width = 130;
			cColEnvEnvName.ReadOnly = true;
			cColEnvEnvName.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgve.Columns.Add(cColEnvEnvName);

            // サービス種類一覧
            DataGridView dgvs = serviceNameDataGridView;
            // 操作設定
            dgvs.AllowUserToAddRows = false;
            // The service grid gets the same operation settings as the env grid, but here every
            // column is ReadOnly. Users cannot edit cells directly; the editors registered for
            // service types are Service_Title, Kikan_Print and Tanitanka_Print.
            dgvs.AllowUserToDeleteRows = false;
            dgvs.AllowUserToOrderColumns = false;
            dgvs.AllowUserToResizeColumns = true;
            dgvs.AllowUserToResizeRows = false;
            dgvs.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dgvs.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 列ヘッダーの高さ
            dgvs.ColumnHeadersHeight = 26;
            dgvs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvs.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvs.MultiSelect = false;
            // ヘッダーの幅
            dgvs.RowHeadersWidth = 25;
            dgvs.RowHeadersVisible = true;
            // 行のデフォルトの高さ
            dgvs.RowTemplate.Height = 24;

            // 行の選択をrowに変更
            dgvs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 列定義
            DataGridViewTextBoxColumn cColSNo = new DataGridViewTextBoxColumn();
            // Of the ten columns, four are hidden: no, system_id, service_type and
            // service_type_name. The visible ones are env_name, system_name, service_name,
            // service_title, kikan_print and tanitanka_print.
            cColSNo.Name = "no";
            cColSNo.HeaderText = "";
            cColSNo.Width = 25;
            cColSNo.ReadOnly = true;
            // 列を表示するか
            cColSNo.Visible = false;
            cColSNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvs.Columns.Add(cColSNo);

            DataGridViewTextBoxColumn cColSSysId = new DataGridViewTextBoxColumn();
            cColSSysId.Name = "system_id";
            cColSSysId.HeaderText = "システムID";
            cColSSysId.Width = 100;
            cColSSysId.ReadOnly = true;
            // 列を表示するか
            cColSSysId.Visible = false;
            cColSSysId.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvs.Columns.Add(cColSSysId);

            DataGridViewTextBoxColumn cColSEnv = new DataGridViewTextBoxColumn();
            cColSEnv.Name = "env_name";
            cColSEnv.HeaderText = "環境名";
            cColSEnv.Width = 130;
            cColSEnv.ReadOnly = true;
            cColSEnv.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvs.Columns.Add(cColSEnv);

            DataGridViewTextBoxColumn cColSSysName = new DataGridViewTextBoxColumn();
            cColSSysName.Name = "system_name";
            cColSSysName.HeaderText = "システム名";
            cColSSysName.Width = 130;
            cColSSysName.ReadOnly = true;
            cColSSysName.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvs.Columns.Add(cColSSysName);

            DataGridViewTextBoxColumn cColSType = new DataGridViewTextBoxColumn();
            cColSType.Name = "service_type";
            cColSType.HeaderText = "サービス種類コード";
            cColSType.Width = 120;
            cColSType.ReadOnly = true;
            // 列を表示するか
            cColSType.Visible = false;
            cColSType.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvs.Columns.Add(cColSType);

            DataGridViewTextBoxColumn cColSTypeName = new DataGridViewTextBoxColumn();
            cColSTypeName.Name = "service_type_name";
            cColSTypeName.HeaderText = "サービス種類";
            cColSTypeName.Width = 120;
            cColSTypeName.ReadOnly = true;
            // 列を表示するか
            cColSTypeName.Visible = false;
            cColSTypeName.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvs.Columns.Add(cColSTypeName);

            DataGridViewTextBoxColumn cColSName = new DataGridViewTextBoxColumn();
            cColSName.Name = "service_name";
            cColSName.HeaderText = "サービス種別";
            cColSName.Width = 120;
            cColSName.ReadOnly = true;
            cColSName.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvs.Columns.Add(cColSName);

            DataGridViewTextBoxColumn cColSTitle = new DataGridViewTextBoxColumn();
            cColSTitle.Name = "service_title";
            cColSTitle.HeaderText = "サービス内容　タイトル";
            cColSTitle.Width = 300;
            cColSTitle.ReadOnly = true;
            cColSTitle.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvs.Columns.Add(cColSTitle);

            DataGridViewTextBoxColumn cColKikan = new DataGridViewTextBoxColumn();
            cColKikan.Name = "kikan_print";
            cColKikan.HeaderText = "期間印刷";
            cColKikan.Width = 100;
            cColKikan.ReadOnly = true;
            cColKikan.SortMode = DataGridViewColumnSortMode.NotSortable;
            // The kikan_print and tanitanka_print cells are bottom-centered, unlike the other
            // columns, which keep the default alignment.
            cColKikan.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            dgvs.Columns.Add(cColKikan);

            DataGridViewTextBoxColumn cColTanitanka = new DataGridViewTextBoxColumn();
            cColTanitanka.Name = "tanitanka_print";
            cColTanitanka.HeaderText = "単位数単価の印刷";
            cColTanitanka.Width = 150;
            cColTanitanka.ReadOnly = true;
            cColTanitanka.SortMode = DataGridViewColumnSortMode.NotSortable;
            cColTanitanka.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            dgvs.Columns.Add(cColTanitanka);

            // サービス種類設定
            Service_Title.MaxByte = 100;

			// The two handlers on each side enforce one rule from both directions. Checking
			// ExpandSougoukei sets PrintIryoukoujo to "0", and PrintIryoukoujo becoming "1"
			// unchecks ExpandSougoukei. Neither handler acts on the opposite state, so the change
			// each one makes does not set off a second change and the pair cannot loop.
			Seikyuu_ExpandSougoukei.CheckedChanged += new EventHandler((a, b) =>
			{
				if (Seikyuu_ExpandSougoukei.Checked)
				{
					Seikyuu_PrintIryoukoujo.Value = "0";
				}
			});

			// Same pairing for the Ryousyuu_ controls, independent of the Seikyuu_ pair.
			Ryousyuu_ExpandSougoukei.CheckedChanged += new EventHandler((a, b) =>
			{
				if (Ryousyuu_ExpandSougoukei.Checked)
				{
					Ryousyuu_PrintIryoukoujo.Value = "0";
				}
			});

			Seikyuu_PrintIryoukoujo.ValueChanged += new EventHandler((a, b) =>
			{
				if (Seikyuu_PrintIryoukoujo.Value == "1")
				{
					Seikyuu_ExpandSougoukei.Checked = false;
				}
			});

			Ryousyuu_PrintIryoukoujo.ValueChanged += new EventHandler((a, b) =>
			{
				if (Ryousyuu_PrintIryoukoujo.Value == "1")
				{
					Ryousyuu_ExpandSougoukei.Checked = false;
				}
			});

			// Bikou ends up enabled exactly when PrintRiyoubi is not "1". For "1" it stays
			// disabled; for any other value it is re-enabled. The handler runs only on a change,
			// so the initial Enabled state depends on whatever first sets the value.
			Seikyuu_PrintRiyoubi.ValueChanged += new EventHandler((a, b) =>
			{
				Seikyuu_Bikou.Enabled = false;
				if (Seikyuu_PrintRiyoubi.Value != "1")
					Seikyuu_Bikou.Enabled = true;
			});

			// Mirror of the Seikyuu_ handler for the Ryousyuu_ controls.
			Ryousyuu_PrintRiyoubi.ValueChanged += new EventHandler((a, b) =>
			{
				Ryousyuu_Bikou.Enabled = false;
				if (Ryousyuu_PrintRiyoubi.Value != "1")
					Ryousyuu_Bikou.Enabled = true;
			});

			// 全銀フォーマット使用する/しない　切り替え時のコントロールの活性変更
			zenginEnable.CheckedChanged += new EventHandler(onZenginEnableCheckChanged);
			// 金融機関コード チェックサム計算・入力
			kinyu_bank_code.TextChangedEvent += new EventHandler(onKinyuBankCodeTextChanged);
			// 再引落対象 ● 変更時のコントロールの活性変更
			kinyu_yutyo_Saisyori.CheckedChanged += new EventHandler(onKinyuYutyoSaisyoriCheckChanged);

			// 固定桁送り
			itaku_Code.textPadLeft = true;
			// Left padding goes to the five fields marked numInput above.
			itaku_kokyaku_No.textPadLeft = true;
			kinyu_bank_code.textPadLeft = true;
			kinyu_branch_code.textPadLeft = true;
			kinyu_koza_No.textPadLeft = true;

			// 環境設定一覧 入力チェック
			((IInput)dataGridViewEnvList).CheckEvent += new CheckEventHandler(delegate()
			{
				// システムの取得
				List<GarleLix.EnvMst> tempEnvList = new List<GarleLix.EnvMst>();
				// Collects the checked environments by looking each one up again with
				// getWorkableEnv, using the row's system_id and env_name cells. Any null result is
				// still added, and the zengin loop later skips it through its null test.
				foreach (DataGridViewRow row in this.dataGridViewEnvList.Rows)
				{
					// Only rows whose target_flg cell reads "1" are collected. Unchecked rows play
					// no part in either check.
					if (row.Cells["target_flg"].Value.ToString() == "1")
					{
						GarleLix.EnvMst tempEnv = GarleLix.EnvManager.getWorkableEnv(
							row.Cells["system_id"].Value.ToString(), row.Cells["env_name"].Value.ToString());
						tempEnvList.Add(tempEnv);
					}
				}

				// チェックONが無い場合はエラー
				if (tempEnvList.Count <= 0)
				{
					// With no row checked, the exception carries the env grid and tabPageCommon
					// along with the message.
					throw new InputControlException(this.dataGridViewEnvList, this.tabPageCommon, "使用する環境をチェックONにしてください");
				}

				// 全銀協がONの場合
				if (zenginEnable.Value == "1")
				{
					// 対象の環境で全銀協がONになっていないかを確認する。
					string thisKey = null;
					// thisKey stays null when there is no working configuration or its KEY is
					// empty. When a KEY is present, that saved configuration is excluded below, so
					// editing it does not collide with its own stored entry.
					if (workingConfigData_ != null && workingConfigData_.KEY != "")
					{
						// 登録の場合はキーが入っているはず。
						thisKey = workingConfigData_.KEY;
					}

					// データベースに登録されているコンフィギュレーションリストを取得
					List<ConfigData> configList = DataAccess.GetConfigList();
					// Every saved configuration with ZENGIN_ENABLE "1" other than thisKey is
					// scanned for a checked environment that matches a checked row here on both
					// SYSTEM_ID and ENV_NAME. Example: saved config A has zengin on with (S1, E1)
					// checked. A new config with zengin on and (S1, E1) checked throws, naming A,
					// while editing A itself skips A.
					if (configList != null && configList.Count > 0)
					{
						foreach (EnvMst env in tempEnvList)
						{
							if (env != null && env.SYSTEM_ID != null && env.ENV_NAME != null)
							{
								// For each checked environment, every saved configuration is
								// scanned. The work grows with environments times configurations
								// times their ENV_LIST entries.
								foreach (ConfigData confData in configList)
								{
									// Keyが同じものは対象外
									if (confData.KEY != thisKey && confData.ZENGIN_ENABLE == "1")
									{
										foreach (ConfigData.Env envData in confData.ENV_LIST)
										{
											// Only environments checked in the saved configuration
											// count. One that is listed there with TARGET_FLG 0
											// does not block.
											if (envData.TARGET_FLG.ToString() == "1" && env.SYSTEM_ID == envData.SYSTEM_ID && env.ENV_NAME == envData.ENV_NAME)
											{
												// The first conflict found ends the check. The
												// message gives the conflicting configuration's NAME
												// and the environment, with the system name resolved
												// through GetSysName.
												throw new InputControlException(this.dataGridViewEnvList, this.tabPageCommon, "" +
													"既に全銀協フォーマットの作成が有効となっています。"+ System.Environment.NewLine +
													"二重引落が発生するおそれがあります。"+ System.Environment.NewLine +
													System.Environment.NewLine +
													"設定名:\t" + confData.NAME + System.Environment.NewLine +
													"ｼｽﾃﾑID:\t" + env.SYSTEM_ID + System.Environment.NewLine+
													"ｼｽﾃﾑ名:\t" + FlowersNEXT.GetSysName(env.SYSTEM_ID) + System.Environment.NewLine+
													"環境名:\t" + env.ENV_NAME);
											}
										}
									}
								}
							}
						}
					}
				}
			});

			// 請求書 請求合計欄拡大印字 医療費控除額とのチェック
			((IInput)Seikyuu_ExpandSougoukei).CheckEvent += new CheckEventHandler(delegate()
			{
				// Validation-time counterpart of the handler pair above. If both values are still
				// "1", the error is attached to PrintIryoukoujo on tabPageSeikyuu.
				if (Seikyuu_ExpandSougoukei.Value == "1" && Seikyuu_PrintIryoukoujo.Value == "1")
				{
					throw new InputControlException(Seikyuu_PrintIryoukoujo, this.tabPageSeikyuu,
						"請求合計欄を拡大印字する場合、医療費控除額は印字できません");
				}
			});
			// 領収証 請求合計欄拡大印字 医療費控除額とのチェック
			((IInput)Ryousyuu_ExpandSougoukei).CheckEvent += new CheckEventHandler(delegate()
			{
				// Same rule for the Ryousyuu_ pair, reported on tabPageRyousyuu.
				if (Ryousyuu_ExpandSougoukei.Value == "1" && Ryousyuu_PrintIryoukoujo.Value == "1")
				{
					throw new InputControlException(Ryousyuu_PrintIryoukoujo, this.tabPageRyousyuu,
						"請求合計欄を拡大印字する場合、医療費控除額は印字できません");
				}
			});

			// サービス種別の入力でタイトルを記入
			Service_Title.TextChangedEvent += new EventHandler(onServiceTitleTextChanged);

			// Kikan_Print and Tanitanka_Print react on ValueChanged. Service_Title instead uses
			// the custom TextChangedEvent, as kinyu_bank_code does.
			Kikan_Print.ValueChanged += new EventHandler(onKikanPrintChanged);
			Tanitanka_Print.ValueChanged += new EventHandler(onTanitankaPrintChanged);

			// 請求先郵便番号
			Seikyuu_Adr.ValueChanged += new EventHandler(onSeikyuuAddrValueChanged);
			// 領収証請求先郵便番号
			Ryousyuu_Seikyuu_Adr.ValueChanged += new EventHandler(onRyousyuuSeikyuuAddrValueChanged);

			// アシスタンスヘルプの登録
			initAssistableControl(dataGridViewConfigList, "");
			// Each initAssistableControl call pairs a control with its help text;
			// dataGridViewConfigList is given an empty text.
			initAssistableControl(buttonCreate, "新しい設定を作成します。");
			initAssistableControl(buttonEdit, "登録済の設定の訂正を行います。");
			initAssistableControl(buttonDelete, "登録済の設定を削除します。");
			initAssistableControl(buttonCopy, "登録済の設定をコピーして、新しい設定を作成します。");
			initAssistableControl(buttonClose, "「てんとう虫」の設定を終了します。");
			// The buttonSave and buttonBack texts describe saving and discarding the current
			// input. The two arrow buttons share one text.
			initAssistableControl(buttonSave, "入力中の内容で設定を登録します。");
			initAssistableControl(buttonBack, "設定の入力を終了します。入力中の内容は破棄されます。");
			initAssistableControl(buttonPreviewSeikyuu, "現在の入力内容で、請求書のサンプルプレビューを表示します。");
			initAssistableControl(buttonPreviewRyousyuu, "現在の入力内容で、領収証のサンプルプレビューを表示します。");
			initAssistableControl(ConfigName, "登録内容のタイトルを設定します。");
			initAssistableControl(dataGridViewEnvList, "チェックONの環境のデータで請求・領収証を印字します。  ▲/▼で印字順序を変更できます。");
			initAssistableControl(SingleSumup, "チェックONの場合、システム内の複数サービス種を合算して１枚の請求書または領収証に印字します。");
			initAssistableControl(buttonUp, "選択中の環境の印字順序を変更します。");
			initAssistableControl(buttonDown, "選択中の環境の印字順序を変更します。");
			initAssistableControl(SeikyuumotoUseFN, "チェックONの場合、請求元事業所名称をFLOWERS NEXT本体の設定から取得します。");
			initAssistableControl(Seikyuumoto1, "請求元事業所名称印字欄の１行目のテキストを設定します。");
			initAssistableControl(Seikyuumoto2, "請求元事業所名称印字欄の２行目のテキストを設定します。");
			initAssistableControl(Seikyuumoto3, "請求元事業所名称印字欄の３行目のテキストを設定します。");
			initAssistableControl(Seikyuumoto4, "請求元事業所名称印字欄の４行目のテキストを設定します。");
			initAssistableControl(Seikyuumoto5, "請求元事業所名称印字欄の５行目のテキストを設定します。");
			initAssistableControl(Seikyuusaki, "請求先欄に印字する情報を選択します。");
			initAssistableControl(SeikyuusakiLocale, "請求先の印字位置を調整します。");
			initAssistableControl(SeikyuuNengetuLocale, "請求年月・案内文の印字位置を調整します。");

			// 請求書設定
			initAssistableControl(Seikyuu_Title, "請求書タイトルを設定します。（全角１５文字まで）", seikyuuImgUserControl1.labelTitle);
			// The Seikyuu_ calls pass a third argument, a label of seikyuuImgUserControl1. Several
			// controls share one label; for example, Seikyuu_Title and Seikyuu_TitleCopy both pass
			// labelTitle.
			initAssistableControl(Seikyuu_TitleCopy, "控えに印字する請求書タイトルを設定します。（全角１５文字まで）", seikyuuImgUserControl1.labelTitle);
			initAssistableControl(Seikyuu_PrintIssueDate, "発行年月日の印字可否を設定します。", seikyuuImgUserControl1.labelIssueDate);
			initAssistableControl(Seikyuu_TitleIssue, "発行年月日の項目名を設定します。（全角１５文字まで）", seikyuuImgUserControl1.labelIssueDate);
			initAssistableControl(Seikyuu_TitleSougoukei, "請求金額欄の項目名を設定します。（全角８文字まで）", seikyuuImgUserControl1.labelSougoukei);
			initAssistableControl(Seikyuu_ExpandSougoukei, "チェックONの場合、請求金額欄を拡大印字します。（拡大する場合、医療費控除は印字できません）", seikyuuImgUserControl1.labelSougoukei);
			initAssistableControl(Seikyuu_PrintIryoukoujo, "医療費控除額の印字可否を設定します。（印字する場合、請求金額欄の拡大はできません）", seikyuuImgUserControl1.labelIryoukoujo);
			initAssistableControl(Seikyuu_PrintSeikyuuType, "金融機関が設定されている場合に、引落しマークを印字するかどうかを設定します。", seikyuuImgUserControl1.labelSeikyuuType);
			initAssistableControl(Seikyuu_PrintKyotakusien, "居宅支援事業所名称の印字可否を設定します。", seikyuuImgUserControl1.labelKyotakusien);
			initAssistableControl(Seikyuu_PrintDebitDate, "金融機関が設定されている場合に、引落し年月日記入欄を印字するかどうかを設定します。", seikyuuImgUserControl1.labelBikou);
			initAssistableControl(Seikyuu_PrintShade, "明細欄を網掛け印字するかどうかを設定します。", seikyuuImgUserControl1.labelDetail);
			initAssistableControl(Seikyuu_PrintPage, "枠外右下に利用者名＋ページ番号を印字するかどうかを設定します。", seikyuuImgUserControl1.labelPage);
			initAssistableControl(Seikyuu_Comment, "枠外下部に印字するコメント文章を設定します。（全角５０文字まで）", seikyuuImgUserControl1.labelComment);
			initAssistableControl(Seikyuu_PrintRiyoubi, "備考欄に利用日を印字するかどうかを設定します。しない場合は備考に入力した内容が印刷されます。", seikyuuImgUserControl1.labelBikou);
			initAssistableControl(Seikyuu_Bikou, "備考欄に印刷される内容を設定します。(全角４５文字×５行まで)[ﾌﾟﾚﾋﾞｭｰ]ﾎﾞﾀﾝをｸﾘｯｸすると印刷ｲﾒｰｼﾞが確認できます。"
				, seikyuuImgUserControl1.labelBikou);
			initAssistableControl(Seikyuu_Pattern, "出力パターン（レイアウト）を設定します。", seikyuuImgUserControl1.labelMessage);
			// 治療家版追加項目
			initAssistableControl(Seikyuu_PrintStampSpace, "備考欄に領収捺印枠を印字するかどうかを設定します。"
				, seikyuuImgUserControl1.labelStamp);
			// PrintStampSpace and PrintStampSpaceHikae share the same text and labelStamp.
			initAssistableControl(Seikyuu_PrintStampSpaceHikae, "備考欄に領収捺印枠を印字するかどうかを設定します。"
				, seikyuuImgUserControl1.labelStamp);
			initAssistableControl(Seikyuu_TitleSougoukeiHikae, "請求金額欄の項目名を設定します。（全角８文字まで）", seikyuuImgUserControl1.labelSougoukei);
			initAssistableControl(Seikyuu_Comment_Cp, "枠外下部に印字するコメント文章を設定します。（全角５０文字まで）", seikyuuImgUserControl1.labelComment);
			initAssistableControl(Seikyuu_Seikyuu_Nengetsu_Comment, "請求年月右に印字するコメント文書を設定します（全角１５文字まで）", seikyuuImgUserControl1.labelYYMM);
			initAssistableControl(Seikyuu_Seikyuu_Comment, "案内文に印字するコメント文章を設定します。（全角５０文字まで）", seikyuuImgUserControl1.labelMessage);
			initAssistableControl(Seikyuu_Rino, "利用者番号の印字可否を設定します。", seikyuuImgUserControl1.labelSeikyuusaki);
			initAssistableControl(Seikyuu_Adr, "住所の印字可否を設定します。", seikyuuImgUserControl1.labelSeikyuusaki);
			initAssistableControl(Seikyuu_Postmark, "〒マークの印字可否を設定します。", seikyuuImgUserControl1.labelSeikyuusaki);

			// 領収証設定
			initAssistableControl(Ryousyuu_Title, "領収証タイトルを設定します。（全角１５文字まで）", ryousyuuImgUserControl1.labelTitle);
			// The Ryousyuu_ calls mirror the Seikyuu_ ones with ryousyuuImgUserControl1 labels.
			// Ryousyuu_PrintPaidDate takes the labelBikou slot that Seikyuu_PrintDebitDate uses.
			initAssistableControl(Ryousyuu_TitleCopy, "控えに印字する領収証タイトルを設定します。（全角１５文字まで）", ryousyuuImgUserControl1.labelTitle);
			initAssistableControl(Ryousyuu_PrintIssueDate, "発行年月日の印字可否を設定します。", ryousyuuImgUserControl1.labelIssueDate);
			initAssistableControl(Ryousyuu_TitleIssue, "発行年月日の項目名を設定します。（全角１５文字まで）", ryousyuuImgUserControl1.labelIssueDate);
			initAssistableControl(Ryousyuu_TitleSougoukei, "領収金額欄の項目名を設定します。（全角８文字まで）", ryousyuuImgUserControl1.labelSougoukei);
			initAssistableControl(Ryousyuu_ExpandSougoukei, "領収金額欄を拡大印字する場合にチェックONにします。（拡大する場合、医療費控除は印字できません）", ryousyuuImgUserControl1.labelSougoukei);
			initAssistableControl(Ryousyuu_PrintIryoukoujo, "医療費控除額の印字可否を設定します。（印字する場合、請求金額欄の拡大はできません）", ryousyuuImgUserControl1.labelIryoukoujo);
			initAssistableControl(Ryousyuu_PrintSeikyuuType, "金融機関が設定されている場合に、引落しマークを印字するかどうかを設定します。", ryousyuuImgUserControl1.labelSeikyuuType);
			initAssistableControl(Ryousyuu_PrintKyotakusien, "居宅支援事業所名称の印字可否を設定します。", ryousyuuImgUserControl1.labelKyotakusien);
			initAssistableControl(Ryousyuu_PrintPaidDate, "備考欄に領収年月日記入欄を印字するかどうかを設定します。", ryousyuuImgUserControl1.labelBikou);
			initAssistableControl(Ryousyuu_PrintStampSpace, "備考欄に領収捺印枠を印字するかどうかを設定します。", ryousyuuImgUserControl1.labelStamp);
			initAssistableControl(Ryousyuu_PrintShade, "明細欄を網掛け印字するかどうかを設定します。", ryousyuuImgUserControl1.labelDetail);
			initAssistableControl(Ryousyuu_PrintPage, "枠外右下に利用者名＋ページ番号を印字するかどうかを設定します。", ryousyuuImgUserControl1.labelPage);
			initAssistableControl(Ryousyuu_Comment, "枠外下部に印字するコメント文章を設定します。（全角５０文字まで）", ryousyuuImgUserControl1.labelComment);
			initAssistableControl(Ryousyuu_PrintRiyoubi, "備考欄に利用日を印字するかどうかを設定します。しない場合は備考に入力した内容が印刷されます。", ryousyuuImgUserControl1.labelBikou);
			initAssistableControl(Ryousyuu_Bikou, "備考欄に印刷される内容を設定します。(全角４５文字×５行まで)[ﾌﾟﾚﾋﾞｭｰ]ボタンをクリックすると印刷ｲﾒｰｼﾞが確認できます。"
				, ryousyuuImgUserControl1.labelBikou);
			initAssistableControl(Ryousyuu_Pattern, "出力パターン（レイアウト）を設定します。", ryousyuuImgUserControl1.labelMessage);
			// 治療家版追加項目
			initAssistableControl(Ryousyuu_PrintStampSpaceHikae, "備考欄に領収捺印枠を印字するかどうかを設定します。"
				, ryousyuuImgUserControl1.labelStamp);
			initAssistableControl(Ryousyuu_TitleSougoukeiHikae, "領収金額欄の項目名を設定します。（全角８文字まで）", ryousyuuImgUserControl1.labelSougoukei);
			initAssistableControl(Ryousyuu_Comment_Cp, "枠外下部に印字するコメント文章を設定します。（全角５０文字まで）", ryousyuuImgUserControl1.labelComment);
			initAssistableControl(Ryousyuu_Seikyuu_Nengetsu_Comment, "請求年月右に印字するコメント文書を設定します（全角１５文字まで）", ryousyuuImgUserControl1.labelYYMM);
			initAssistableControl(Ryousyuu_Seikyuu_Comment, "案内文に印字するコメント文章を設定します。（全角５０文字まで）", ryousyuuImgUserControl1.labelMessage);
			initAssistableControl(Ryousyuu_Seikyuu_Rino, "利用者番号の印字可否を設定します。", ryousyuuImgUserControl1.labelSeikyuusaki);
			initAssistableControl(Ryousyuu_Seikyuu_Adr, "住所の印字可否を設定します。", ryousyuuImgUserControl1.labelSeikyuusaki);
			initAssistableControl(Ryousyuu_Seikyuu_Postmark, "〒マークの印字可否を設定します。", ryousyuuImgUserControl1.labelSeikyuusaki);


			// 全銀フォーマット設定
			initAssistableControl(zenginEnable, "全銀協預金口座振替するかどうかを設定します。");
			
			// The zengin and format_ controls are registered without an image label.
			initAssistableControl(itaku_Code, "金融機関から割り振られた10桁の数字を入力します。");
			initAssistableControl(itaku_Name, "引落を行う事業所（法人）の名称を記載します。");
			initAssistableControl(itaku_Yomi, "引落を行う事業所（法人）のヨミガナを記載します。");
			initAssistableControl(itaku_kokyaku_No, "事業所が決める10桁の識別用コードを入力します。");
			initAssistableControl(kinyu_bank_Name, "振替を依頼する金融機関名を入力します。");
			initAssistableControl(kinyu_bank_Yomi, "金融機関名のヨミガナを入力します。（省略可能）");
			initAssistableControl(kinyu_branch_Name, "金融機関の支店名を入力します。");
			initAssistableControl(kinyu_branch_Yomi, "支店名のヨミガナを入力します。（省略可能）");
			initAssistableControl(kinyu_bank_code, "4桁の統一金融機関コードを入力します。（ゆうちょ銀行の場合は「9900」と入力します。）");
			initAssistableControl(kinyu_branch_code, "依頼先の支店の支店コードを入力します。");
			initAssistableControl(kinyu_yokin_Syumoku, "口座種目を入力します。");
			initAssistableControl(kinyu_koza_No, "口座番号を入力します。ゆうちょ銀行の場合は、先頭の１桁を入力しないでください。");
			initAssistableControl(kinyu_yutyo_Saisyori, "ゆうちょ銀行の場合に、再振替の有無を設定します。");
			
			initAssistableControl(hikiotoshi_month, "処理月度を設定します。");
			initAssistableControl(hikiotoshi_day, "引落日を設定します。");
			initAssistableControl(hikiotoshi_day_2nd, "再引落日を設定します。");
			
			initAssistableControl(format_kokyaku_no_sel, "顧客番号の下１０桁に使用する設定値を選択します。");
			initAssistableControl(format_record_cr, "全銀協ファイルフォーマットで改行コードの有無を設定します。");
			initAssistableControl(format_file_eof, "全銀協ファイルフォーマットでＥＯＦコードの有無を設定します。");

			// 請求書フォントタイプの説明
			initAssistableControl(configFontTypeControl1, "請求先住所の印字文字のフォントとサイズを指定します。", seikyuuImgUserControl1.labelSeikyuusaki);
			// Font controls 1 to 8 point at seikyuuImgUserControl1 labels, and 9 to 16 at the
			// matching ryousyuuImgUserControl1 labels, in the same order of fields.
			initAssistableControl(configFontTypeControl2, "請求先名の印字文字のフォントとサイズを指定します。", seikyuuImgUserControl1.labelSeikyuusaki);
			initAssistableControl(configFontTypeControl3, "請求元の印字文字のフォントとサイズを指定します。", seikyuuImgUserControl1.labelSeikyuumoto);
			initAssistableControl(configFontTypeControl4, "請求期間の印字文字のフォントとサイズを指定します。", seikyuuImgUserControl1.labelKikan);
			initAssistableControl(configFontTypeControl5, "請求金額の印字文字のフォントとサイズを指定します。", seikyuuImgUserControl1.labelSougoukei);
			initAssistableControl(configFontTypeControl6, "利用明細の印字文字のフォントとサイズを指定します。", seikyuuImgUserControl1.labelDetail);
			initAssistableControl(configFontTypeControl7, "支援事業所の印字文字のフォントとサイズを指定します。", seikyuuImgUserControl1.labelKyotakusien);
			initAssistableControl(configFontTypeControl8, "備考欄の印字文字のフォントとサイズを指定します。", seikyuuImgUserControl1.labelBikou);

			// 領収証フォントタイプの説明
			initAssistableControl(configFontTypeControl9, "請求先住所の印字文字のフォントとサイズを指定します。", ryousyuuImgUserControl1.labelSeikyuusaki);
			initAssistableControl(configFontTypeControl10, "請求先名の印字文字のフォントとサイズを指定します。", ryousyuuImgUserControl1.labelSeikyuusaki);
			initAssistableControl(configFontTypeControl11, "請求元の印字文字のフォントとサイズを指定します。", ryousyuuImgUserControl1.labelSeikyuumoto);
			initAssistableControl(configFontTypeControl12, "請求期間の印字文字のフォントとサイズを指定します。", ryousyuuImgUserControl1.labelKikan);
			initAssistableControl(configFontTypeControl13, "請求金額の印字文字のフォントとサイズを指定します。", ryousyuuImgUserControl1.labelSougoukei);
			initAssistableControl(configFontTypeControl14, "利用明細の印字文字のフォントとサイズを指定します。", ryousyuuImgUserControl1.labelDetail);
			initAssistableControl(configFontTypeControl15, "支援事業所の印字文字のフォントとサイズを指定します。", ryousyuuImgUserControl1.labelKyotakusien);
			initAssistableControl(configFontTypeControl16, "備考欄の印字文字のフォントとサイズを指定します。", ryousyuuImgUserControl1.labelBikou);

			// Runs last, so the work mode is applied to a fully populated workingControlList_, to
			// grids that already have their columns and to controls whose handlers are already
			// wired.
			MoveSelectWorkMode("");
		}
	}
}
