namespace Ladybird.Config
{
    partial class ConfigForm
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageCommon = new System.Windows.Forms.TabPage();
            this.tabPageSeikyuu = new System.Windows.Forms.TabPage();
            this.tabPageRyousyuu = new System.Windows.Forms.TabPage();
            this.buttonCreate = new Ladybird.Config.CustomButton();
            this.buttonEdit = new Ladybird.Config.CustomButton();
            this.buttonDelete = new Ladybird.Config.CustomButton();
            this.buttonCopy = new Ladybird.Config.CustomButton();
            this.dataGridViewConfigList = new Ladybird.Config.CustomDataGridView();
            this.labelAssistMsg = new System.Windows.Forms.Label();
            this.groupBoxConfig = new System.Windows.Forms.GroupBox();
            this.groupBoxTargetSystem = new System.Windows.Forms.GroupBox();
            this.groupBoxSeikyuumoto = new System.Windows.Forms.GroupBox();
            this.groupBoxSeikyuusaki = new System.Windows.Forms.GroupBox();
            this.ConfigName = new Ladybird.Config.ConfigTextBox();
            this.buttonSave = new Ladybird.Config.CustomButton();
            this.buttonBack = new Ladybird.Config.CustomButton();
            this.buttonPreviewSeikyuu = new Ladybird.Config.CustomButton();
            this.buttonPreviewRyousyuu = new Ladybird.Config.CustomButton();
            this.buttonUp = new Ladybird.Config.CustomButton();
            this.buttonDown = new Ladybird.Config.CustomButton();
            this.dataGridViewEnvList = new Ladybird.Config.CustomDataGridView();
            this.SingleSumup = new Ladybird.Config.CustomCheckBox();
            this.SeikyuumotoUseFN = new Ladybird.Config.CustomCheckBox();
            this.Seikyuumoto5 = new Ladybird.Config.CustomTextBox();
            this.Seikyuumoto4 = new Ladybird.Config.CustomTextBox();
            this.Seikyuumoto3 = new Ladybird.Config.CustomTextBox();
            this.Seikyuumoto2 = new Ladybird.Config.CustomTextBox();
            this.Seikyuumoto1 = new Ladybird.Config.CustomTextBox();
            this.Seikyuusaki = new Ladybird.Config.ConfigSeikyuusaki();
            this.SeikyuusakiLocale = new Ladybird.Config.ConfigSeikyuusakiLocale();
            this.Seikyuu_Title = new Ladybird.Config.ConfigTextBox();
            this.Seikyuu_TitleCopy = new Ladybird.Config.ConfigTextBox();
            this.Seikyuu_TitleSougoukei = new Ladybird.Config.ConfigTextBox();
            this.Seikyuu_TitleIssue = new Ladybird.Config.ConfigTextBox();
            this.Seikyuu_Comment = new Ladybird.Config.ConfigTextBox();
            this.Seikyuu_PrintPage = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_PrintKyotakusien = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_PrintShade = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_PrintIssueDate = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_PrintSeikyuuType = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_PrintIryoukoujo = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_PrintDebitDate = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_ExpandSougoukei = new Ladybird.Config.CustomCheckBox();
            this.seikyuuImgUserControl1 = new Ladybird.Config.SeikyuuImgUserControl();
            this.Ryousyuu_TitleCopy = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_Title = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_TitleIssue = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_TitleSougoukei = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_Comment = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_PrintPaidDate = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_PrintStampSpace = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_PrintIssueDate = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_PrintSeikyuuType = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_PrintIryoukoujo = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_PrintKyotakusien = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_PrintShade = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_PrintPage = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_ExpandSougoukei = new Ladybird.Config.CustomCheckBox();
            this.ryousyuuImgUserControl1 = new Ladybird.Config.RyousyuuImgUserControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configTextBox1 = new Ladybird.Config.ConfigTextBox();
            this.configTextBox2 = new Ladybird.Config.ConfigTextBox();
            this.groupBoxBank = new System.Windows.Forms.GroupBox();
            this.tabZenginKouza = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.itaku_Code = new Ladybird.Config.ConfigTextBox();
            this.itaku_Name = new Ladybird.Config.ConfigTextBox();
            this.itaku_Yomi = new Ladybird.Config.ConfigTextBox();
            this.itaku_kokyaku_No = new Ladybird.Config.ConfigTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.hikiotoshi_month = new Ladybird.Config.ConfigComboBox();
            this.hikiotoshi_day = new Ladybird.Config.ConfigComboBox();
            this.hikiotoshi_day_2nd = new Ladybird.Config.ConfigComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.kinyu_bank_Name = new Ladybird.Config.ConfigTextBox();
            this.kinyu_bank_code = new Ladybird.Config.ConfigTextBox();
            this.kinyu_branch_Name = new Ladybird.Config.ConfigTextBox();
            this.kinyu_branch_code = new Ladybird.Config.ConfigTextBox();
            this.kinyu_yokin_Syumoku = new Ladybird.Config.ConfigComboBox();
            this.kinyu_koza_No = new Ladybird.Config.ConfigTextBox();
            this.kinyu_bank_Yomi = new Ladybird.Config.ConfigTextBox();
            this.kinyu_branch_Yomi = new Ladybird.Config.ConfigTextBox();
            this.tabZenginFile = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.format_kokyaku_no_sel = new Ladybird.Config.ConfigZengin();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.zenginEnable = new Ladybird.Config.CustomCheckBox();
            this.kinyu_yutyo_Saisyori = new Ladybird.Config.CustomCheckBox();
            this.format_record_cr = new Ladybird.Config.CustomCheckBox();
            this.format_file_eof = new Ladybird.Config.CustomCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonClose = new Ladybird.Config.CustomButton();
            this.Seikyuu_PrintRiyoubi = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_Bikou = new Ladybird.Config.ConfigTextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.configFontTypeControl1 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl2 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl3 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl4 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl7 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl6 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl5 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl8 = new Ladybird.Config.ConfigFontTypeControl();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.configFontTypeControl16 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl15 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl14 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl13 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl12 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl11 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl10 = new Ladybird.Config.ConfigFontTypeControl();
            this.configFontTypeControl9 = new Ladybird.Config.ConfigFontTypeControl();
            this.Seikyuu_Bikou = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_PrintRiyoubi = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_Pattern = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_PrintStampSpace = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_PrintStampSpaceHikae = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_Pattern = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_PrintStampSpaceHikae = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_TitleSougoukeiHikae = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_TitleSougoukeiHikae = new Ladybird.Config.ConfigTextBox();
            this.SeikyuNengetu = new System.Windows.Forms.GroupBox();
            this.SeikyuuNengetuLocale = new Ladybird.Config.ConfigSeikyuusakiLocale();
            this.Seikyuu_Comment_Cp = new Ladybird.Config.ConfigTextBox();
            this.configTextBox4 = new Ladybird.Config.ConfigTextBox();
            this.configTextBox3 = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_Comment_Cp = new Ladybird.Config.ConfigTextBox();
            this.tabPageService = new System.Windows.Forms.TabPage();
            this.serviceNameDataGridView = new Ladybird.Config.CustomDataGridView();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.Service_Title = new Ladybird.Config.ConfigTextBox();
            this.Service_Name = new Ladybird.Config.ConfigTextBox();
            this.System_Name = new Ladybird.Config.ConfigTextBox();
            this.Tanitanka_Print = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_Seikyuu_Comment = new Ladybird.Config.ConfigTextBox();
            this.Seikyuu_Seikyuu_Nengetsu_Comment = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_Seikyuu_Comment = new Ladybird.Config.ConfigTextBox();
            this.Ryousyuu_Seikyuu_Nengetsu_Comment = new Ladybird.Config.ConfigTextBox();
            this.Kikan_Print = new Ladybird.Config.ConfigPrint4();
            this.Seikyuu_Rino = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_Adr = new Ladybird.Config.ConfigPrint();
            this.Seikyuu_Postmark = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_Seikyuu_Postmark = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_Seikyuu_Adr = new Ladybird.Config.ConfigPrint();
            this.Ryousyuu_Seikyuu_Rino = new Ladybird.Config.ConfigPrint();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageCommon.SuspendLayout();
            this.tabPageSeikyuu.SuspendLayout();
            this.tabPageRyousyuu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConfigList)).BeginInit();
            this.groupBoxConfig.SuspendLayout();
            this.groupBoxTargetSystem.SuspendLayout();
            this.groupBoxSeikyuumoto.SuspendLayout();
            this.groupBoxSeikyuusaki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEnvList)).BeginInit();
            this.groupBoxBank.SuspendLayout();
            this.tabZenginKouza.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabZenginFile.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SeikyuNengetu.SuspendLayout();
            this.tabPageService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serviceNameDataGridView)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewConfigList);
            this.splitContainer1.Panel1.Controls.Add(this.buttonCreate);
            this.splitContainer1.Panel1.Controls.Add(this.buttonEdit);
            this.splitContainer1.Panel1.Controls.Add(this.buttonDelete);
            this.splitContainer1.Panel1.Controls.Add(this.buttonCopy);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxConfig);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 664);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 1;
            // 
            // dataGridViewConfigList
            // 
            this.dataGridViewConfigList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewConfigList.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewConfigList.Name = "dataGridViewConfigList";
            this.dataGridViewConfigList.Size = new System.Drawing.Size(860, 168);
            this.dataGridViewConfigList.TabIndex = 0;
            this.dataGridViewConfigList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewConfigList_RowEnter);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCreate.Location = new System.Drawing.Point(874, 6);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(120, 30);
            this.buttonCreate.TabIndex = 1;
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Location = new System.Drawing.Point(874, 40);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(120, 30);
            this.buttonEdit.TabIndex = 2;
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(874, 74);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(120, 30);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Location = new System.Drawing.Point(874, 108);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(120, 30);
            this.buttonCopy.TabIndex = 4;
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // groupBoxConfig
            // 
            this.groupBoxConfig.Controls.Add(this.tabControl1);
            this.groupBoxConfig.Controls.Add(this.buttonSave);
            this.groupBoxConfig.Controls.Add(this.buttonBack);
            this.groupBoxConfig.Controls.Add(this.buttonPreviewSeikyuu);
            this.groupBoxConfig.Controls.Add(this.buttonPreviewRyousyuu);
            this.groupBoxConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConfig.Location = new System.Drawing.Point(0, 0);
            this.groupBoxConfig.Name = "groupBoxConfig";
            this.groupBoxConfig.Size = new System.Drawing.Size(1000, 480);
            this.groupBoxConfig.TabIndex = 0;
            this.groupBoxConfig.Text = "設定内容";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageCommon);
            this.tabControl1.Controls.Add(this.tabPageSeikyuu);
            this.tabControl1.Controls.Add(this.tabPageRyousyuu);
            this.tabControl1.Controls.Add(this.tabZenginKouza);
            this.tabControl1.Controls.Add(this.tabZenginFile);
            this.tabControl1.Controls.Add(this.tabPageService);
            this.tabControl1.Location = new System.Drawing.Point(6, 20);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(860, 452);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageCommon
            // 
            this.tabPageCommon.Controls.Add(this.ConfigName);
            this.tabPageCommon.Controls.Add(this.groupBoxTargetSystem);
            this.tabPageCommon.Controls.Add(this.groupBoxSeikyuumoto);
            this.tabPageCommon.Controls.Add(this.groupBoxSeikyuusaki);
            this.tabPageCommon.Controls.Add(this.SeikyuNengetu);
            this.tabPageCommon.Location = new System.Drawing.Point(4, 25);
            this.tabPageCommon.Name = "tabPageCommon";
            this.tabPageCommon.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCommon.Size = new System.Drawing.Size(852, 423);
            this.tabPageCommon.TabIndex = 0;
            this.tabPageCommon.Text = "共通設定";
            this.tabPageCommon.UseVisualStyleBackColor = true;
            // 
            // ConfigName
            // 
            this.ConfigName.Caption = "設定名";
            this.ConfigName.Location = new System.Drawing.Point(6, 6);
            this.ConfigName.Name = "ConfigName";
            this.ConfigName.Size = new System.Drawing.Size(600, 24);
            this.ConfigName.TabIndex = 0;
            // 
            // groupBoxTargetSystem
            // 
            this.groupBoxTargetSystem.Controls.Add(this.dataGridViewEnvList);
            this.groupBoxTargetSystem.Controls.Add(this.buttonUp);
            this.groupBoxTargetSystem.Controls.Add(this.buttonDown);
            this.groupBoxTargetSystem.Controls.Add(this.SingleSumup);
            this.groupBoxTargetSystem.Controls.Add(this.zenginEnable);
            this.groupBoxTargetSystem.Location = new System.Drawing.Point(6, 36);
            this.groupBoxTargetSystem.Name = "groupBoxTargetSystem";
            this.groupBoxTargetSystem.Size = new System.Drawing.Size(410, 300);
            this.groupBoxTargetSystem.TabIndex = 1;
            this.groupBoxTargetSystem.Text = "対象システム";
            // 
            // dataGridViewEnvList
            // 
            this.dataGridViewEnvList.Location = new System.Drawing.Point(8, 22);
            this.dataGridViewEnvList.Name = "dataGridViewEnvList";
            this.dataGridViewEnvList.Size = new System.Drawing.Size(348, 214);
            this.dataGridViewEnvList.TabIndex = 0;
            this.dataGridViewEnvList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEnvList_CellEndEdit);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(362, 22);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(40, 40);
            this.buttonUp.TabIndex = 1;
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(362, 68);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(40, 40);
            this.buttonDown.TabIndex = 2;
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // SingleSumup
            // 
            this.SingleSumup.Location = new System.Drawing.Point(8, 244);
            this.SingleSumup.Name = "SingleSumup";
            this.SingleSumup.Size = new System.Drawing.Size(394, 22);
            this.SingleSumup.TabIndex = 3;
            this.SingleSumup.Text = "複数サービスを合算して印字する";
            this.SingleSumup.UseVisualStyleBackColor = true;
            // 
            // zenginEnable
            // 
            this.zenginEnable.Location = new System.Drawing.Point(8, 270);
            this.zenginEnable.Name = "zenginEnable";
            this.zenginEnable.Size = new System.Drawing.Size(394, 22);
            this.zenginEnable.TabIndex = 4;
            this.zenginEnable.Text = "全銀協フォーマットを作成する";
            this.zenginEnable.UseVisualStyleBackColor = true;
            // 
            // groupBoxSeikyuumoto
            // 
            this.groupBoxSeikyuumoto.Controls.Add(this.SeikyuumotoUseFN);
            this.groupBoxSeikyuumoto.Controls.Add(this.Seikyuumoto1);
            this.groupBoxSeikyuumoto.Controls.Add(this.Seikyuumoto2);
            this.groupBoxSeikyuumoto.Controls.Add(this.Seikyuumoto3);
            this.groupBoxSeikyuumoto.Controls.Add(this.Seikyuumoto4);
            this.groupBoxSeikyuumoto.Controls.Add(this.Seikyuumoto5);
            this.groupBoxSeikyuumoto.Location = new System.Drawing.Point(424, 36);
            this.groupBoxSeikyuumoto.Name = "groupBoxSeikyuumoto";
            this.groupBoxSeikyuumoto.Size = new System.Drawing.Size(420, 196);
            this.groupBoxSeikyuumoto.TabIndex = 2;
            this.groupBoxSeikyuumoto.Text = "請求元";
            // 
            // SeikyuumotoUseFN
            // 
            this.SeikyuumotoUseFN.Location = new System.Drawing.Point(8, 22);
            this.SeikyuumotoUseFN.Name = "SeikyuumotoUseFN";
            this.SeikyuumotoUseFN.Size = new System.Drawing.Size(404, 22);
            this.SeikyuumotoUseFN.TabIndex = 0;
            this.SeikyuumotoUseFN.Text = "請求元をFLOWERS NEXTから取得する";
            this.SeikyuumotoUseFN.UseVisualStyleBackColor = true;
            // 
            // Seikyuumoto1
            // 
            this.Seikyuumoto1.Location = new System.Drawing.Point(8, 48);
            this.Seikyuumoto1.Name = "Seikyuumoto1";
            this.Seikyuumoto1.Size = new System.Drawing.Size(404, 22);
            this.Seikyuumoto1.TabIndex = 1;
            this.Seikyuumoto1.Title = "請求元１行目";
            // 
            // Seikyuumoto2
            // 
            this.Seikyuumoto2.Location = new System.Drawing.Point(8, 76);
            this.Seikyuumoto2.Name = "Seikyuumoto2";
            this.Seikyuumoto2.Size = new System.Drawing.Size(404, 22);
            this.Seikyuumoto2.TabIndex = 2;
            this.Seikyuumoto2.Title = "請求元２行目";
            // 
            // Seikyuumoto3
            // 
            this.Seikyuumoto3.Location = new System.Drawing.Point(8, 104);
            this.Seikyuumoto3.Name = "Seikyuumoto3";
            this.Seikyuumoto3.Size = new System.Drawing.Size(404, 22);
            this.Seikyuumoto3.TabIndex = 3;
            this.Seikyuumoto3.Title = "請求元３行目";
            // 
            // Seikyuumoto4
            // 
            this.Seikyuumoto4.Location = new System.Drawing.Point(8, 132);
            this.Seikyuumoto4.Name = "Seikyuumoto4";
            this.Seikyuumoto4.Size = new System.Drawing.Size(404, 22);
            this.Seikyuumoto4.TabIndex = 4;
            this.Seikyuumoto4.Title = "請求元４行目";
            // 
            // Seikyuumoto5
            // 
            this.Seikyuumoto5.Location = new System.Drawing.Point(8, 160);
            this.Seikyuumoto5.Name = "Seikyuumoto5";
            this.Seikyuumoto5.Size = new System.Drawing.Size(404, 22);
            this.Seikyuumoto5.TabIndex = 5;
            this.Seikyuumoto5.Title = "請求元５行目";
            // 
            // groupBoxSeikyuusaki
            // 
            this.groupBoxSeikyuusaki.Controls.Add(this.Seikyuusaki);
            this.groupBoxSeikyuusaki.Controls.Add(this.label1);
            this.groupBoxSeikyuusaki.Controls.Add(this.SeikyuusakiLocale);
            this.groupBoxSeikyuusaki.Location = new System.Drawing.Point(424, 236);
            this.groupBoxSeikyuusaki.Name = "groupBoxSeikyuusaki";
            this.groupBoxSeikyuusaki.Size = new System.Drawing.Size(420, 120);
            this.groupBoxSeikyuusaki.TabIndex = 3;
            this.groupBoxSeikyuusaki.Text = "請求先";
            // 
            // Seikyuusaki
            // 
            this.Seikyuusaki.Location = new System.Drawing.Point(8, 22);
            this.Seikyuusaki.Name = "Seikyuusaki";
            this.Seikyuusaki.Size = new System.Drawing.Size(400, 63);
            this.Seikyuusaki.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "印字位置";
            // 
            // SeikyuusakiLocale
            // 
            this.SeikyuusakiLocale.Location = new System.Drawing.Point(80, 86);
            this.SeikyuusakiLocale.Name = "SeikyuusakiLocale";
            this.SeikyuusakiLocale.Size = new System.Drawing.Size(232, 23);
            this.SeikyuusakiLocale.TabIndex = 2;
            // 
            // SeikyuNengetu
            // 
            this.SeikyuNengetu.Controls.Add(this.label2);
            this.SeikyuNengetu.Controls.Add(this.SeikyuuNengetuLocale);
            this.SeikyuNengetu.Location = new System.Drawing.Point(424, 360);
            this.SeikyuNengetu.Name = "SeikyuNengetu";
            this.SeikyuNengetu.Size = new System.Drawing.Size(420, 56);
            this.SeikyuNengetu.TabIndex = 4;
            this.SeikyuNengetu.Text = "請求年月・案内文";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "印字位置";
            // 
            // SeikyuuNengetuLocale
            // 
            this.SeikyuuNengetuLocale.Location = new System.Drawing.Point(80, 22);
            this.SeikyuuNengetuLocale.Name = "SeikyuuNengetuLocale";
            this.SeikyuuNengetuLocale.Size = new System.Drawing.Size(232, 23);
            this.SeikyuuNengetuLocale.TabIndex = 1;
            // 
            // tabPageSeikyuu
            // 
            this.tabPageSeikyuu.AutoScroll = true;
            this.tabPageSeikyuu.Controls.Add(this.seikyuuImgUserControl1);
            this.tabPageSeikyuu.Controls.Add(this.groupBox6);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Pattern);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Title);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_TitleCopy);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintIssueDate);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_TitleIssue);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_TitleSougoukei);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_TitleSougoukeiHikae);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_ExpandSougoukei);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintIryoukoujo);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintSeikyuuType);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintKyotakusien);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintDebitDate);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintStampSpace);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintStampSpaceHikae);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintShade);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintPage);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_PrintRiyoubi);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Bikou);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Comment);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Comment_Cp);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Seikyuu_Nengetsu_Comment);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Seikyuu_Comment);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Rino);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Adr);
            this.tabPageSeikyuu.Controls.Add(this.Seikyuu_Postmark);
            this.tabPageSeikyuu.Controls.Add(this.configTextBox3);
            this.tabPageSeikyuu.Location = new System.Drawing.Point(4, 25);
            this.tabPageSeikyuu.Name = "tabPageSeikyuu";
            this.tabPageSeikyuu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSeikyuu.Size = new System.Drawing.Size(852, 423);
            this.tabPageSeikyuu.TabIndex = 1;
            this.tabPageSeikyuu.Text = "請求書";
            this.tabPageSeikyuu.UseVisualStyleBackColor = true;
            // 
            // seikyuuImgUserControl1
            // 
            this.seikyuuImgUserControl1.Location = new System.Drawing.Point(6, 6);
            this.seikyuuImgUserControl1.Name = "seikyuuImgUserControl1";
            this.seikyuuImgUserControl1.Size = new System.Drawing.Size(252, 336);
            this.seikyuuImgUserControl1.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.configFontTypeControl1);
            this.groupBox6.Controls.Add(this.configFontTypeControl2);
            this.groupBox6.Controls.Add(this.configFontTypeControl3);
            this.groupBox6.Controls.Add(this.configFontTypeControl4);
            this.groupBox6.Controls.Add(this.configFontTypeControl5);
            this.groupBox6.Controls.Add(this.configFontTypeControl6);
            this.groupBox6.Controls.Add(this.configFontTypeControl7);
            this.groupBox6.Controls.Add(this.configFontTypeControl8);
            this.groupBox6.Location = new System.Drawing.Point(6, 346);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(330, 246);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.Text = "フォント";
            // 
            // configFontTypeControl1
            // 
            this.configFontTypeControl1.Caption = "住所:";
            this.configFontTypeControl1.Location = new System.Drawing.Point(6, 22);
            this.configFontTypeControl1.Name = "configFontTypeControl1";
            this.configFontTypeControl1.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl1.TabIndex = 0;
            // 
            // configFontTypeControl2
            // 
            this.configFontTypeControl2.Caption = "宛名:";
            this.configFontTypeControl2.Location = new System.Drawing.Point(6, 49);
            this.configFontTypeControl2.Name = "configFontTypeControl2";
            this.configFontTypeControl2.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl2.TabIndex = 1;
            // 
            // configFontTypeControl3
            // 
            this.configFontTypeControl3.Caption = "請求元:";
            this.configFontTypeControl3.Location = new System.Drawing.Point(6, 76);
            this.configFontTypeControl3.Name = "configFontTypeControl3";
            this.configFontTypeControl3.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl3.TabIndex = 2;
            // 
            // configFontTypeControl4
            // 
            this.configFontTypeControl4.Caption = "期間:";
            this.configFontTypeControl4.Location = new System.Drawing.Point(6, 103);
            this.configFontTypeControl4.Name = "configFontTypeControl4";
            this.configFontTypeControl4.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl4.TabIndex = 3;
            // 
            // configFontTypeControl5
            // 
            this.configFontTypeControl5.Caption = "金額:";
            this.configFontTypeControl5.Location = new System.Drawing.Point(6, 130);
            this.configFontTypeControl5.Name = "configFontTypeControl5";
            this.configFontTypeControl5.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl5.TabIndex = 4;
            // 
            // configFontTypeControl6
            // 
            this.configFontTypeControl6.Caption = "明細:";
            this.configFontTypeControl6.Location = new System.Drawing.Point(6, 157);
            this.configFontTypeControl6.Name = "configFontTypeControl6";
            this.configFontTypeControl6.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl6.TabIndex = 5;
            // 
            // configFontTypeControl7
            // 
            this.configFontTypeControl7.Caption = "事業所:";
            this.configFontTypeControl7.Location = new System.Drawing.Point(6, 184);
            this.configFontTypeControl7.Name = "configFontTypeControl7";
            this.configFontTypeControl7.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl7.TabIndex = 6;
            // 
            // configFontTypeControl8
            // 
            this.configFontTypeControl8.Caption = "備考:";
            this.configFontTypeControl8.Location = new System.Drawing.Point(6, 211);
            this.configFontTypeControl8.Name = "configFontTypeControl8";
            this.configFontTypeControl8.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl8.TabIndex = 7;
            // 
            // Seikyuu_Pattern
            // 
            this.Seikyuu_Pattern.Caption = "出力パターン";
            this.Seikyuu_Pattern.Code1 = "1";
            this.Seikyuu_Pattern.Code2 = "2";
            this.Seikyuu_Pattern.Location = new System.Drawing.Point(342, 6);
            this.Seikyuu_Pattern.Name = "Seikyuu_Pattern";
            this.Seikyuu_Pattern.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Pattern.TabIndex = 2;
            this.Seikyuu_Pattern.Text1 = "パターン１";
            this.Seikyuu_Pattern.Text2 = "パターン２";
            // 
            // Seikyuu_Title
            // 
            this.Seikyuu_Title.Caption = "タイトル";
            this.Seikyuu_Title.Location = new System.Drawing.Point(342, 34);
            this.Seikyuu_Title.Name = "Seikyuu_Title";
            this.Seikyuu_Title.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Title.TabIndex = 3;
            // 
            // Seikyuu_TitleCopy
            // 
            this.Seikyuu_TitleCopy.Caption = "タイトル(控)";
            this.Seikyuu_TitleCopy.Location = new System.Drawing.Point(342, 62);
            this.Seikyuu_TitleCopy.Name = "Seikyuu_TitleCopy";
            this.Seikyuu_TitleCopy.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_TitleCopy.TabIndex = 4;
            // 
            // Seikyuu_PrintIssueDate
            // 
            this.Seikyuu_PrintIssueDate.Caption = "発行年月日";
            this.Seikyuu_PrintIssueDate.Code1 = "1";
            this.Seikyuu_PrintIssueDate.Code2 = "0";
            this.Seikyuu_PrintIssueDate.Location = new System.Drawing.Point(342, 90);
            this.Seikyuu_PrintIssueDate.Name = "Seikyuu_PrintIssueDate";
            this.Seikyuu_PrintIssueDate.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintIssueDate.TabIndex = 5;
            this.Seikyuu_PrintIssueDate.Text1 = "印字する";
            this.Seikyuu_PrintIssueDate.Text2 = "印字しない";
            // 
            // Seikyuu_TitleIssue
            // 
            this.Seikyuu_TitleIssue.Caption = "発行年月日項目名";
            this.Seikyuu_TitleIssue.Location = new System.Drawing.Point(342, 118);
            this.Seikyuu_TitleIssue.Name = "Seikyuu_TitleIssue";
            this.Seikyuu_TitleIssue.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_TitleIssue.TabIndex = 6;
            // 
            // Seikyuu_TitleSougoukei
            // 
            this.Seikyuu_TitleSougoukei.Caption = "請求金額項目名";
            this.Seikyuu_TitleSougoukei.Location = new System.Drawing.Point(342, 146);
            this.Seikyuu_TitleSougoukei.Name = "Seikyuu_TitleSougoukei";
            this.Seikyuu_TitleSougoukei.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_TitleSougoukei.TabIndex = 7;
            // 
            // Seikyuu_TitleSougoukeiHikae
            // 
            this.Seikyuu_TitleSougoukeiHikae.Caption = "請求金額項目名(控)";
            this.Seikyuu_TitleSougoukeiHikae.Location = new System.Drawing.Point(342, 174);
            this.Seikyuu_TitleSougoukeiHikae.Name = "Seikyuu_TitleSougoukeiHikae";
            this.Seikyuu_TitleSougoukeiHikae.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_TitleSougoukeiHikae.TabIndex = 8;
            // 
            // Seikyuu_ExpandSougoukei
            // 
            this.Seikyuu_ExpandSougoukei.Location = new System.Drawing.Point(342, 202);
            this.Seikyuu_ExpandSougoukei.Name = "Seikyuu_ExpandSougoukei";
            this.Seikyuu_ExpandSougoukei.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_ExpandSougoukei.TabIndex = 9;
            this.Seikyuu_ExpandSougoukei.Text = "請求金額欄を拡大印字する";
            this.Seikyuu_ExpandSougoukei.UseVisualStyleBackColor = true;
            // 
            // Seikyuu_PrintIryoukoujo
            // 
            this.Seikyuu_PrintIryoukoujo.Caption = "医療費控除額";
            this.Seikyuu_PrintIryoukoujo.Code1 = "1";
            this.Seikyuu_PrintIryoukoujo.Code2 = "0";
            this.Seikyuu_PrintIryoukoujo.Location = new System.Drawing.Point(342, 230);
            this.Seikyuu_PrintIryoukoujo.Name = "Seikyuu_PrintIryoukoujo";
            this.Seikyuu_PrintIryoukoujo.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintIryoukoujo.TabIndex = 10;
            this.Seikyuu_PrintIryoukoujo.Text1 = "印字する";
            this.Seikyuu_PrintIryoukoujo.Text2 = "印字しない";
            // 
            // Seikyuu_PrintSeikyuuType
            // 
            this.Seikyuu_PrintSeikyuuType.Caption = "引落しマーク";
            this.Seikyuu_PrintSeikyuuType.Code1 = "1";
            this.Seikyuu_PrintSeikyuuType.Code2 = "0";
            this.Seikyuu_PrintSeikyuuType.Location = new System.Drawing.Point(342, 258);
            this.Seikyuu_PrintSeikyuuType.Name = "Seikyuu_PrintSeikyuuType";
            this.Seikyuu_PrintSeikyuuType.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintSeikyuuType.TabIndex = 11;
            this.Seikyuu_PrintSeikyuuType.Text1 = "印字する";
            this.Seikyuu_PrintSeikyuuType.Text2 = "印字しない";
            // 
            // Seikyuu_PrintKyotakusien
            // 
            this.Seikyuu_PrintKyotakusien.Caption = "居宅支援事業所";
            this.Seikyuu_PrintKyotakusien.Code1 = "1";
            this.Seikyuu_PrintKyotakusien.Code2 = "0";
            this.Seikyuu_PrintKyotakusien.Location = new System.Drawing.Point(342, 286);
            this.Seikyuu_PrintKyotakusien.Name = "Seikyuu_PrintKyotakusien";
            this.Seikyuu_PrintKyotakusien.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintKyotakusien.TabIndex = 12;
            this.Seikyuu_PrintKyotakusien.Text1 = "印字する";
            this.Seikyuu_PrintKyotakusien.Text2 = "印字しない";
            // 
            // Seikyuu_PrintDebitDate
            // 
            this.Seikyuu_PrintDebitDate.Caption = "引落年月日欄";
            this.Seikyuu_PrintDebitDate.Code1 = "1";
            this.Seikyuu_PrintDebitDate.Code2 = "0";
            this.Seikyuu_PrintDebitDate.Location = new System.Drawing.Point(342, 314);
            this.Seikyuu_PrintDebitDate.Name = "Seikyuu_PrintDebitDate";
            this.Seikyuu_PrintDebitDate.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintDebitDate.TabIndex = 13;
            this.Seikyuu_PrintDebitDate.Text1 = "印字する";
            this.Seikyuu_PrintDebitDate.Text2 = "印字しない";
            // 
            // Seikyuu_PrintStampSpace
            // 
            this.Seikyuu_PrintStampSpace.Caption = "領収捺印枠";
            this.Seikyuu_PrintStampSpace.Code1 = "1";
            this.Seikyuu_PrintStampSpace.Code2 = "0";
            this.Seikyuu_PrintStampSpace.Location = new System.Drawing.Point(342, 342);
            this.Seikyuu_PrintStampSpace.Name = "Seikyuu_PrintStampSpace";
            this.Seikyuu_PrintStampSpace.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintStampSpace.TabIndex = 14;
            this.Seikyuu_PrintStampSpace.Text1 = "印字する";
            this.Seikyuu_PrintStampSpace.Text2 = "印字しない";
            // 
            // Seikyuu_PrintStampSpaceHikae
            // 
            this.Seikyuu_PrintStampSpaceHikae.Caption = "領収捺印枠(控)";
            this.Seikyuu_PrintStampSpaceHikae.Code1 = "1";
            this.Seikyuu_PrintStampSpaceHikae.Code2 = "0";
            this.Seikyuu_PrintStampSpaceHikae.Location = new System.Drawing.Point(342, 370);
            this.Seikyuu_PrintStampSpaceHikae.Name = "Seikyuu_PrintStampSpaceHikae";
            this.Seikyuu_PrintStampSpaceHikae.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintStampSpaceHikae.TabIndex = 15;
            this.Seikyuu_PrintStampSpaceHikae.Text1 = "印字する";
            this.Seikyuu_PrintStampSpaceHikae.Text2 = "印字しない";
            // 
            // Seikyuu_PrintShade
            // 
            this.Seikyuu_PrintShade.Caption = "明細欄の網掛け";
            this.Seikyuu_PrintShade.Code1 = "1";
            this.Seikyuu_PrintShade.Code2 = "0";
            this.Seikyuu_PrintShade.Location = new System.Drawing.Point(342, 398);
            this.Seikyuu_PrintShade.Name = "Seikyuu_PrintShade";
            this.Seikyuu_PrintShade.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintShade.TabIndex = 16;
            this.Seikyuu_PrintShade.Text1 = "印字する";
            this.Seikyuu_PrintShade.Text2 = "印字しない";
            // 
            // Seikyuu_PrintPage
            // 
            this.Seikyuu_PrintPage.Caption = "ページ番号";
            this.Seikyuu_PrintPage.Code1 = "1";
            this.Seikyuu_PrintPage.Code2 = "0";
            this.Seikyuu_PrintPage.Location = new System.Drawing.Point(342, 426);
            this.Seikyuu_PrintPage.Name = "Seikyuu_PrintPage";
            this.Seikyuu_PrintPage.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintPage.TabIndex = 17;
            this.Seikyuu_PrintPage.Text1 = "印字する";
            this.Seikyuu_PrintPage.Text2 = "印字しない";
            // 
            // Seikyuu_PrintRiyoubi
            // 
            this.Seikyuu_PrintRiyoubi.Caption = "備考欄に利用日";
            this.Seikyuu_PrintRiyoubi.Code1 = "1";
            this.Seikyuu_PrintRiyoubi.Code2 = "0";
            this.Seikyuu_PrintRiyoubi.Location = new System.Drawing.Point(342, 454);
            this.Seikyuu_PrintRiyoubi.Name = "Seikyuu_PrintRiyoubi";
            this.Seikyuu_PrintRiyoubi.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_PrintRiyoubi.TabIndex = 18;
            this.Seikyuu_PrintRiyoubi.Text1 = "印字する";
            this.Seikyuu_PrintRiyoubi.Text2 = "印字しない";
            // 
            // Seikyuu_Bikou
            // 
            this.Seikyuu_Bikou.Caption = "備考";
            this.Seikyuu_Bikou.Location = new System.Drawing.Point(342, 482);
            this.Seikyuu_Bikou.Name = "Seikyuu_Bikou";
            this.Seikyuu_Bikou.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Bikou.TabIndex = 19;
            // 
            // Seikyuu_Comment
            // 
            this.Seikyuu_Comment.Caption = "コメント";
            this.Seikyuu_Comment.Location = new System.Drawing.Point(342, 510);
            this.Seikyuu_Comment.Name = "Seikyuu_Comment";
            this.Seikyuu_Comment.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Comment.TabIndex = 20;
            // 
            // Seikyuu_Comment_Cp
            // 
            this.Seikyuu_Comment_Cp.Caption = "コメント(控)";
            this.Seikyuu_Comment_Cp.Location = new System.Drawing.Point(342, 538);
            this.Seikyuu_Comment_Cp.Name = "Seikyuu_Comment_Cp";
            this.Seikyuu_Comment_Cp.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Comment_Cp.TabIndex = 21;
            // 
            // Seikyuu_Seikyuu_Nengetsu_Comment
            // 
            this.Seikyuu_Seikyuu_Nengetsu_Comment.Caption = "請求年月コメント";
            this.Seikyuu_Seikyuu_Nengetsu_Comment.Location = new System.Drawing.Point(342, 566);
            this.Seikyuu_Seikyuu_Nengetsu_Comment.Name = "Seikyuu_Seikyuu_Nengetsu_Comment";
            this.Seikyuu_Seikyuu_Nengetsu_Comment.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Seikyuu_Nengetsu_Comment.TabIndex = 22;
            // 
            // Seikyuu_Seikyuu_Comment
            // 
            this.Seikyuu_Seikyuu_Comment.Caption = "案内文";
            this.Seikyuu_Seikyuu_Comment.Location = new System.Drawing.Point(342, 594);
            this.Seikyuu_Seikyuu_Comment.Name = "Seikyuu_Seikyuu_Comment";
            this.Seikyuu_Seikyuu_Comment.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Seikyuu_Comment.TabIndex = 23;
            // 
            // Seikyuu_Rino
            // 
            this.Seikyuu_Rino.Caption = "利用者番号";
            this.Seikyuu_Rino.Code1 = "1";
            this.Seikyuu_Rino.Code2 = "0";
            this.Seikyuu_Rino.Code3 = "2";
            this.Seikyuu_Rino.Location = new System.Drawing.Point(342, 622);
            this.Seikyuu_Rino.Name = "Seikyuu_Rino";
            this.Seikyuu_Rino.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Rino.TabIndex = 24;
            this.Seikyuu_Rino.Text1 = "印字する";
            this.Seikyuu_Rino.Text2 = "印字しない";
            this.Seikyuu_Rino.Text3 = "番号のみ";
            // 
            // Seikyuu_Adr
            // 
            this.Seikyuu_Adr.Caption = "住所";
            this.Seikyuu_Adr.Code1 = "1";
            this.Seikyuu_Adr.Code2 = "0";
            this.Seikyuu_Adr.Location = new System.Drawing.Point(342, 650);
            this.Seikyuu_Adr.Name = "Seikyuu_Adr";
            this.Seikyuu_Adr.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Adr.TabIndex = 25;
            this.Seikyuu_Adr.Text1 = "印字する";
            this.Seikyuu_Adr.Text2 = "印字しない";
            // 
            // Seikyuu_Postmark
            // 
            this.Seikyuu_Postmark.Caption = "〒マーク";
            this.Seikyuu_Postmark.Code1 = "1";
            this.Seikyuu_Postmark.Code2 = "0";
            this.Seikyuu_Postmark.Location = new System.Drawing.Point(342, 678);
            this.Seikyuu_Postmark.Name = "Seikyuu_Postmark";
            this.Seikyuu_Postmark.Size = new System.Drawing.Size(490, 24);
            this.Seikyuu_Postmark.TabIndex = 26;
            this.Seikyuu_Postmark.Text1 = "印字する";
            this.Seikyuu_Postmark.Text2 = "印字しない";
            // 
            // configTextBox3
            // 
            this.configTextBox3.Caption = "configTextBox3";
            this.configTextBox3.Location = new System.Drawing.Point(342, 706);
            this.configTextBox3.Name = "configTextBox3";
            this.configTextBox3.Size = new System.Drawing.Size(490, 24);
            this.configTextBox3.TabIndex = 27;
            this.configTextBox3.Visible = false;
            // 
            // tabPageRyousyuu
            // 
            this.tabPageRyousyuu.AutoScroll = true;
            this.tabPageRyousyuu.Controls.Add(this.ryousyuuImgUserControl1);
            this.tabPageRyousyuu.Controls.Add(this.groupBox7);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Pattern);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Title);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_TitleCopy);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintIssueDate);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_TitleIssue);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_TitleSougoukei);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_TitleSougoukeiHikae);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_ExpandSougoukei);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintIryoukoujo);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintSeikyuuType);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintKyotakusien);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintPaidDate);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintStampSpace);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintStampSpaceHikae);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintShade);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintPage);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_PrintRiyoubi);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Bikou);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Comment);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Comment_Cp);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Seikyuu_Nengetsu_Comment);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Seikyuu_Comment);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Seikyuu_Rino);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Seikyuu_Adr);
            this.tabPageRyousyuu.Controls.Add(this.Ryousyuu_Seikyuu_Postmark);
            this.tabPageRyousyuu.Controls.Add(this.configTextBox4);
            this.tabPageRyousyuu.Location = new System.Drawing.Point(4, 25);
            this.tabPageRyousyuu.Name = "tabPageRyousyuu";
            this.tabPageRyousyuu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRyousyuu.Size = new System.Drawing.Size(852, 423);
            this.tabPageRyousyuu.TabIndex = 2;
            this.tabPageRyousyuu.Text = "領収証";
            this.tabPageRyousyuu.UseVisualStyleBackColor = true;
            // 
            // ryousyuuImgUserControl1
            // 
            this.ryousyuuImgUserControl1.Location = new System.Drawing.Point(6, 6);
            this.ryousyuuImgUserControl1.Name = "ryousyuuImgUserControl1";
            this.ryousyuuImgUserControl1.Size = new System.Drawing.Size(252, 336);
            this.ryousyuuImgUserControl1.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.configFontTypeControl9);
            this.groupBox7.Controls.Add(this.configFontTypeControl10);
            this.groupBox7.Controls.Add(this.configFontTypeControl11);
            this.groupBox7.Controls.Add(this.configFontTypeControl12);
            this.groupBox7.Controls.Add(this.configFontTypeControl13);
            this.groupBox7.Controls.Add(this.configFontTypeControl14);
            this.groupBox7.Controls.Add(this.configFontTypeControl15);
            this.groupBox7.Controls.Add(this.configFontTypeControl16);
            this.groupBox7.Location = new System.Drawing.Point(6, 346);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(330, 246);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.Text = "フォント";
            // 
            // configFontTypeControl9
            // 
            this.configFontTypeControl9.Caption = "住所:";
            this.configFontTypeControl9.Location = new System.Drawing.Point(6, 22);
            this.configFontTypeControl9.Name = "configFontTypeControl9";
            this.configFontTypeControl9.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl9.TabIndex = 0;
            // 
            // configFontTypeControl10
            // 
            this.configFontTypeControl10.Caption = "宛名:";
            this.configFontTypeControl10.Location = new System.Drawing.Point(6, 49);
            this.configFontTypeControl10.Name = "configFontTypeControl10";
            this.configFontTypeControl10.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl10.TabIndex = 1;
            // 
            // configFontTypeControl11
            // 
            this.configFontTypeControl11.Caption = "請求元:";
            this.configFontTypeControl11.Location = new System.Drawing.Point(6, 76);
            this.configFontTypeControl11.Name = "configFontTypeControl11";
            this.configFontTypeControl11.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl11.TabIndex = 2;
            // 
            // configFontTypeControl12
            // 
            this.configFontTypeControl12.Caption = "期間:";
            this.configFontTypeControl12.Location = new System.Drawing.Point(6, 103);
            this.configFontTypeControl12.Name = "configFontTypeControl12";
            this.configFontTypeControl12.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl12.TabIndex = 3;
            // 
            // configFontTypeControl13
            // 
            this.configFontTypeControl13.Caption = "金額:";
            this.configFontTypeControl13.Location = new System.Drawing.Point(6, 130);
            this.configFontTypeControl13.Name = "configFontTypeControl13";
            this.configFontTypeControl13.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl13.TabIndex = 4;
            // 
            // configFontTypeControl14
            // 
            this.configFontTypeControl14.Caption = "明細:";
            this.configFontTypeControl14.Location = new System.Drawing.Point(6, 157);
            this.configFontTypeControl14.Name = "configFontTypeControl14";
            this.configFontTypeControl14.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl14.TabIndex = 5;
            // 
            // configFontTypeControl15
            // 
            this.configFontTypeControl15.Caption = "事業所:";
            this.configFontTypeControl15.Location = new System.Drawing.Point(6, 184);
            this.configFontTypeControl15.Name = "configFontTypeControl15";
            this.configFontTypeControl15.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl15.TabIndex = 6;
            // 
            // configFontTypeControl16
            // 
            this.configFontTypeControl16.Caption = "備考:";
            this.configFontTypeControl16.Location = new System.Drawing.Point(6, 211);
            this.configFontTypeControl16.Name = "configFontTypeControl16";
            this.configFontTypeControl16.Size = new System.Drawing.Size(316, 23);
            this.configFontTypeControl16.TabIndex = 7;
            // 
            // Ryousyuu_Pattern
            // 
            this.Ryousyuu_Pattern.Caption = "出力パターン";
            this.Ryousyuu_Pattern.Code1 = "1";
            this.Ryousyuu_Pattern.Code2 = "2";
            this.Ryousyuu_Pattern.Location = new System.Drawing.Point(342, 6);
            this.Ryousyuu_Pattern.Name = "Ryousyuu_Pattern";
            this.Ryousyuu_Pattern.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Pattern.TabIndex = 2;
            this.Ryousyuu_Pattern.Text1 = "パターン１";
            this.Ryousyuu_Pattern.Text2 = "パターン２";
            // 
            // Ryousyuu_Title
            // 
            this.Ryousyuu_Title.Caption = "タイトル";
            this.Ryousyuu_Title.Location = new System.Drawing.Point(342, 34);
            this.Ryousyuu_Title.Name = "Ryousyuu_Title";
            this.Ryousyuu_Title.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Title.TabIndex = 3;
            // 
            // Ryousyuu_TitleCopy
            // 
            this.Ryousyuu_TitleCopy.Caption = "タイトル(控)";
            this.Ryousyuu_TitleCopy.Location = new System.Drawing.Point(342, 62);
            this.Ryousyuu_TitleCopy.Name = "Ryousyuu_TitleCopy";
            this.Ryousyuu_TitleCopy.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_TitleCopy.TabIndex = 4;
            // 
            // Ryousyuu_PrintIssueDate
            // 
            this.Ryousyuu_PrintIssueDate.Caption = "発行年月日";
            this.Ryousyuu_PrintIssueDate.Code1 = "1";
            this.Ryousyuu_PrintIssueDate.Code2 = "0";
            this.Ryousyuu_PrintIssueDate.Location = new System.Drawing.Point(342, 90);
            this.Ryousyuu_PrintIssueDate.Name = "Ryousyuu_PrintIssueDate";
            this.Ryousyuu_PrintIssueDate.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintIssueDate.TabIndex = 5;
            this.Ryousyuu_PrintIssueDate.Text1 = "印字する";
            this.Ryousyuu_PrintIssueDate.Text2 = "印字しない";
            // 
            // Ryousyuu_TitleIssue
            // 
            this.Ryousyuu_TitleIssue.Caption = "発行年月日項目名";
            this.Ryousyuu_TitleIssue.Location = new System.Drawing.Point(342, 118);
            this.Ryousyuu_TitleIssue.Name = "Ryousyuu_TitleIssue";
            this.Ryousyuu_TitleIssue.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_TitleIssue.TabIndex = 6;
            // 
            // Ryousyuu_TitleSougoukei
            // 
            this.Ryousyuu_TitleSougoukei.Caption = "領収金額項目名";
            this.Ryousyuu_TitleSougoukei.Location = new System.Drawing.Point(342, 146);
            this.Ryousyuu_TitleSougoukei.Name = "Ryousyuu_TitleSougoukei";
            this.Ryousyuu_TitleSougoukei.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_TitleSougoukei.TabIndex = 7;
            // 
            // Ryousyuu_TitleSougoukeiHikae
            // 
            this.Ryousyuu_TitleSougoukeiHikae.Caption = "領収金額項目名(控)";
            this.Ryousyuu_TitleSougoukeiHikae.Location = new System.Drawing.Point(342, 174);
            this.Ryousyuu_TitleSougoukeiHikae.Name = "Ryousyuu_TitleSougoukeiHikae";
            this.Ryousyuu_TitleSougoukeiHikae.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_TitleSougoukeiHikae.TabIndex = 8;
            // 
            // Ryousyuu_ExpandSougoukei
            // 
            this.Ryousyuu_ExpandSougoukei.Location = new System.Drawing.Point(342, 202);
            this.Ryousyuu_ExpandSougoukei.Name = "Ryousyuu_ExpandSougoukei";
            this.Ryousyuu_ExpandSougoukei.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_ExpandSougoukei.TabIndex = 9;
            this.Ryousyuu_ExpandSougoukei.Text = "領収金額欄を拡大印字する";
            this.Ryousyuu_ExpandSougoukei.UseVisualStyleBackColor = true;
            // 
            // Ryousyuu_PrintIryoukoujo
            // 
            this.Ryousyuu_PrintIryoukoujo.Caption = "医療費控除額";
            this.Ryousyuu_PrintIryoukoujo.Code1 = "1";
            this.Ryousyuu_PrintIryoukoujo.Code2 = "0";
            this.Ryousyuu_PrintIryoukoujo.Location = new System.Drawing.Point(342, 230);
            this.Ryousyuu_PrintIryoukoujo.Name = "Ryousyuu_PrintIryoukoujo";
            this.Ryousyuu_PrintIryoukoujo.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintIryoukoujo.TabIndex = 10;
            this.Ryousyuu_PrintIryoukoujo.Text1 = "印字する";
            this.Ryousyuu_PrintIryoukoujo.Text2 = "印字しない";
            // 
            // Ryousyuu_PrintSeikyuuType
            // 
            this.Ryousyuu_PrintSeikyuuType.Caption = "引落しマーク";
            this.Ryousyuu_PrintSeikyuuType.Code1 = "1";
            this.Ryousyuu_PrintSeikyuuType.Code2 = "0";
            this.Ryousyuu_PrintSeikyuuType.Location = new System.Drawing.Point(342, 258);
            this.Ryousyuu_PrintSeikyuuType.Name = "Ryousyuu_PrintSeikyuuType";
            this.Ryousyuu_PrintSeikyuuType.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintSeikyuuType.TabIndex = 11;
            this.Ryousyuu_PrintSeikyuuType.Text1 = "印字する";
            this.Ryousyuu_PrintSeikyuuType.Text2 = "印字しない";
            // 
            // Ryousyuu_PrintKyotakusien
            // 
            this.Ryousyuu_PrintKyotakusien.Caption = "居宅支援事業所";
            this.Ryousyuu_PrintKyotakusien.Code1 = "1";
            this.Ryousyuu_PrintKyotakusien.Code2 = "0";
            this.Ryousyuu_PrintKyotakusien.Location = new System.Drawing.Point(342, 286);
            this.Ryousyuu_PrintKyotakusien.Name = "Ryousyuu_PrintKyotakusien";
            this.Ryousyuu_PrintKyotakusien.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintKyotakusien.TabIndex = 12;
            this.Ryousyuu_PrintKyotakusien.Text1 = "印字する";
            this.Ryousyuu_PrintKyotakusien.Text2 = "印字しない";
            // 
            // Ryousyuu_PrintPaidDate
            // 
            this.Ryousyuu_PrintPaidDate.Caption = "領収年月日欄";
            this.Ryousyuu_PrintPaidDate.Code1 = "1";
            this.Ryousyuu_PrintPaidDate.Code2 = "0";
            this.Ryousyuu_PrintPaidDate.Location = new System.Drawing.Point(342, 314);
            this.Ryousyuu_PrintPaidDate.Name = "Ryousyuu_PrintPaidDate";
            this.Ryousyuu_PrintPaidDate.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintPaidDate.TabIndex = 13;
            this.Ryousyuu_PrintPaidDate.Text1 = "印字する";
            this.Ryousyuu_PrintPaidDate.Text2 = "印字しない";
            // 
            // Ryousyuu_PrintStampSpace
            // 
            this.Ryousyuu_PrintStampSpace.Caption = "領収捺印枠";
            this.Ryousyuu_PrintStampSpace.Code1 = "1";
            this.Ryousyuu_PrintStampSpace.Code2 = "0";
            this.Ryousyuu_PrintStampSpace.Location = new System.Drawing.Point(342, 342);
            this.Ryousyuu_PrintStampSpace.Name = "Ryousyuu_PrintStampSpace";
            this.Ryousyuu_PrintStampSpace.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintStampSpace.TabIndex = 14;
            this.Ryousyuu_PrintStampSpace.Text1 = "印字する";
            this.Ryousyuu_PrintStampSpace.Text2 = "印字しない";
            // 
            // Ryousyuu_PrintStampSpaceHikae
            // 
            this.Ryousyuu_PrintStampSpaceHikae.Caption = "領収捺印枠(控)";
            this.Ryousyuu_PrintStampSpaceHikae.Code1 = "1";
            this.Ryousyuu_PrintStampSpaceHikae.Code2 = "0";
            this.Ryousyuu_PrintStampSpaceHikae.Location = new System.Drawing.Point(342, 370);
            this.Ryousyuu_PrintStampSpaceHikae.Name = "Ryousyuu_PrintStampSpaceHikae";
            this.Ryousyuu_PrintStampSpaceHikae.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintStampSpaceHikae.TabIndex = 15;
            this.Ryousyuu_PrintStampSpaceHikae.Text1 = "印字する";
            this.Ryousyuu_PrintStampSpaceHikae.Text2 = "印字しない";
            // 
            // Ryousyuu_PrintShade
            // 
            this.Ryousyuu_PrintShade.Caption = "明細欄の網掛け";
            this.Ryousyuu_PrintShade.Code1 = "1";
            this.Ryousyuu_PrintShade.Code2 = "0";
            this.Ryousyuu_PrintShade.Location = new System.Drawing.Point(342, 398);
            this.Ryousyuu_PrintShade.Name = "Ryousyuu_PrintShade";
            this.Ryousyuu_PrintShade.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintShade.TabIndex = 16;
            this.Ryousyuu_PrintShade.Text1 = "印字する";
            this.Ryousyuu_PrintShade.Text2 = "印字しない";
            // 
            // Ryousyuu_PrintPage
            // 
            this.Ryousyuu_PrintPage.Caption = "ページ番号";
            this.Ryousyuu_PrintPage.Code1 = "1";
            this.Ryousyuu_PrintPage.Code2 = "0";
            this.Ryousyuu_PrintPage.Location = new System.Drawing.Point(342, 426);
            this.Ryousyuu_PrintPage.Name = "Ryousyuu_PrintPage";
            this.Ryousyuu_PrintPage.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintPage.TabIndex = 17;
            this.Ryousyuu_PrintPage.Text1 = "印字する";
            this.Ryousyuu_PrintPage.Text2 = "印字しない";
            // 
            // Ryousyuu_PrintRiyoubi
            // 
            this.Ryousyuu_PrintRiyoubi.Caption = "備考欄に利用日";
            this.Ryousyuu_PrintRiyoubi.Code1 = "1";
            this.Ryousyuu_PrintRiyoubi.Code2 = "0";
            this.Ryousyuu_PrintRiyoubi.Location = new System.Drawing.Point(342, 454);
            this.Ryousyuu_PrintRiyoubi.Name = "Ryousyuu_PrintRiyoubi";
            this.Ryousyuu_PrintRiyoubi.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_PrintRiyoubi.TabIndex = 18;
            this.Ryousyuu_PrintRiyoubi.Text1 = "印字する";
            this.Ryousyuu_PrintRiyoubi.Text2 = "印字しない";
            // 
            // Ryousyuu_Bikou
            // 
            this.Ryousyuu_Bikou.Caption = "備考";
            this.Ryousyuu_Bikou.Location = new System.Drawing.Point(342, 482);
            this.Ryousyuu_Bikou.Name = "Ryousyuu_Bikou";
            this.Ryousyuu_Bikou.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Bikou.TabIndex = 19;
            // 
            // Ryousyuu_Comment
            // 
            this.Ryousyuu_Comment.Caption = "コメント";
            this.Ryousyuu_Comment.Location = new System.Drawing.Point(342, 510);
            this.Ryousyuu_Comment.Name = "Ryousyuu_Comment";
            this.Ryousyuu_Comment.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Comment.TabIndex = 20;
            // 
            // Ryousyuu_Comment_Cp
            // 
            this.Ryousyuu_Comment_Cp.Caption = "コメント(控)";
            this.Ryousyuu_Comment_Cp.Location = new System.Drawing.Point(342, 538);
            this.Ryousyuu_Comment_Cp.Name = "Ryousyuu_Comment_Cp";
            this.Ryousyuu_Comment_Cp.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Comment_Cp.TabIndex = 21;
            // 
            // Ryousyuu_Seikyuu_Nengetsu_Comment
            // 
            this.Ryousyuu_Seikyuu_Nengetsu_Comment.Caption = "請求年月コメント";
            this.Ryousyuu_Seikyuu_Nengetsu_Comment.Location = new System.Drawing.Point(342, 566);
            this.Ryousyuu_Seikyuu_Nengetsu_Comment.Name = "Ryousyuu_Seikyuu_Nengetsu_Comment";
            this.Ryousyuu_Seikyuu_Nengetsu_Comment.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Seikyuu_Nengetsu_Comment.TabIndex = 22;
            // 
            // Ryousyuu_Seikyuu_Comment
            // 
            this.Ryousyuu_Seikyuu_Comment.Caption = "案内文";
            this.Ryousyuu_Seikyuu_Comment.Location = new System.Drawing.Point(342, 594);
            this.Ryousyuu_Seikyuu_Comment.Name = "Ryousyuu_Seikyuu_Comment";
            this.Ryousyuu_Seikyuu_Comment.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Seikyuu_Comment.TabIndex = 23;
            // 
            // Ryousyuu_Seikyuu_Rino
            // 
            this.Ryousyuu_Seikyuu_Rino.Caption = "利用者番号";
            this.Ryousyuu_Seikyuu_Rino.Code1 = "1";
            this.Ryousyuu_Seikyuu_Rino.Code2 = "0";
            this.Ryousyuu_Seikyuu_Rino.Code3 = "2";
            this.Ryousyuu_Seikyuu_Rino.Location = new System.Drawing.Point(342, 622);
            this.Ryousyuu_Seikyuu_Rino.Name = "Ryousyuu_Seikyuu_Rino";
            this.Ryousyuu_Seikyuu_Rino.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Seikyuu_Rino.TabIndex = 24;
            this.Ryousyuu_Seikyuu_Rino.Text1 = "印字する";
            this.Ryousyuu_Seikyuu_Rino.Text2 = "印字しない";
            this.Ryousyuu_Seikyuu_Rino.Text3 = "番号のみ";
            // 
            // Ryousyuu_Seikyuu_Adr
            // 
            this.Ryousyuu_Seikyuu_Adr.Caption = "住所";
            this.Ryousyuu_Seikyuu_Adr.Code1 = "1";
            this.Ryousyuu_Seikyuu_Adr.Code2 = "0";
            this.Ryousyuu_Seikyuu_Adr.Location = new System.Drawing.Point(342, 650);
            this.Ryousyuu_Seikyuu_Adr.Name = "Ryousyuu_Seikyuu_Adr";
            this.Ryousyuu_Seikyuu_Adr.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Seikyuu_Adr.TabIndex = 25;
            this.Ryousyuu_Seikyuu_Adr.Text1 = "印字する";
            this.Ryousyuu_Seikyuu_Adr.Text2 = "印字しない";
            // 
            // Ryousyuu_Seikyuu_Postmark
            // 
            this.Ryousyuu_Seikyuu_Postmark.Caption = "〒マーク";
            this.Ryousyuu_Seikyuu_Postmark.Code1 = "1";
            this.Ryousyuu_Seikyuu_Postmark.Code2 = "0";
            this.Ryousyuu_Seikyuu_Postmark.Location = new System.Drawing.Point(342, 678);
            this.Ryousyuu_Seikyuu_Postmark.Name = "Ryousyuu_Seikyuu_Postmark";
            this.Ryousyuu_Seikyuu_Postmark.Size = new System.Drawing.Size(490, 24);
            this.Ryousyuu_Seikyuu_Postmark.TabIndex = 26;
            this.Ryousyuu_Seikyuu_Postmark.Text1 = "印字する";
            this.Ryousyuu_Seikyuu_Postmark.Text2 = "印字しない";
            // 
            // configTextBox4
            // 
            this.configTextBox4.Caption = "configTextBox4";
            this.configTextBox4.Location = new System.Drawing.Point(342, 706);
            this.configTextBox4.Name = "configTextBox4";
            this.configTextBox4.Size = new System.Drawing.Size(490, 24);
            this.configTextBox4.TabIndex = 27;
            this.configTextBox4.Visible = false;
            // 
            // tabZenginKouza
            // 
            this.tabZenginKouza.Controls.Add(this.groupBoxBank);
            this.tabZenginKouza.Location = new System.Drawing.Point(4, 25);
            this.tabZenginKouza.Name = "tabZenginKouza";
            this.tabZenginKouza.Padding = new System.Windows.Forms.Padding(3);
            this.tabZenginKouza.Size = new System.Drawing.Size(852, 423);
            this.tabZenginKouza.TabIndex = 3;
            this.tabZenginKouza.Text = "全銀協(口座)";
            this.tabZenginKouza.UseVisualStyleBackColor = true;
            // 
            // groupBoxBank
            // 
            this.groupBoxBank.Controls.Add(this.groupBox1);
            this.groupBoxBank.Controls.Add(this.groupBox3);
            this.groupBoxBank.Controls.Add(this.configTextBox1);
            this.groupBoxBank.Controls.Add(this.configTextBox2);
            this.groupBoxBank.Location = new System.Drawing.Point(6, 6);
            this.groupBoxBank.Name = "groupBoxBank";
            this.groupBoxBank.Size = new System.Drawing.Size(836, 410);
            this.groupBoxBank.TabIndex = 0;
            this.groupBoxBank.Text = "預金口座振替";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.itaku_Code);
            this.groupBox1.Controls.Add(this.itaku_Name);
            this.groupBox1.Controls.Add(this.itaku_Yomi);
            this.groupBox1.Controls.Add(this.itaku_kokyaku_No);
            this.groupBox1.Location = new System.Drawing.Point(8, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(410, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "委託者";
            // 
            // itaku_Code
            // 
            this.itaku_Code.Caption = "委託者コード";
            this.itaku_Code.Location = new System.Drawing.Point(8, 22);
            this.itaku_Code.Name = "itaku_Code";
            this.itaku_Code.Size = new System.Drawing.Size(394, 24);
            this.itaku_Code.TabIndex = 0;
            // 
            // itaku_Name
            // 
            this.itaku_Name.Caption = "委託者名";
            this.itaku_Name.Location = new System.Drawing.Point(8, 52);
            this.itaku_Name.Name = "itaku_Name";
            this.itaku_Name.Size = new System.Drawing.Size(394, 24);
            this.itaku_Name.TabIndex = 1;
            // 
            // itaku_Yomi
            // 
            this.itaku_Yomi.Caption = "委託者名カナ";
            this.itaku_Yomi.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.itaku_Yomi.Location = new System.Drawing.Point(8, 82);
            this.itaku_Yomi.Name = "itaku_Yomi";
            this.itaku_Yomi.Size = new System.Drawing.Size(394, 24);
            this.itaku_Yomi.TabIndex = 2;
            // 
            // itaku_kokyaku_No
            // 
            this.itaku_kokyaku_No.Caption = "顧客番号上10桁";
            this.itaku_kokyaku_No.Location = new System.Drawing.Point(8, 112);
            this.itaku_kokyaku_No.Name = "itaku_kokyaku_No";
            this.itaku_kokyaku_No.Size = new System.Drawing.Size(394, 24);
            this.itaku_kokyaku_No.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.kinyu_bank_code);
            this.groupBox3.Controls.Add(this.kinyu_bank_Name);
            this.groupBox3.Controls.Add(this.kinyu_bank_Yomi);
            this.groupBox3.Controls.Add(this.kinyu_branch_code);
            this.groupBox3.Controls.Add(this.kinyu_branch_Name);
            this.groupBox3.Controls.Add(this.kinyu_branch_Yomi);
            this.groupBox3.Controls.Add(this.kinyu_yokin_Syumoku);
            this.groupBox3.Controls.Add(this.kinyu_koza_No);
            this.groupBox3.Controls.Add(this.kinyu_yutyo_Saisyori);
            this.groupBox3.Location = new System.Drawing.Point(424, 22);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(404, 300);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "取引金融機関";
            // 
            // kinyu_bank_code
            // 
            this.kinyu_bank_code.Caption = "金融機関コード";
            this.kinyu_bank_code.Location = new System.Drawing.Point(8, 22);
            this.kinyu_bank_code.Name = "kinyu_bank_code";
            this.kinyu_bank_code.Size = new System.Drawing.Size(388, 24);
            this.kinyu_bank_code.TabIndex = 0;
            // 
            // kinyu_bank_Name
            // 
            this.kinyu_bank_Name.Caption = "金融機関名";
            this.kinyu_bank_Name.Location = new System.Drawing.Point(8, 52);
            this.kinyu_bank_Name.Name = "kinyu_bank_Name";
            this.kinyu_bank_Name.Size = new System.Drawing.Size(388, 24);
            this.kinyu_bank_Name.TabIndex = 1;
            // 
            // kinyu_bank_Yomi
            // 
            this.kinyu_bank_Yomi.Caption = "金融機関名カナ";
            this.kinyu_bank_Yomi.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.kinyu_bank_Yomi.Location = new System.Drawing.Point(8, 82);
            this.kinyu_bank_Yomi.Name = "kinyu_bank_Yomi";
            this.kinyu_bank_Yomi.Size = new System.Drawing.Size(388, 24);
            this.kinyu_bank_Yomi.TabIndex = 2;
            // 
            // kinyu_branch_code
            // 
            this.kinyu_branch_code.Caption = "支店コード";
            this.kinyu_branch_code.Location = new System.Drawing.Point(8, 112);
            this.kinyu_branch_code.Name = "kinyu_branch_code";
            this.kinyu_branch_code.Size = new System.Drawing.Size(388, 24);
            this.kinyu_branch_code.TabIndex = 3;
            // 
            // kinyu_branch_Name
            // 
            this.kinyu_branch_Name.Caption = "支店名";
            this.kinyu_branch_Name.Location = new System.Drawing.Point(8, 142);
            this.kinyu_branch_Name.Name = "kinyu_branch_Name";
            this.kinyu_branch_Name.Size = new System.Drawing.Size(388, 24);
            this.kinyu_branch_Name.TabIndex = 4;
            // 
            // kinyu_branch_Yomi
            // 
            this.kinyu_branch_Yomi.Caption = "支店名カナ";
            this.kinyu_branch_Yomi.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.kinyu_branch_Yomi.Location = new System.Drawing.Point(8, 172);
            this.kinyu_branch_Yomi.Name = "kinyu_branch_Yomi";
            this.kinyu_branch_Yomi.Size = new System.Drawing.Size(388, 24);
            this.kinyu_branch_Yomi.TabIndex = 5;
            // 
            // kinyu_yokin_Syumoku
            // 
            this.kinyu_yokin_Syumoku.Caption = "預金種目";
            this.kinyu_yokin_Syumoku.Location = new System.Drawing.Point(8, 202);
            this.kinyu_yokin_Syumoku.Name = "kinyu_yokin_Syumoku";
            this.kinyu_yokin_Syumoku.Size = new System.Drawing.Size(388, 24);
            this.kinyu_yokin_Syumoku.TabIndex = 6;
            // 
            // kinyu_koza_No
            // 
            this.kinyu_koza_No.Caption = "口座番号";
            this.kinyu_koza_No.Location = new System.Drawing.Point(8, 232);
            this.kinyu_koza_No.Name = "kinyu_koza_No";
            this.kinyu_koza_No.Size = new System.Drawing.Size(388, 24);
            this.kinyu_koza_No.TabIndex = 7;
            // 
            // kinyu_yutyo_Saisyori
            // 
            this.kinyu_yutyo_Saisyori.Location = new System.Drawing.Point(8, 262);
            this.kinyu_yutyo_Saisyori.Name = "kinyu_yutyo_Saisyori";
            this.kinyu_yutyo_Saisyori.Size = new System.Drawing.Size(388, 22);
            this.kinyu_yutyo_Saisyori.TabIndex = 8;
            this.kinyu_yutyo_Saisyori.Text = "ゆうちょ銀行の再振替を行う";
            this.kinyu_yutyo_Saisyori.UseVisualStyleBackColor = true;
            // 
            // configTextBox1
            // 
            this.configTextBox1.Caption = "configTextBox1";
            this.configTextBox1.Location = new System.Drawing.Point(8, 180);
            this.configTextBox1.Name = "configTextBox1";
            this.configTextBox1.Size = new System.Drawing.Size(410, 24);
            this.configTextBox1.TabIndex = 2;
            this.configTextBox1.Visible = false;
            // 
            // configTextBox2
            // 
            this.configTextBox2.Caption = "configTextBox2";
            this.configTextBox2.Location = new System.Drawing.Point(8, 210);
            this.configTextBox2.Name = "configTextBox2";
            this.configTextBox2.Size = new System.Drawing.Size(410, 24);
            this.configTextBox2.TabIndex = 3;
            this.configTextBox2.Visible = false;
            // 
            // tabZenginFile
            // 
            this.tabZenginFile.Controls.Add(this.groupBox2);
            this.tabZenginFile.Controls.Add(this.groupBox4);
            this.tabZenginFile.Controls.Add(this.groupBox5);
            this.tabZenginFile.Controls.Add(this.label3);
            this.tabZenginFile.Location = new System.Drawing.Point(4, 25);
            this.tabZenginFile.Name = "tabZenginFile";
            this.tabZenginFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabZenginFile.Size = new System.Drawing.Size(852, 423);
            this.tabZenginFile.TabIndex = 4;
            this.tabZenginFile.Text = "全銀協(ファイル)";
            this.tabZenginFile.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.hikiotoshi_month);
            this.groupBox2.Controls.Add(this.hikiotoshi_day);
            this.groupBox2.Controls.Add(this.hikiotoshi_day_2nd);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(410, 120);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "引落日";
            // 
            // hikiotoshi_month
            // 
            this.hikiotoshi_month.Caption = "処理月度";
            this.hikiotoshi_month.Location = new System.Drawing.Point(8, 22);
            this.hikiotoshi_month.Name = "hikiotoshi_month";
            this.hikiotoshi_month.Size = new System.Drawing.Size(394, 24);
            this.hikiotoshi_month.TabIndex = 0;
            // 
            // hikiotoshi_day
            // 
            this.hikiotoshi_day.Caption = "引落日";
            this.hikiotoshi_day.Location = new System.Drawing.Point(8, 52);
            this.hikiotoshi_day.Name = "hikiotoshi_day";
            this.hikiotoshi_day.Size = new System.Drawing.Size(394, 24);
            this.hikiotoshi_day.TabIndex = 1;
            // 
            // hikiotoshi_day_2nd
            // 
            this.hikiotoshi_day_2nd.Caption = "再引落日";
            this.hikiotoshi_day_2nd.Location = new System.Drawing.Point(8, 82);
            this.hikiotoshi_day_2nd.Name = "hikiotoshi_day_2nd";
            this.hikiotoshi_day_2nd.Size = new System.Drawing.Size(394, 24);
            this.hikiotoshi_day_2nd.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.format_kokyaku_no_sel);
            this.groupBox4.Location = new System.Drawing.Point(6, 132);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(410, 60);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.Text = "顧客番号";
            // 
            // format_kokyaku_no_sel
            // 
            this.format_kokyaku_no_sel.Caption = "下10桁";
            this.format_kokyaku_no_sel.Code1 = "0";
            this.format_kokyaku_no_sel.Code2 = "1";
            this.format_kokyaku_no_sel.Location = new System.Drawing.Point(8, 22);
            this.format_kokyaku_no_sel.Name = "format_kokyaku_no_sel";
            this.format_kokyaku_no_sel.Size = new System.Drawing.Size(394, 24);
            this.format_kokyaku_no_sel.TabIndex = 0;
            this.format_kokyaku_no_sel.Text1 = "利用者番号";
            this.format_kokyaku_no_sel.Text2 = "口座番号";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.format_record_cr);
            this.groupBox5.Controls.Add(this.format_file_eof);
            this.groupBox5.Location = new System.Drawing.Point(424, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(410, 86);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.Text = "ファイル形式";
            // 
            // format_record_cr
            // 
            this.format_record_cr.Location = new System.Drawing.Point(8, 22);
            this.format_record_cr.Name = "format_record_cr";
            this.format_record_cr.Size = new System.Drawing.Size(394, 22);
            this.format_record_cr.TabIndex = 0;
            this.format_record_cr.Text = "レコード毎に改行コードを付ける";
            this.format_record_cr.UseVisualStyleBackColor = true;
            // 
            // format_file_eof
            // 
            this.format_file_eof.Location = new System.Drawing.Point(8, 50);
            this.format_file_eof.Name = "format_file_eof";
            this.format_file_eof.Size = new System.Drawing.Size(394, 22);
            this.format_file_eof.TabIndex = 1;
            this.format_file_eof.Text = "ファイル末尾にEOFコードを付ける";
            this.format_file_eof.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(480, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "※全銀協フォーマットの作成は［共通設定］で有効にします。";
            // 
            // tabPageService
            // 
            this.tabPageService.Controls.Add(this.serviceNameDataGridView);
            this.tabPageService.Controls.Add(this.groupBox8);
            this.tabPageService.Location = new System.Drawing.Point(4, 25);
            this.tabPageService.Name = "tabPageService";
            this.tabPageService.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageService.Size = new System.Drawing.Size(852, 423);
            this.tabPageService.TabIndex = 5;
            this.tabPageService.Text = "サービス種類";
            this.tabPageService.UseVisualStyleBackColor = true;
            // 
            // serviceNameDataGridView
            // 
            this.serviceNameDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.serviceNameDataGridView.Location = new System.Drawing.Point(6, 6);
            this.serviceNameDataGridView.Name = "serviceNameDataGridView";
            this.serviceNameDataGridView.Size = new System.Drawing.Size(836, 280);
            this.serviceNameDataGridView.TabIndex = 0;
            this.serviceNameDataGridView.SelectionChanged += new System.EventHandler(this.serviceNameDataGridView_SelectionChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.System_Name);
            this.groupBox8.Controls.Add(this.Service_Name);
            this.groupBox8.Controls.Add(this.Service_Title);
            this.groupBox8.Controls.Add(this.Kikan_Print);
            this.groupBox8.Controls.Add(this.Tanitanka_Print);
            this.groupBox8.Location = new System.Drawing.Point(6, 292);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(836, 134);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.Text = "サービス内容";
            // 
            // System_Name
            // 
            this.System_Name.Caption = "システム名";
            this.System_Name.Enabled = false;
            this.System_Name.Location = new System.Drawing.Point(8, 22);
            this.System_Name.Name = "System_Name";
            this.System_Name.Size = new System.Drawing.Size(400, 24);
            this.System_Name.TabIndex = 0;
            // 
            // Service_Name
            // 
            this.Service_Name.Caption = "サービス種別";
            this.Service_Name.Enabled = false;
            this.Service_Name.Location = new System.Drawing.Point(420, 22);
            this.Service_Name.Name = "Service_Name";
            this.Service_Name.Size = new System.Drawing.Size(400, 24);
            this.Service_Name.TabIndex = 1;
            // 
            // Service_Title
            // 
            this.Service_Title.Caption = "タイトル";
            this.Service_Title.Location = new System.Drawing.Point(8, 50);
            this.Service_Title.Name = "Service_Title";
            this.Service_Title.Size = new System.Drawing.Size(812, 24);
            this.Service_Title.TabIndex = 2;
            // 
            // Kikan_Print
            // 
            this.Kikan_Print.Caption = "期間印刷";
            this.Kikan_Print.Location = new System.Drawing.Point(8, 78);
            this.Kikan_Print.Name = "Kikan_Print";
            this.Kikan_Print.Size = new System.Drawing.Size(609, 22);
            this.Kikan_Print.TabIndex = 3;
            // 
            // Tanitanka_Print
            // 
            this.Tanitanka_Print.Caption = "単位数単価";
            this.Tanitanka_Print.Code1 = "1";
            this.Tanitanka_Print.Code2 = "0";
            this.Tanitanka_Print.Location = new System.Drawing.Point(8, 104);
            this.Tanitanka_Print.Name = "Tanitanka_Print";
            this.Tanitanka_Print.Size = new System.Drawing.Size(609, 22);
            this.Tanitanka_Print.TabIndex = 4;
            this.Tanitanka_Print.Text1 = "印字する";
            this.Tanitanka_Print.Text2 = "印字しない";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(872, 20);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 34);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBack.Location = new System.Drawing.Point(872, 60);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(120, 34);
            this.buttonBack.TabIndex = 2;
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonPreviewSeikyuu
            // 
            this.buttonPreviewSeikyuu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreviewSeikyuu.Location = new System.Drawing.Point(872, 370);
            this.buttonPreviewSeikyuu.Name = "buttonPreviewSeikyuu";
            this.buttonPreviewSeikyuu.Size = new System.Drawing.Size(120, 46);
            this.buttonPreviewSeikyuu.TabIndex = 3;
            this.buttonPreviewSeikyuu.UseVisualStyleBackColor = true;
            this.buttonPreviewSeikyuu.Click += new System.EventHandler(this.buttonPreviewSeikyuu_Click);
            // 
            // buttonPreviewRyousyuu
            // 
            this.buttonPreviewRyousyuu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreviewRyousyuu.Location = new System.Drawing.Point(872, 420);
            this.buttonPreviewRyousyuu.Name = "buttonPreviewRyousyuu";
            this.buttonPreviewRyousyuu.Size = new System.Drawing.Size(120, 46);
            this.buttonPreviewRyousyuu.TabIndex = 4;
            this.buttonPreviewRyousyuu.UseVisualStyleBackColor = true;
            this.buttonPreviewRyousyuu.Click += new System.EventHandler(this.buttonPreviewRyousyuu_Click);
            // 
            // labelAssistMsg
            // 
            this.labelAssistMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAssistMsg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAssistMsg.Location = new System.Drawing.Point(6, 694);
            this.labelAssistMsg.Name = "labelAssistMsg";
            this.labelAssistMsg.Size = new System.Drawing.Size(860, 40);
            this.labelAssistMsg.TabIndex = 2;
            this.labelAssistMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Image")));
            this.buttonClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClose.Location = new System.Drawing.Point(874, 694);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(120, 40);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 740);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.labelAssistMsg);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1016, 778);
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageCommon.ResumeLayout(false);
            this.tabPageCommon.PerformLayout();
            this.tabPageSeikyuu.ResumeLayout(false);
            this.tabPageSeikyuu.PerformLayout();
            this.tabPageRyousyuu.ResumeLayout(false);
            this.tabPageRyousyuu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConfigList)).EndInit();
            this.groupBoxConfig.ResumeLayout(false);
            this.groupBoxTargetSystem.ResumeLayout(false);
            this.groupBoxTargetSystem.PerformLayout();
            this.groupBoxSeikyuumoto.ResumeLayout(false);
            this.groupBoxSeikyuumoto.PerformLayout();
            this.groupBoxSeikyuusaki.ResumeLayout(false);
            this.groupBoxSeikyuusaki.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEnvList)).EndInit();
            this.groupBoxBank.ResumeLayout(false);
            this.tabZenginKouza.ResumeLayout(false);
            this.tabZenginKouza.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabZenginFile.ResumeLayout(false);
            this.tabZenginFile.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.SeikyuNengetu.ResumeLayout(false);
            this.SeikyuNengetu.PerformLayout();
            this.tabPageService.ResumeLayout(false);
            this.tabPageService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serviceNameDataGridView)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
