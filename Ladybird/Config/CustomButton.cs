/*
 * A button that joins the IInput scheme through focus events. On enter it copies its assist
 * message into a chosen display control and makes its AssistPosition the current one. On leave it
 * blanks that text and cancels the position. Its three settings can be reached only through the
 * explicit IInput members, and read-only is mapped onto Enabled.
 */
using System;
using System.Windows.Forms;

namespace Ladybird.Config
{
    public class CustomButton : Button,
        IInput
    {
        #region 分岐(TextBoxと同じコード)

        /// <summary>
        /// This text is copied into assistMsgCtrl_ when the button gains focus; the empty default
        /// shows nothing.
        /// </summary>
        private string assistMsg_ = "";
        /// <summary>
        /// アシストメッセージの表示先
        /// </summary>
        private Control assistMsgCtrl_ = null;
        /// <summary>
        /// This marker is optional; while it is null, focus changes touch no assist position.
        /// </summary>
        private AssistPosition assistPosition_ = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomButton()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// on enter
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Each side effect is skipped on its own when its target is unset, so either setting
            // can be left null.
            if (this.assistMsgCtrl_ != null)
            {
                this.assistMsgCtrl_.Text = this.assistMsg_;
            }
            if (this.assistPosition_ != null)
            {
                this.assistPosition_.SetCurrentAssist();
            }
        }

        /// <summary>
        /// on leave
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // The display text is blanked rather than restored, so whatever it held before enter
            // is lost.
            if (this.assistMsgCtrl_ != null)
            {
                this.assistMsgCtrl_.Text = "";
            }
            if (this.assistPosition_ != null)
            {
                this.assistPosition_.CancelCurrentAssist();
            }
        }
        #endregion

        #region インターフェース　IInput の実装
        /// <summary>
        /// メソッドアシストメッセージ設定プロパティ
        /// </summary>
        string IInput.AssistMsg
        {
            get { return this.assistMsg_; }
            set { this.assistMsg_ = value; }
        }
        /// <summary>
        /// アシストメッセージの表示先の設定プロパティ
        /// </summary>
        Control IInput.AssistMsgCtrl
        {
            get { return this.assistMsgCtrl_; }
            set { this.assistMsgCtrl_ = value; }
        }
        /// <summary>
        /// 位置アシスト
        /// </summary>
        AssistPosition IInput.AssistPosition
        {
            get { return this.assistPosition_; }
            set { this.assistPosition_ = value; }
        }

        /// <summary>
        /// 読取専用
        /// </summary>
        bool IInput.ReadOnly
        {
            // Read-only is the inverse of Enabled. Setting ReadOnly true disables the button,
            // which also stops it from taking focus and so from running the enter logic above.
            get { return !this.Enabled; }
            set { this.Enabled = !value; }
        }
        event CheckEventHandler IInput.CheckEvent
        {
            // Handlers passed to add or remove are discarded, and InvokeCheckEvent has an empty
            // body, so this control never raises a check event.
            add { }
            remove { }
        }
        void IInput.InvokeCheckEvent()
        {
        }

        // 必須インターフェースはここまで

        #endregion
    }
}
