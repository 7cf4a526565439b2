namespace Ladybird.Main
{
    partial class JpGGYYMMDDControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gengo = new System.Windows.Forms.Label();
            this.gengoNen = new System.Windows.Forms.Label();
            this.tukiHi = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // gengo
            // 
            this.gengo.Location = new System.Drawing.Point(0, 0);
            this.gengo.Name = "gengo";
            this.gengo.Size = new System.Drawing.Size(36, 20);
            this.gengo.TabIndex = 0;
            this.gengo.Text = "令和";
            this.gengo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gengoNen
            // 
            this.gengoNen.Location = new System.Drawing.Point(36, 0);
            this.gengoNen.Name = "gengoNen";
            this.gengoNen.Size = new System.Drawing.Size(36, 20);
            this.gengoNen.TabIndex = 1;
            this.gengoNen.Text = "01年";
            this.gengoNen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tukiHi
            // 
            this.tukiHi.CustomFormat = "M月d日";
            this.tukiHi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tukiHi.Location = new System.Drawing.Point(72, 0);
            this.tukiHi.Name = "tukiHi";
            this.tukiHi.Size = new System.Drawing.Size(90, 19);
            this.tukiHi.TabIndex = 2;
            this.tukiHi.ValueChanged += new System.EventHandler(this.tukiHi_ValueChanged);
            // 
            // JpGGYYMMDDControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tukiHi);
            this.Controls.Add(this.gengoNen);
            this.Controls.Add(this.gengo);
            this.Name = "JpGGYYMMDDControl";
            this.Size = new System.Drawing.Size(162, 20);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label gengo;
        internal System.Windows.Forms.Label gengoNen;
        internal System.Windows.Forms.DateTimePicker tukiHi;
    }
}
