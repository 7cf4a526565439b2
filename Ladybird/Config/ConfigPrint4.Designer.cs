namespace Ladybird.Config {
  partial class ConfigPrint4 {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
        this.SuspendLayout();
        // 
        // label
        // 
        this.label.Location = new System.Drawing.Point(4, 3);
        this.label.Size = new System.Drawing.Size(55, 15);
        // 
        // radioButton1
        // 
        this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButton1.Location = new System.Drawing.Point(120, 2);
        this.radioButton1.Size = new System.Drawing.Size(89, 19);
        this.radioButton1.Text = "利用期間";
        // 
        // radioButton2
        // 
        this.radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButton2.Location = new System.Drawing.Point(240, 2);
        this.radioButton2.Size = new System.Drawing.Size(89, 19);
        this.radioButton2.Text = "請求期間";
        this.radioButton2.Visible = false;
        // 
        // radioButton3
        // 
        this.radioButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButton3.Location = new System.Drawing.Point(240, 2);
        this.radioButton3.Size = new System.Drawing.Size(73, 19);
        this.radioButton3.Text = "利用日";
        // 
        // radioButton4
        // 
        this.radioButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.radioButton4.Location = new System.Drawing.Point(360, 2);
        this.radioButton4.Size = new System.Drawing.Size(105, 19);
        this.radioButton4.Text = "印字しない";
        // 
        // radioButton5
        // 
        this.radioButton5.Size = new System.Drawing.Size(121, 19);
        // 
        // ConfigPrint4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "ConfigPrint4";
        this.Size = new System.Drawing.Size(609, 22);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion


  }
}
