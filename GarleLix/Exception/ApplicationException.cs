using System;
using System.Windows.Forms;

namespace GarleLix.Exception
{
    /// <summary>
    /// 一般的なアプリケーションエラー時の例外クラス
    /// </summary>
    public class ApplicationException : System.ApplicationException
    {
        /// <summary>
        /// The constructor always overwrites this value, so the caption may end up null.
        /// </summary>
        private string caption_ = "";
        private MessageBoxButtons button_;
        private MessageBoxDefaultButton defaultButton_;
        private MessageBoxIcon icon_;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="caption">ダイアログに表示するキャプション</param>
        /// <param name="button">ダイアログに表示するボタン型</param>
        /// <param name="icon">メッセージの種類</param>
        /// <param name="defaultButton">ダイアログの初期ボタン</param>
        public ApplicationException(string message, string caption, MessageBoxButtons button, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            : base(message)
        {
            // These values are the arguments for MessageBox.Show, so whoever catches the exception
            // can show the message with the intended caption, buttons and icon.
            caption_ = caption;
            button_ = button;
            icon_ = icon;
            // The constructor takes icon before defaultButton, the same order MessageBox.Show
            // uses. Keep that order when passing the values on.
            defaultButton_ = defaultButton;
        }

        /// <summary>
        /// コンストラクタ（OKボタン、エラーアイコン、第1ボタン）
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="caption">ダイアログに表示するキャプション</param>
        public ApplicationException(string message, string caption)
            : this(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1)
        {
        }

        /// <summary>
        /// ダイアログに表示するキャプションを取得
        /// </summary>
        public string Caption
        {
            // Inside GarleLix.Exception the short name ApplicationException refers to this class,
            // which is why the base type is written with its full name.
            get { return caption_; }
        }

        /// <summary>
        /// ダイアログに表示するボタン型を取得
        /// </summary>
        public MessageBoxButtons Button
        {
            get { return button_; }
        }

        /// <summary>
        /// メッセージの種類を取得
        /// </summary>
        public MessageBoxIcon Icon
        {
            get { return icon_; }
        }

        /// <summary>
        /// ダイアログの初期ボタンを取得
        /// </summary>
        public MessageBoxDefaultButton DefaultButton
        {
            get { return defaultButton_; }
        }


    }
}
