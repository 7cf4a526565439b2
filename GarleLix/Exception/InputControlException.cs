/*
 * Exception that carries the Windows Forms control whose input failed, together with a second
 * control passed beside it. A handler can show the message and then act on those controls, for
 * example to move focus.
 */
using System;
using System.Windows.Forms;

namespace GarleLix.Exception
{
    /// <summary>
    /// 入力コントロールエラー時の例外クラス
    /// </summary>
    public class InputControlException : System.ApplicationException
    {
        /// <summary>
        /// Both controls are stored as given and may be null; nothing here checks them.
        /// </summary>
        private Control ctrl_ = null;
        private Control parent_ = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ctrl">エラーとなったコントロール</param>
        /// <param name="parent">エラーとなったコントロール先行コントロール</param>
        /// <param name="message">エラーメッセージ</param>
        public InputControlException(Control ctrl, Control parent, string message)
            : base(message)
        {
            ctrl_ = ctrl;
            parent_ = parent;
        }

        /// <summary>
        /// エラーとなったコントロールを取得
        /// </summary>
        public Control Control
        {
            get { return ctrl_; }
        }

        /// <summary>
        /// エラーとなったコントロール先行コントロールを取得
        /// </summary>
        public Control Parent
        {
            get { return parent_; }
        }


    }
}
