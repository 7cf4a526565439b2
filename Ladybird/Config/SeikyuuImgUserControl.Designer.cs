namespace Ladybird.Config {
    partial class SeikyuuImgUserControl {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.labelStamp = new Ladybird.Config.AssistPosition();
            this.labelMessage = new Ladybird.Config.AssistPosition();
            this.labelYYMM = new Ladybird.Config.AssistPosition();
            this.labelBikou = new Ladybird.Config.AssistPosition();
            this.labelKyotakusien = new Ladybird.Config.AssistPosition();
            this.labelPage = new Ladybird.Config.AssistPosition();
            this.labelComment = new Ladybird.Config.AssistPosition();
            this.labelDetail = new Ladybird.Config.AssistPosition();
            this.labelSeikyuuType = new Ladybird.Config.AssistPosition();
            this.labelKikan = new Ladybird.Config.AssistPosition();
            this.labelSougoukei = new Ladybird.Config.AssistPosition();
            this.labelIryoukoujo = new Ladybird.Config.AssistPosition();
            this.labelSeikyuumoto = new Ladybird.Config.AssistPosition();
            this.labelTitle = new Ladybird.Config.AssistPosition();
            this.labelIssueDate = new Ladybird.Config.AssistPosition();
            this.labelSeikyuusaki = new Ladybird.Config.AssistPosition();
            this.SuspendLayout();
            // 
            // labelStamp
            // 
            this.labelStamp.BackColor = System.Drawing.Color.White;
            this.labelStamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelStamp.Location = new System.Drawing.Point(209, 281);
            this.labelStamp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStamp.Name = "labelStamp";
            this.labelStamp.Size = new System.Drawing.Size(34, 26);
            this.labelStamp.TabIndex = 16;
            this.labelStamp.Text = "領収印";
            this.labelStamp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMessage
            // 
            this.labelMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMessage.Location = new System.Drawing.Point(6, 62);
            this.labelMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(113, 11);
            this.labelMessage.TabIndex = 33;
            this.labelMessage.Text = "案内文";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelYYMM
            // 
            this.labelYYMM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelYYMM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelYYMM.Location = new System.Drawing.Point(6, 43);
            this.labelYYMM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelYYMM.Name = "labelYYMM";
            this.labelYYMM.Size = new System.Drawing.Size(70, 18);
            this.labelYYMM.TabIndex = 32;
            this.labelYYMM.Text = "請求月";
            this.labelYYMM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBikou
            // 
            this.labelBikou.BackColor = System.Drawing.Color.White;
            this.labelBikou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBikou.Location = new System.Drawing.Point(6, 279);
            this.labelBikou.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBikou.Name = "labelBikou";
            this.labelBikou.Size = new System.Drawing.Size(240, 30);
            this.labelBikou.TabIndex = 31;
            this.labelBikou.Text = "備考";
            this.labelBikou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelKyotakusien
            // 
            this.labelKyotakusien.BackColor = System.Drawing.Color.White;
            this.labelKyotakusien.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelKyotakusien.Location = new System.Drawing.Point(6, 267);
            this.labelKyotakusien.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelKyotakusien.Name = "labelKyotakusien";
            this.labelKyotakusien.Size = new System.Drawing.Size(240, 11);
            this.labelKyotakusien.TabIndex = 30;
            this.labelKyotakusien.Text = "居宅介護支援事業所名";
            this.labelKyotakusien.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPage
            // 
            this.labelPage.BackColor = System.Drawing.Color.White;
            this.labelPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPage.Location = new System.Drawing.Point(131, 310);
            this.labelPage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(115, 11);
            this.labelPage.TabIndex = 29;
            this.labelPage.Text = "利用者名　ページ数";
            this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelComment
            // 
            this.labelComment.BackColor = System.Drawing.Color.White;
            this.labelComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelComment.Location = new System.Drawing.Point(6, 322);
            this.labelComment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(240, 11);
            this.labelComment.TabIndex = 28;
            this.labelComment.Text = "枠外コメント";
            this.labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDetail
            // 
            this.labelDetail.BackColor = System.Drawing.Color.White;
            this.labelDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDetail.Location = new System.Drawing.Point(6, 88);
            this.labelDetail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDetail.Name = "labelDetail";
            this.labelDetail.Size = new System.Drawing.Size(240, 178);
            this.labelDetail.TabIndex = 27;
            this.labelDetail.Text = "利用明細";
            this.labelDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSeikyuuType
            // 
            this.labelSeikyuuType.BackColor = System.Drawing.Color.White;
            this.labelSeikyuuType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSeikyuuType.Location = new System.Drawing.Point(120, 76);
            this.labelSeikyuuType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSeikyuuType.Name = "labelSeikyuuType";
            this.labelSeikyuuType.Size = new System.Drawing.Size(31, 11);
            this.labelSeikyuuType.TabIndex = 26;
            this.labelSeikyuuType.Text = "種別";
            this.labelSeikyuuType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelKikan
            // 
            this.labelKikan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelKikan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelKikan.Location = new System.Drawing.Point(6, 76);
            this.labelKikan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelKikan.Name = "labelKikan";
            this.labelKikan.Size = new System.Drawing.Size(113, 11);
            this.labelKikan.TabIndex = 25;
            this.labelKikan.Text = "請求期間";
            this.labelKikan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSougoukei
            // 
            this.labelSougoukei.BackColor = System.Drawing.Color.White;
            this.labelSougoukei.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSougoukei.Location = new System.Drawing.Point(204, 63);
            this.labelSougoukei.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSougoukei.Name = "labelSougoukei";
            this.labelSougoukei.Size = new System.Drawing.Size(42, 24);
            this.labelSougoukei.TabIndex = 24;
            this.labelSougoukei.Text = "請求金額";
            this.labelSougoukei.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelIryoukoujo
            // 
            this.labelIryoukoujo.BackColor = System.Drawing.Color.White;
            this.labelIryoukoujo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelIryoukoujo.Location = new System.Drawing.Point(155, 63);
            this.labelIryoukoujo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelIryoukoujo.Name = "labelIryoukoujo";
            this.labelIryoukoujo.Size = new System.Drawing.Size(48, 24);
            this.labelIryoukoujo.TabIndex = 23;
            this.labelIryoukoujo.Text = "医療費控除額";
            this.labelIryoukoujo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSeikyuumoto
            // 
            this.labelSeikyuumoto.BackColor = System.Drawing.Color.White;
            this.labelSeikyuumoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSeikyuumoto.Location = new System.Drawing.Point(155, 30);
            this.labelSeikyuumoto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSeikyuumoto.Name = "labelSeikyuumoto";
            this.labelSeikyuumoto.Size = new System.Drawing.Size(91, 32);
            this.labelSeikyuumoto.TabIndex = 22;
            this.labelSeikyuumoto.Text = "請求元事業所名";
            this.labelSeikyuumoto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.LemonChiffon;
            this.labelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTitle.Location = new System.Drawing.Point(155, 15);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(91, 14);
            this.labelTitle.TabIndex = 21;
            this.labelTitle.Text = "請求書タイトル";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelIssueDate
            // 
            this.labelIssueDate.BackColor = System.Drawing.Color.White;
            this.labelIssueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelIssueDate.Location = new System.Drawing.Point(155, 3);
            this.labelIssueDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelIssueDate.Name = "labelIssueDate";
            this.labelIssueDate.Size = new System.Drawing.Size(91, 11);
            this.labelIssueDate.TabIndex = 20;
            this.labelIssueDate.Text = "発行年月日";
            this.labelIssueDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSeikyuusaki
            // 
            this.labelSeikyuusaki.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelSeikyuusaki.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSeikyuusaki.Location = new System.Drawing.Point(6, 3);
            this.labelSeikyuusaki.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSeikyuusaki.Name = "labelSeikyuusaki";
            this.labelSeikyuusaki.Size = new System.Drawing.Size(90, 37);
            this.labelSeikyuusaki.TabIndex = 19;
            this.labelSeikyuusaki.Text = "請求先情報";
            this.labelSeikyuusaki.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SeikyuuImgUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 11F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelStamp);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelYYMM);
            this.Controls.Add(this.labelBikou);
            this.Controls.Add(this.labelKyotakusien);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.labelDetail);
            this.Controls.Add(this.labelSeikyuuType);
            this.Controls.Add(this.labelKikan);
            this.Controls.Add(this.labelSougoukei);
            this.Controls.Add(this.labelIryoukoujo);
            this.Controls.Add(this.labelSeikyuumoto);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelIssueDate);
            this.Controls.Add(this.labelSeikyuusaki);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "SeikyuuImgUserControl";
            this.Size = new System.Drawing.Size(252, 336);
            this.ResumeLayout(false);

        }

        #endregion
        internal AssistPosition labelStamp;
        internal AssistPosition labelMessage;
        internal AssistPosition labelYYMM;
        internal AssistPosition labelBikou;
        internal AssistPosition labelKyotakusien;
        internal AssistPosition labelPage;
        internal AssistPosition labelComment;
        internal AssistPosition labelDetail;
        internal AssistPosition labelSeikyuuType;
        internal AssistPosition labelKikan;
        internal AssistPosition labelSougoukei;
        internal AssistPosition labelIryoukoujo;
        internal AssistPosition labelSeikyuumoto;
        internal AssistPosition labelTitle;
        internal AssistPosition labelIssueDate;
        internal AssistPosition labelSeikyuusaki;
    }
}
