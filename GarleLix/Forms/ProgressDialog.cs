/*
 * Modeless progress window that shows a message, a progress bar and a cancel button while the
 * caller does work and polls for cancellation. Show resets the abort flag, displays the window on
 * top and disables the owner. Close enables the owner again and closes the window. Between those
 * two calls, the cancel button or a user close request only sets the abort flag and leaves the
 * window open, and the caller reads IsAbort to decide when to stop. The setter-only properties
 * pass their values straight to the label and the progress bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarleLix.Forms
{
    /// <summary>
    /// プログレスバーダイアログクラス
    /// </summary>
    /// <remarks>
    /// ProgressDialogクラスには以下のメンバが用意されています
    /// ・IsAbort プロパティ
    ///     ダイアログの中止ボタンが押下されたかをチェック
    /// ・ProgressMessage プロパティ
    ///     ダイアログ上表示する、プログレスバーの進捗状況を表すメッセージ
    /// ・ProgressMax プロパティ
    ///     プログレスバーの最大値(デフォルトは100)
    /// ・ProgressMin プロパティ
    ///     プログレスバーの最小値(デフォルトは0)
    /// ・ProgressValue プロパティ
    ///     プログレスバーの現在値(異常値はチェックしない)
    /// ・ProgressStep プロパティ
    ///     PerformStepメソッドにより移動する単位量
    /// ・Show メソッド
    ///     ダイアログを表示し、中止状態を初期化する
    /// ・Close メソッド
    ///     ダイアログを閉じる
    /// ・PerformStep メソッド
    ///     プログレスバーの値をProgressStepの値だけ進める
    /// </remarks>
    public class ProgressDialog : Form
    {
        /// <summary>ダイアログの中止ボタンが押下されたかどうか格納</summary>
        private bool isAbort_;

        /// <summary>
        /// True from Show until Close; while it is set, FormClosing cancels any close and turns it
        /// into an abort.
        /// </summary>
        private bool isDialogShow_;

        private IContainer components = null;
        private Button buttonCancel;
        private Label labelProgressMessage;
        private ProgressBar progressBar1;

        public ProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the base modal method: nothing is shown and Abort is returned at once, so the
        /// dialog works only through Show.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return DialogResult.Abort;
        }

        /// <summary>
        /// プログレスバーダイアログを表示する。
        /// </summary>
        public void Show()
        {
            // The result and the abort flag are reset on every Show, so an earlier cancel does not
            // carry over.
            DialogResult = DialogResult.OK;
            isAbort_ = false;
            base.Show();
            this.TopMost = true;
            this.Activate();
            isDialogShow_ = true;

            // Disabling the owner keeps the user out of it while work runs, as a modal dialog
            // would; Close must be called to enable it again.
            if (Owner != null)
            {
                Owner.Enabled = false;
            }
        }

        /// <summary>
        /// プログレスバーダイアログを閉じる。
        /// </summary>
        public new void Close()
        {
            if (Owner != null)
            {
                Owner.Enabled = true;
            }
            // Cleared before base.Close so that FormClosing lets this close go through instead of
            // cancelling it.
            isDialogShow_ = false;
            base.Close();
        }

        /// <summary>
        /// [中止]ボタンが押下された際のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Abort();
        }

        /// <summary>
        /// 中止処理を行なう。
        /// </summary>
        private void Abort()
        {
            isAbort_ = true;
            // Setting DialogResult does not close a modeless form; the caller must check IsAbort
            // and then call Close.
            DialogResult = DialogResult.Abort;
        }

        private void ProgressDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by the user, such as the title bar button, is refused while the
            // dialog is shown and counts as an abort.
            if (isDialogShow_)
            {
                Abort();
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// 中止ボタンが押下されたかどうかを取得する。
        /// </summary>
        /// <returns>実行が中止された場合はtrue、それ以外はfalse</returns>
        public bool IsAbort
        {
            get
            {
                return isAbort_;
            }
        }

        #region プロパティ

        /// <summary>
        /// 処理の進捗状況を示すメッセージを設定する。
        /// </summary>
        public string ProgressMessage
        {
            set
            {
                labelProgressMessage.Text = value;
            }
        }

        /// <summary>
        /// プログレスバーの値を設定する。
        /// </summary>
        public int ProgressValue
        {
            set
            {
                // ProgressBar throws ArgumentOutOfRangeException when the value lies outside
                // Minimum to Maximum.
                progressBar1.Value = value;
            }
        }

        /// <summary>
        /// プログレスバーの最大値を設定する。
        /// </summary>
        public int ProgressMax
        {
            set
            {
                progressBar1.Maximum = value;
            }
        }

        /// <summary>
        /// プログレスバーの最小値を設定する。
        /// </summary>
        public int ProgressMin
        {
            set
            {
                progressBar1.Minimum = value;
            }
        }

        /// <summary>
        /// プログレスバーのStepの値を設定する。
        /// </summary>
        public int ProgressStep
        {
            set
            {
                progressBar1.Step = value;
            }
        }
        #endregion プロパティ

        /// <summary>
        /// PerformStepメソッドを実行する。
        /// </summary>
        public void PerformStep()
        {
            // Adds Step to Value but stops at Maximum: with Maximum 100, Step 10 and Value 95, the
            // bar goes to 100.
            this.progressBar1.PerformStep();
        }

        /// <summary>
        /// 使用中のリソースを解放する。
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelProgressMessage = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(100, 65);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 25);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelProgressMessage
            // 
            this.labelProgressMessage.AutoSize = true;
            this.labelProgressMessage.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProgressMessage.Location = new System.Drawing.Point(9, 15);
            this.labelProgressMessage.Name = "labelProgressMessage";
            this.labelProgressMessage.Size = new System.Drawing.Size(123, 15);
            this.labelProgressMessage.TabIndex = 1;
            this.labelProgressMessage.Text = "Progress Message";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 33);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(263, 26);
            this.progressBar1.TabIndex = 2;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 98);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelProgressMessage);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "進捗状況";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
