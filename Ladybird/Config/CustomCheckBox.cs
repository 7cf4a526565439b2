/*
 * A CheckBox that takes part in the IInput input scheme, reading and writing its check state as
 * the strings "1" and "0". When it gets focus it writes its assist message into a separate
 * control, tells an AssistPosition object to take the current assist, and turns yellow. When it
 * loses focus it undoes all three. Other code can subscribe to CheckEvent through the IInput
 * interface, and the event is raised only when IInput.InvokeCheckEvent is called, not by clicking.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Ladybird.Config
{
    /// <summary>
    /// BlackBox機能付きCheckBoxです。
    /// </summary>
    public class CustomCheckBox : CheckBox, IInput
    {
        #region プロパティ

        /// <summary>
        /// Starts as an empty string, so a focused box with no message set writes "" into the
        /// assist control rather than null.
        /// </summary>
        private string assistMsg_ = "";
        /// <summary>
        /// 入力時に表示されるアシストメッセージです。
        /// </summary>
        string IInput.AssistMsg
        {
            get { return assistMsg_; }
            set { assistMsg_ = value; }
        }
        /// <summary>
        /// May stay null; OnEnter and OnLeave then skip the message step.
        /// </summary>
        private Control assistMsgCtrl_;
        /// <summary>
        /// アシストされるコントロールです。フォーカスされたらアシスト表示されます。
        /// </summary>
        Control IInput.AssistMsgCtrl
        {
            get { return assistMsgCtrl_; }
            set { assistMsgCtrl_ = value; }
        }
        /// <summary>
        /// May stay null; when set, it gets SetCurrentAssist on every OnEnter and
        /// CancelCurrentAssist on every OnLeave.
        /// </summary>
        private AssistPosition assistPosition_;
        /// <summary>
        /// アシスト表示ラベル位置を制御します。
        /// </summary>
        AssistPosition IInput.AssistPosition
        {
            get { return assistPosition_; }
            set { assistPosition_ = value; }
        }
        /// <summary>
        /// The background colour captured in OnEnter, before the highlight. OnLeave restores this
        /// value, so a BackColor set by the designer or by code is kept.
        /// </summary>
        private Color defaultBackColor_;

        /// <summary>
        /// チェック状態を文字列表現として返します。
        /// </summary>
        public string Value
        {
            get
            {
                // Checked maps to "1" and unchecked to "0"; the getter never returns any other
                // string.
                if (this.Checked)
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
            set
            {
                // Only the exact string "1" checks the box. Any other value unchecks it, including
                // null, "", "01" or "true". Setting Checked through this path raises the normal
                // CheckBox change events when the state actually changes.
                if (value == "1")
                {
                    this.Checked = true;
                }
                else
                {
                    this.Checked = false;
                }
            }
        }
        /// <summary>
        /// チェックボックスを読み取り専用にします。
        /// </summary>
        bool IInput.ReadOnly
        {
            // ReadOnly is the inverse of AutoCheck. With AutoCheck off, a click no longer toggles
            // the box, but code can still change Checked or Value.
            get { return !this.AutoCheck; }
            set { this.AutoCheck = !value; }
        }
        #endregion

        #region イベント
        /// <summary>
        /// チェックイベントを定義します。
        /// </summary>
        /// <remarks>
        ///<para>同値検査を行うチェックボックスで使います。</para>
        ///<para>1箇所目のチェックボックスの値が変化したら2箇所目のチェックボックスを変更します。</para>
        ///<para>詳しくはサンプルフォームJundoRiyou.cs内のdokuritsuButton_checkBox_CheckEvent()をご参照ください。</para>
        /// </remarks>
        private event Ladybird.Config.CheckEventHandler CheckEvent;
        /// <summary>
        /// チェックイベントを定義します。
        /// </summary>
        /// <remarks>
        ///<para>同値検査を行うチェックボックスで使います。</para>
        ///<para>1箇所目のチェックボックスの値が変化したら2箇所目のチェックボックスを変更します。</para>
        ///<para>詳しくはサンプルフォームJundoRiyou.cs内のdokuritsuButton_checkBox_CheckEvent()をご参照ください。</para>
        /// </remarks>
        event Ladybird.Config.CheckEventHandler IInput.CheckEvent {
            // Subscribers are forwarded to the private CheckEvent, so handlers can only be added
            // or removed through an IInput reference.
            add {
                this.CheckEvent += value;
            }
            remove {
                this.CheckEvent -= value;
            }
        }
        /// <summary>
        /// チェックイベント処理を発生させます。
        /// </summary>
        void IInput.InvokeCheckEvent()
        {
            // 必ず InvokeCheckEvent() 内でインターフェースからチェックイベントを呼び出す。
            if (this.CheckEvent != null) { this.CheckEvent(); }
        }
        #endregion

        #region プロジェクト自動生成コード
        /// <summary>
        /// Created in InitializeComponent and released only when Dispose is called with disposing
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            //
            // コントロール
            //
            components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion

        /// <summary>
        /// BlackBox機能付きCheckBoxのコンストラクタ
        /// </summary>
        public CustomCheckBox(): base()
        {
            // InitializeComponent runs before the colour is captured, so the captured value is the
            // BackColor the control has after construction.
            InitializeComponent();
            // Gives defaultBackColor_ a value before the first OnEnter.
            defaultBackColor_ = this.BackColor;
        }
        /// <summary>
        /// OnPaintメソッドでコントロールを描画します。
        /// プロジェクト作成直後は、OnPaint()をオーバライドするコードは生成されません。
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// OnEnterメソッドでコントロールにフォーカスが当たったときの動作を制御します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // The base call raises Enter first. An Enter handler that changes the assist message
            // through IInput therefore changes the text shown just below.
            base.OnEnter(e);
            // アシストメッセージ表示。
            if (assistMsgCtrl_ != null)
            {
                assistMsgCtrl_.Text = assistMsg_;
            }
            // アシストラベル位置制御。
            if (assistPosition_ != null)
            {
                assistPosition_.SetCurrentAssist();
            }
            // The colour is captured again on every entry, so a BackColor set while the box was
            // unfocused is what OnLeave later restores.
            defaultBackColor_ = this.BackColor;
            this.BackColor = Color.Yellow;
        }
        /// <summary>
        /// OnLeaveメソッドでコントロールからフォーカスが消えたときの動作を制御します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // アシストメッセージクリア。
            if (assistMsgCtrl_ != null)
            {
                // The assist control is set to an empty string, not back to whatever text it had
                // before focus.
                assistMsgCtrl_.Text = "";
            }
            // アシストラベル位置クリア。
            if (assistPosition_ != null)
            {
                assistPosition_.CancelCurrentAssist();
            }
            // Restores the colour captured in OnEnter, which removes the yellow highlight.
            this.BackColor = defaultBackColor_;
        }

    }
}
