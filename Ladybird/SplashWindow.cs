/*
 * A startup window managed entirely through static members. ShowSplash creates one instance, keeps
 * it in a static field and shows it. ChangeText updates its message line, and CloseSplash disposes
 * it. ShowSplash hooks Application.Idle, so the window closes itself the first time the message
 * loop goes idle. Application.DoEvents lets the window paint while startup work still blocks the
 * UI thread.
 */
using System;
using System.Windows.Forms;

namespace Ladybird
{
    /// <summary>
    /// 起動中に表示するスプラッシュウィンドウ
    /// </summary>
    public partial class SplashWindow : Form
    {
        private static SplashWindow splash_ = null;

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public SplashWindow()
        {
            InitializeComponent();
            this.labelTitle.Text = Properties.Settings.Default.ProgramTitle;
        }

        /// <summary>
        /// スプラッシュウィンドウを表示する
        /// </summary>
        public static void ShowSplash()
        {
            splash_ = new SplashWindow();
            splash_.Show();
            // メッセージループが最初に待ちに入った時（メイン画面やメッセージボックスが表示された時）に閉じる
            Application.Idle += new EventHandler(SplashWindow.Application_Idle);
            Application.DoEvents();
        }

        /// <summary>
        /// 表示中のメッセージを変更する
        /// </summary>
        /// <param name="text">メッセージ</param>
        public static void ChangeText(string text)
        {
            if (splash_ != null)
            {
                splash_.labelMessage.Text = text;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// スプラッシュウィンドウを閉じる
        /// </summary>
        public static void CloseSplash()
        {
            // Removing a handler that was never added does nothing, so CloseSplash may run before
            // ShowSplash or more than once. The null check then turns any repeat call into a
            // no-op.
            Application.Idle -= new EventHandler(SplashWindow.Application_Idle);
            if (splash_ != null)
            {
                // モーダルのメッセージボックス表示中は Close が効かないため Dispose で閉じる
                splash_.Dispose();
                splash_ = null;
            }
        }

        private static void Application_Idle(object sender, EventArgs e)
        {
            CloseSplash();
        }
    }
}
