namespace Ladybird.Main
{
    partial class Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxConfig = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTargetSystem = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelSumupDiv = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.jpGGYYMMControl1 = new Ladybird.Main.JpGGYYMMControl();
            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioButtonPrintSeikyuu = new System.Windows.Forms.RadioButton();
            this.radioButtonPrintRyousyuu = new System.Windows.Forms.RadioButton();
            this.radioButtonZengin = new System.Windows.Forms.RadioButton();
            this.checkBoxUseRyousyuuData = new System.Windows.Forms.CheckBox();
            this.checkBoxUseSeikyuuData = new System.Windows.Forms.CheckBox();
            this.checkBoxUsePatKinyu = new System.Windows.Forms.CheckBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.groupBoxPrint = new System.Windows.Forms.GroupBox();
            this.dataGridViewPrintList = new System.Windows.Forms.DataGridView();
            this.csid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.syspatid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yomi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kikan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sougoukei = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iryoukoujo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sougoukei_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.service_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.error = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minyuryoku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.labelHakkou = new System.Windows.Forms.Label();
            this.jpGGYYMMDDControl1 = new Ladybird.Main.JpGGYYMMDDControl();
            this.checkBoxEmptyDate = new System.Windows.Forms.CheckBox();
            this.labelRyousyu = new System.Windows.Forms.Label();
            this.jpGGYYMMDDRyousyubi = new Ladybird.Main.JpGGYYMMDDControl();
            this.checkBoxRyousyuEmpty = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintCopy = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.jpGGYYMMDDControlSyoribi = new Ladybird.Main.JpGGYYMMDDControl();
            this.label4 = new System.Windows.Forms.Label();
            this.jpGGYYMMDDControlSaiSyoribi = new Ladybird.Main.JpGGYYMMDDControl();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxShinkiKubun = new System.Windows.Forms.ComboBox();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonZenginMake = new System.Windows.Forms.Button();
            this.buttonZenginSave = new System.Windows.Forms.Button();
            this.buttonZenginPrint = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxMode.SuspendLayout();
            this.groupBoxPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrintList)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(888, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 638);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(888, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 24);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.label1);
            this.splitContainerMain.Panel1.Controls.Add(this.comboBoxConfig);
            this.splitContainerMain.Panel1.Controls.Add(this.label2);
            this.splitContainerMain.Panel1.Controls.Add(this.labelTargetSystem);
            this.splitContainerMain.Panel1.Controls.Add(this.label7);
            this.splitContainerMain.Panel1.Controls.Add(this.labelSumupDiv);
            this.splitContainerMain.Panel1.Controls.Add(this.label8);
            this.splitContainerMain.Panel1.Controls.Add(this.jpGGYYMMControl1);
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxMode);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonSearch);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxPrint);
            this.splitContainerMain.Panel2.Controls.Add(this.labelHakkou);
            this.splitContainerMain.Panel2.Controls.Add(this.jpGGYYMMDDControl1);
            this.splitContainerMain.Panel2.Controls.Add(this.checkBoxEmptyDate);
            this.splitContainerMain.Panel2.Controls.Add(this.labelRyousyu);
            this.splitContainerMain.Panel2.Controls.Add(this.jpGGYYMMDDRyousyubi);
            this.splitContainerMain.Panel2.Controls.Add(this.checkBoxRyousyuEmpty);
            this.splitContainerMain.Panel2.Controls.Add(this.checkBoxPrintCopy);
            this.splitContainerMain.Panel2.Controls.Add(this.label3);
            this.splitContainerMain.Panel2.Controls.Add(this.jpGGYYMMDDControlSyoribi);
            this.splitContainerMain.Panel2.Controls.Add(this.label4);
            this.splitContainerMain.Panel2.Controls.Add(this.jpGGYYMMDDControlSaiSyoribi);
            this.splitContainerMain.Panel2.Controls.Add(this.label5);
            this.splitContainerMain.Panel2.Controls.Add(this.comboBoxShinkiKubun);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonPreview);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonPrint);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonZenginMake);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonZenginSave);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonZenginPrint);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonBack);
            this.splitContainerMain.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainerMain.Panel2.Enabled = false;
            this.splitContainerMain.Size = new System.Drawing.Size(888, 614);
            this.splitContainerMain.SplitterDistance = 200;
            this.splitContainerMain.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "設定名";
            // 
            // comboBoxConfig
            // 
            this.comboBoxConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfig.FormattingEnabled = true;
            this.comboBoxConfig.Location = new System.Drawing.Point(120, 12);
            this.comboBoxConfig.MaxDropDownItems = 20;
            this.comboBoxConfig.Name = "comboBoxConfig";
            this.comboBoxConfig.Size = new System.Drawing.Size(440, 23);
            this.comboBoxConfig.TabIndex = 1;
            this.toolTip1.SetToolTip(this.comboBoxConfig, "印刷に使用する設定を選択します。");
            this.comboBoxConfig.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfig_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "対象システム";
            // 
            // labelTargetSystem
            // 
            this.labelTargetSystem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTargetSystem.Location = new System.Drawing.Point(120, 44);
            this.labelTargetSystem.Name = "labelTargetSystem";
            this.labelTargetSystem.Size = new System.Drawing.Size(440, 23);
            this.labelTargetSystem.TabIndex = 3;
            this.labelTargetSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(580, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 15);
            this.label7.TabIndex = 4;
            this.label7.Text = "集計区分";
            // 
            // labelSumupDiv
            // 
            this.labelSumupDiv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSumupDiv.Location = new System.Drawing.Point(660, 44);
            this.labelSumupDiv.Name = "labelSumupDiv";
            this.labelSumupDiv.Size = new System.Drawing.Size(80, 23);
            this.labelSumupDiv.TabIndex = 5;
            this.labelSumupDiv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 15);
            this.label8.TabIndex = 6;
            this.label8.Text = "対象年月";
            // 
            // jpGGYYMMControl1
            // 
            this.jpGGYYMMControl1.Location = new System.Drawing.Point(120, 76);
            this.jpGGYYMMControl1.Name = "jpGGYYMMControl1";
            this.jpGGYYMMControl1.Size = new System.Drawing.Size(200, 23);
            this.jpGGYYMMControl1.TabIndex = 7;
            this.toolTip1.SetToolTip(this.jpGGYYMMControl1, "検索する請求年月を入力します。");
            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Controls.Add(this.radioButtonPrintSeikyuu);
            this.groupBoxMode.Controls.Add(this.radioButtonPrintRyousyuu);
            this.groupBoxMode.Controls.Add(this.radioButtonZengin);
            this.groupBoxMode.Controls.Add(this.checkBoxUseRyousyuuData);
            this.groupBoxMode.Controls.Add(this.checkBoxUseSeikyuuData);
            this.groupBoxMode.Controls.Add(this.checkBoxUsePatKinyu);
            this.groupBoxMode.Location = new System.Drawing.Point(12, 108);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(740, 82);
            this.groupBoxMode.TabIndex = 8;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "処理区分";
            // 
            // radioButtonPrintSeikyuu
            // 
            this.radioButtonPrintSeikyuu.AutoSize = true;
            this.radioButtonPrintSeikyuu.Checked = true;
            this.radioButtonPrintSeikyuu.Location = new System.Drawing.Point(15, 22);
            this.radioButtonPrintSeikyuu.Name = "radioButtonPrintSeikyuu";
            this.radioButtonPrintSeikyuu.Size = new System.Drawing.Size(106, 19);
            this.radioButtonPrintSeikyuu.TabIndex = 0;
            this.radioButtonPrintSeikyuu.TabStop = true;
            this.radioButtonPrintSeikyuu.Text = "請求書印刷";
            this.radioButtonPrintSeikyuu.UseVisualStyleBackColor = true;
            this.radioButtonPrintSeikyuu.CheckedChanged += new System.EventHandler(this.radioButtonPrint_CheckedChanged);
            // 
            // radioButtonPrintRyousyuu
            // 
            this.radioButtonPrintRyousyuu.AutoSize = true;
            this.radioButtonPrintRyousyuu.Location = new System.Drawing.Point(260, 22);
            this.radioButtonPrintRyousyuu.Name = "radioButtonPrintRyousyuu";
            this.radioButtonPrintRyousyuu.Size = new System.Drawing.Size(106, 19);
            this.radioButtonPrintRyousyuu.TabIndex = 2;
            this.radioButtonPrintRyousyuu.Text = "領収証印刷";
            this.radioButtonPrintRyousyuu.UseVisualStyleBackColor = true;
            this.radioButtonPrintRyousyuu.CheckedChanged += new System.EventHandler(this.radioButtonPrint_CheckedChanged);
            // 
            // radioButtonZengin
            // 
            this.radioButtonZengin.AutoSize = true;
            this.radioButtonZengin.Location = new System.Drawing.Point(505, 22);
            this.radioButtonZengin.Name = "radioButtonZengin";
            this.radioButtonZengin.Size = new System.Drawing.Size(194, 19);
            this.radioButtonZengin.TabIndex = 4;
            this.radioButtonZengin.Text = "全銀協フォーマット変換";
            this.radioButtonZengin.UseVisualStyleBackColor = true;
            this.radioButtonZengin.CheckedChanged += new System.EventHandler(this.radioButtonPrint_CheckedChanged);
            // 
            // checkBoxUseRyousyuuData
            // 
            this.checkBoxUseRyousyuuData.AutoSize = true;
            this.checkBoxUseRyousyuuData.Location = new System.Drawing.Point(35, 50);
            this.checkBoxUseRyousyuuData.Name = "checkBoxUseRyousyuuData";
            this.checkBoxUseRyousyuuData.Size = new System.Drawing.Size(171, 19);
            this.checkBoxUseRyousyuuData.TabIndex = 1;
            this.checkBoxUseRyousyuuData.Text = "領収データを使用する";
            this.toolTip1.SetToolTip(this.checkBoxUseRyousyuuData, "請求データの代わりに領収データから請求書を作成します。");
            this.checkBoxUseRyousyuuData.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseSeikyuuData
            // 
            this.checkBoxUseSeikyuuData.AutoSize = true;
            this.checkBoxUseSeikyuuData.Enabled = false;
            this.checkBoxUseSeikyuuData.Location = new System.Drawing.Point(280, 50);
            this.checkBoxUseSeikyuuData.Name = "checkBoxUseSeikyuuData";
            this.checkBoxUseSeikyuuData.Size = new System.Drawing.Size(171, 19);
            this.checkBoxUseSeikyuuData.TabIndex = 3;
            this.checkBoxUseSeikyuuData.Text = "請求データを使用する";
            this.toolTip1.SetToolTip(this.checkBoxUseSeikyuuData, "領収データの代わりに請求データから領収証を作成します。");
            this.checkBoxUseSeikyuuData.UseVisualStyleBackColor = true;
            // 
            // checkBoxUsePatKinyu
            // 
            this.checkBoxUsePatKinyu.AutoSize = true;
            this.checkBoxUsePatKinyu.Enabled = false;
            this.checkBoxUsePatKinyu.Location = new System.Drawing.Point(525, 50);
            this.checkBoxUsePatKinyu.Name = "checkBoxUsePatKinyu";
            this.checkBoxUsePatKinyu.Size = new System.Drawing.Size(203, 19);
            this.checkBoxUsePatKinyu.TabIndex = 5;
            this.checkBoxUsePatKinyu.Text = "金融情報未登録者も表示";
            this.toolTip1.SetToolTip(this.checkBoxUsePatKinyu, "金融機関情報が登録されていない利用者も一覧に表示します。");
            this.checkBoxUsePatKinyu.UseVisualStyleBackColor = true;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Enabled = false;
            this.buttonSearch.Location = new System.Drawing.Point(766, 158);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(110, 32);
            this.buttonSearch.TabIndex = 9;
            this.buttonSearch.Text = "検索(&S)";
            this.toolTip1.SetToolTip(this.buttonSearch, "選択した設定と請求年月で対象者を検索します。");
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // groupBoxPrint
            // 
            this.groupBoxPrint.Controls.Add(this.dataGridViewPrintList);
            this.groupBoxPrint.Controls.Add(this.buttonSelectAll);
            this.groupBoxPrint.Controls.Add(this.label6);
            this.groupBoxPrint.Location = new System.Drawing.Point(12, 4);
            this.groupBoxPrint.Name = "groupBoxPrint";
            this.groupBoxPrint.Size = new System.Drawing.Size(864, 286);
            this.groupBoxPrint.TabIndex = 0;
            this.groupBoxPrint.TabStop = false;
            this.groupBoxPrint.Text = "印刷候補一覧";
            // 
            // dataGridViewPrintList
            // 
            this.dataGridViewPrintList.AllowUserToAddRows = false;
            this.dataGridViewPrintList.AllowUserToDeleteRows = false;
            this.dataGridViewPrintList.AllowUserToResizeRows = false;
            this.dataGridViewPrintList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPrintList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPrintList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.csid,
            this.seino,
            this.syspatid,
            this.name,
            this.yomi,
            this.kikan,
            this.sougoukei,
            this.iryoukoujo,
            this.sougoukei_r,
            this.service_id,
            this.error,
            this.minyuryoku});
            this.dataGridViewPrintList.Location = new System.Drawing.Point(10, 22);
            this.dataGridViewPrintList.Name = "dataGridViewPrintList";
            this.dataGridViewPrintList.ReadOnly = true;
            this.dataGridViewPrintList.RowHeadersVisible = false;
            this.dataGridViewPrintList.RowTemplate.Height = 21;
            this.dataGridViewPrintList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPrintList.Size = new System.Drawing.Size(844, 220);
            this.dataGridViewPrintList.TabIndex = 0;
            this.dataGridViewPrintList.SelectionChanged += new System.EventHandler(this.dataGridViewPrintList_SelectionChanged);
            // 
            // csid
            // 
            this.csid.HeaderText = "CSID";
            this.csid.Name = "csid";
            this.csid.ReadOnly = true;
            this.csid.Visible = false;
            // 
            // seino
            // 
            this.seino.HeaderText = "請求番号";
            this.seino.Name = "seino";
            this.seino.ReadOnly = true;
            this.seino.Visible = false;
            // 
            // syspatid
            // 
            this.syspatid.HeaderText = "利用者番号";
            this.syspatid.Name = "syspatid";
            this.syspatid.ReadOnly = true;
            this.syspatid.Width = 90;
            // 
            // name
            // 
            this.name.HeaderText = "氏名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 140;
            // 
            // yomi
            // 
            this.yomi.HeaderText = "フリガナ";
            this.yomi.Name = "yomi";
            this.yomi.ReadOnly = true;
            this.yomi.Width = 140;
            // 
            // kikan
            // 
            this.kikan.HeaderText = "対象期間";
            this.kikan.Name = "kikan";
            this.kikan.ReadOnly = true;
            this.kikan.Width = 282;
            // 
            // sougoukei
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "#,##0";
            this.sougoukei.DefaultCellStyle = dataGridViewCellStyle1;
            this.sougoukei.HeaderText = "総合計";
            this.sougoukei.Name = "sougoukei";
            this.sougoukei.ReadOnly = true;
            // 
            // iryoukoujo
            // 
            this.iryoukoujo.DefaultCellStyle = dataGridViewCellStyle1;
            this.iryoukoujo.HeaderText = "医療費控除";
            this.iryoukoujo.Name = "iryoukoujo";
            this.iryoukoujo.ReadOnly = true;
            this.iryoukoujo.Visible = false;
            // 
            // sougoukei_r
            // 
            this.sougoukei_r.DefaultCellStyle = dataGridViewCellStyle1;
            this.sougoukei_r.HeaderText = "領収総合計";
            this.sougoukei_r.Name = "sougoukei_r";
            this.sougoukei_r.ReadOnly = true;
            this.sougoukei_r.Visible = false;
            // 
            // service_id
            // 
            this.service_id.HeaderText = "サービス";
            this.service_id.Name = "service_id";
            this.service_id.ReadOnly = true;
            this.service_id.Width = 90;
            // 
            // error
            // 
            this.error.HeaderText = "※";
            this.error.Name = "error";
            this.error.ReadOnly = true;
            this.error.Visible = false;
            this.error.Width = 23;
            // 
            // minyuryoku
            // 
            this.minyuryoku.HeaderText = "未入力";
            this.minyuryoku.Name = "minyuryoku";
            this.minyuryoku.ReadOnly = true;
            this.minyuryoku.Visible = false;
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(10, 248);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(110, 30);
            this.buttonSelectAll.TabIndex = 1;
            this.buttonSelectAll.Text = "全選択(&A)";
            this.toolTip1.SetToolTip(this.buttonSelectAll, "一覧の利用者をすべて選択します。（Ctrl+Alt+クリックで選択を反転します）");
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(136, 256);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(399, 15);
            this.label6.TabIndex = 2;
            this.label6.Text = "※ 赤：金融情報未登録　黄：金融情報の入力に不備あり";
            this.label6.Visible = false;
            // 
            // labelHakkou
            // 
            this.labelHakkou.AutoSize = true;
            this.labelHakkou.Location = new System.Drawing.Point(12, 303);
            this.labelHakkou.Name = "labelHakkou";
            this.labelHakkou.Size = new System.Drawing.Size(87, 15);
            this.labelHakkou.TabIndex = 1;
            this.labelHakkou.Text = "発行年月日";
            // 
            // jpGGYYMMDDControl1
            // 
            this.jpGGYYMMDDControl1.Location = new System.Drawing.Point(120, 300);
            this.jpGGYYMMDDControl1.Name = "jpGGYYMMDDControl1";
            this.jpGGYYMMDDControl1.Size = new System.Drawing.Size(220, 23);
            this.jpGGYYMMDDControl1.TabIndex = 2;
            this.toolTip1.SetToolTip(this.jpGGYYMMDDControl1, "帳票に印刷する発行年月日の日付を入力します。");
            // 
            // checkBoxEmptyDate
            // 
            this.checkBoxEmptyDate.AutoSize = true;
            this.checkBoxEmptyDate.Location = new System.Drawing.Point(436, 302);
            this.checkBoxEmptyDate.Name = "checkBoxEmptyDate";
            this.checkBoxEmptyDate.Size = new System.Drawing.Size(107, 19);
            this.checkBoxEmptyDate.TabIndex = 3;
            this.checkBoxEmptyDate.Text = "空欄で印刷";
            this.toolTip1.SetToolTip(this.checkBoxEmptyDate, "発行年月日を空欄で印刷します。");
            this.checkBoxEmptyDate.UseVisualStyleBackColor = true;
            this.checkBoxEmptyDate.CheckedChanged += new System.EventHandler(this.checkBoxEmptyDate_CheckedChanged);
            // 
            // labelRyousyu
            // 
            this.labelRyousyu.AutoSize = true;
            this.labelRyousyu.Location = new System.Drawing.Point(12, 335);
            this.labelRyousyu.Name = "labelRyousyu";
            this.labelRyousyu.Size = new System.Drawing.Size(87, 15);
            this.labelRyousyu.TabIndex = 4;
            this.labelRyousyu.Text = "引落年月日";
            // 
            // jpGGYYMMDDRyousyubi
            // 
            this.jpGGYYMMDDRyousyubi.Location = new System.Drawing.Point(120, 332);
            this.jpGGYYMMDDRyousyubi.Name = "jpGGYYMMDDRyousyubi";
            this.jpGGYYMMDDRyousyubi.Size = new System.Drawing.Size(220, 23);
            this.jpGGYYMMDDRyousyubi.TabIndex = 5;
            // 
            // checkBoxRyousyuEmpty
            // 
            this.checkBoxRyousyuEmpty.AutoSize = true;
            this.checkBoxRyousyuEmpty.Location = new System.Drawing.Point(436, 334);
            this.checkBoxRyousyuEmpty.Name = "checkBoxRyousyuEmpty";
            this.checkBoxRyousyuEmpty.Size = new System.Drawing.Size(107, 19);
            this.checkBoxRyousyuEmpty.TabIndex = 6;
            this.checkBoxRyousyuEmpty.Text = "空欄で印刷";
            this.toolTip1.SetToolTip(this.checkBoxRyousyuEmpty, "引落年月日・領収年月日を空欄で印刷します。");
            this.checkBoxRyousyuEmpty.UseVisualStyleBackColor = true;
            this.checkBoxRyousyuEmpty.CheckedChanged += new System.EventHandler(this.checkBoxRyousyu_CheckedChanged);
            // 
            // checkBoxPrintCopy
            // 
            this.checkBoxPrintCopy.AutoSize = true;
            this.checkBoxPrintCopy.Location = new System.Drawing.Point(120, 366);
            this.checkBoxPrintCopy.Name = "checkBoxPrintCopy";
            this.checkBoxPrintCopy.Size = new System.Drawing.Size(123, 19);
            this.checkBoxPrintCopy.TabIndex = 7;
            this.checkBoxPrintCopy.Text = "控も印刷する";
            this.toolTip1.SetToolTip(this.checkBoxPrintCopy, "利用者ごとに控を続けて印刷します。");
            this.checkBoxPrintCopy.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 303);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "処理日";
            this.label3.Visible = false;
            // 
            // jpGGYYMMDDControlSyoribi
            // 
            this.jpGGYYMMDDControlSyoribi.Location = new System.Drawing.Point(120, 300);
            this.jpGGYYMMDDControlSyoribi.Name = "jpGGYYMMDDControlSyoribi";
            this.jpGGYYMMDDControlSyoribi.Size = new System.Drawing.Size(220, 23);
            this.jpGGYYMMDDControlSyoribi.TabIndex = 9;
            this.toolTip1.SetToolTip(this.jpGGYYMMDDControlSyoribi, "口座振替を行う引落日を入力します。");
            this.jpGGYYMMDDControlSyoribi.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 335);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 15);
            this.label4.TabIndex = 10;
            this.label4.Text = "再処理日";
            this.label4.Visible = false;
            // 
            // jpGGYYMMDDControlSaiSyoribi
            // 
            this.jpGGYYMMDDControlSaiSyoribi.Location = new System.Drawing.Point(120, 332);
            this.jpGGYYMMDDControlSaiSyoribi.Name = "jpGGYYMMDDControlSaiSyoribi";
            this.jpGGYYMMDDControlSaiSyoribi.Size = new System.Drawing.Size(220, 23);
            this.jpGGYYMMDDControlSaiSyoribi.TabIndex = 11;
            this.toolTip1.SetToolTip(this.jpGGYYMMDDControlSaiSyoribi, "ゆうちょ銀行の再振替を行う引落日を入力します。");
            this.jpGGYYMMDDControlSaiSyoribi.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 367);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 15);
            this.label5.TabIndex = 12;
            this.label5.Text = "新規コード";
            this.label5.Visible = false;
            // 
            // comboBoxShinkiKubun
            // 
            this.comboBoxShinkiKubun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShinkiKubun.FormattingEnabled = true;
            this.comboBoxShinkiKubun.Items.AddRange(new object[] {
            "0:その他",
            "1:第１回引落分",
            "2:変更分"});
            this.comboBoxShinkiKubun.Location = new System.Drawing.Point(120, 364);
            this.comboBoxShinkiKubun.Name = "comboBoxShinkiKubun";
            this.comboBoxShinkiKubun.Size = new System.Drawing.Size(220, 23);
            this.comboBoxShinkiKubun.TabIndex = 13;
            this.toolTip1.SetToolTip(this.comboBoxShinkiKubun, "データレコードの新規コードを選択します。");
            this.comboBoxShinkiKubun.Visible = false;
            // 
            // buttonPreview
            // 
            this.buttonPreview.Enabled = false;
            this.buttonPreview.Location = new System.Drawing.Point(534, 298);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(110, 32);
            this.buttonPreview.TabIndex = 14;
            this.buttonPreview.Text = "プレビュー(&V)";
            this.toolTip1.SetToolTip(this.buttonPreview, "選択した利用者の帳票をプレビューします。");
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Enabled = false;
            this.buttonPrint.Location = new System.Drawing.Point(650, 298);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(110, 32);
            this.buttonPrint.TabIndex = 15;
            this.buttonPrint.Text = "印刷(&P)";
            this.toolTip1.SetToolTip(this.buttonPrint, "選択した利用者の帳票を印刷します。");
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonZenginMake
            // 
            this.buttonZenginMake.Enabled = false;
            this.buttonZenginMake.Location = new System.Drawing.Point(534, 298);
            this.buttonZenginMake.Name = "buttonZenginMake";
            this.buttonZenginMake.Size = new System.Drawing.Size(226, 32);
            this.buttonZenginMake.TabIndex = 16;
            this.buttonZenginMake.Text = "ファイルイメージ作成(&M)";
            this.toolTip1.SetToolTip(this.buttonZenginMake, "選択した利用者の全銀協フォーマットのファイルイメージを作成します。");
            this.buttonZenginMake.UseVisualStyleBackColor = true;
            this.buttonZenginMake.Visible = false;
            this.buttonZenginMake.Click += new System.EventHandler(this.buttonZenginMake_Click);
            // 
            // buttonZenginSave
            // 
            this.buttonZenginSave.Enabled = false;
            this.buttonZenginSave.Location = new System.Drawing.Point(534, 336);
            this.buttonZenginSave.Name = "buttonZenginSave";
            this.buttonZenginSave.Size = new System.Drawing.Size(110, 32);
            this.buttonZenginSave.TabIndex = 17;
            this.buttonZenginSave.Text = "保存(&W)";
            this.toolTip1.SetToolTip(this.buttonZenginSave, "作成したファイルイメージをファイルに保存します。");
            this.buttonZenginSave.UseVisualStyleBackColor = true;
            this.buttonZenginSave.Click += new System.EventHandler(this.buttonZenginSave_Click);
            // 
            // buttonZenginPrint
            // 
            this.buttonZenginPrint.Enabled = false;
            this.buttonZenginPrint.Location = new System.Drawing.Point(650, 336);
            this.buttonZenginPrint.Name = "buttonZenginPrint";
            this.buttonZenginPrint.Size = new System.Drawing.Size(110, 32);
            this.buttonZenginPrint.TabIndex = 18;
            this.buttonZenginPrint.Text = "一覧印刷(&L)";
            this.toolTip1.SetToolTip(this.buttonZenginPrint, "作成したファイルイメージの一覧を印刷します。");
            this.buttonZenginPrint.UseVisualStyleBackColor = true;
            this.buttonZenginPrint.Click += new System.EventHandler(this.buttonZenginPrint_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(766, 298);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(110, 32);
            this.buttonBack.TabIndex = 19;
            this.buttonBack.Text = "戻る(&B)";
            this.toolTip1.SetToolTip(this.buttonBack, "検索条件の入力に戻ります。");
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(766, 336);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 32);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(888, 660);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "てんとう虫";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxMode.ResumeLayout(false);
            this.groupBoxMode.PerformLayout();
            this.groupBoxPrint.ResumeLayout(false);
            this.groupBoxPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrintList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxConfig;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelTargetSystem;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelSumupDiv;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBoxMode;
        private System.Windows.Forms.RadioButton radioButtonPrintRyousyuu;
        private System.Windows.Forms.RadioButton radioButtonZengin;
        private System.Windows.Forms.CheckBox checkBoxUseRyousyuuData;
        private System.Windows.Forms.CheckBox checkBoxUseSeikyuuData;
        private System.Windows.Forms.CheckBox checkBoxUsePatKinyu;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.GroupBox groupBoxPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn csid;
        private System.Windows.Forms.DataGridViewTextBoxColumn seino;
        private System.Windows.Forms.DataGridViewTextBoxColumn syspatid;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn yomi;
        private System.Windows.Forms.DataGridViewTextBoxColumn kikan;
        private System.Windows.Forms.DataGridViewTextBoxColumn sougoukei;
        private System.Windows.Forms.DataGridViewTextBoxColumn iryoukoujo;
        private System.Windows.Forms.DataGridViewTextBoxColumn sougoukei_r;
        private System.Windows.Forms.DataGridViewTextBoxColumn service_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn error;
        private System.Windows.Forms.DataGridViewTextBoxColumn minyuryoku;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelHakkou;
        private System.Windows.Forms.Label labelRyousyu;
        private System.Windows.Forms.Label label3;
        private Ladybird.Main.JpGGYYMMDDControl jpGGYYMMDDControlSyoribi;
        private System.Windows.Forms.Label label4;
        private Ladybird.Main.JpGGYYMMDDControl jpGGYYMMDDControlSaiSyoribi;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxShinkiKubun;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonZenginMake;
        private System.Windows.Forms.Button buttonZenginSave;
        private System.Windows.Forms.Button buttonZenginPrint;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
