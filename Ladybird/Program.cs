/*
 * Starts the application as a single instance. A named mutex turns away a second launch, and under
 * a splash screen the startup checks the license, reads the server connection settings and
 * confirms two required files exist. It then probes the database for the running product version
 * and backs up and upgrades it when the probe fails. Any failure shows a message box and leaves
 * Main before the main form is created.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using GarleLix;
using Ladybird.Main;


namespace Ladybird
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The mutex is named after ProductName, so every process of the same product shares
            // it; WaitOne with a zero timeout tests ownership without waiting.
            Mutex multiStart = new Mutex(false, Application.ProductName);
            if (multiStart.WaitOne(0, false))
            {
                SplashWindow.ShowSplash();

                try
                {
                    SplashWindow.ChangeText("ライセンス情報を確認しています...");
                    // A trial license only shows its message and startup continues. An uncertified
                    // one throws the library's ApplicationException, whose text and message-box
                    // settings the first catch below uses.
                    if (LadybirdLicense.License.IsCertificated)
                    {
                        // ライセンス認証OK
                        if (LadybirdLicense.License.IsTrial)
                        {
                            // 体験版の場合はメッセージを出す
                            MessageBox.Show(LadybirdLicense.License.Message, "ライセンス情報",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // 体験版の場合でも処理は続ける
                        }
                    }
                    else
                    {
                        // ライセンス認証NG
                        throw new GarleLix.Exception.ApplicationException(LadybirdLicense.License.Message, "ライセンス情報");
                    }

                    SplashWindow.ChangeText("サーバ情報を取得しています...");
                    // The Server value is read and discarded; any exception raised while getting
                    // it is rethrown with its inner exception's message as the detail text.
                    try
                    {
                        // サーバ情報の取得
                        string test = EnvManager.ConnInfoControlDB.Server;
                    }
                    catch (Exception exc)
                    {
                        throw new GarleLix.Exception.ApplicationException("サーバ情報取得中にエラーが発生しました" + Environment.NewLine + Environment.NewLine +
                                                            "[エラー詳細]" + Environment.NewLine +
                                                            exc.InnerException.Message, "");
                    }

                    // This runs before the two File.Exists checks, which resolve relative setting
                    // paths against the process's current directory.
                    Utility.SetCurrentDirectory();

                    SplashWindow.ChangeText("設定ファイルを確認しています...");
                    // 設定ファイルダイアログ格納ファイルが存在することを確認する
                    if (!File.Exists(Properties.Settings.Default.Path_ConfigDBFile))
                    {
                        throw new GarleLix.Exception.ApplicationException(
                                string.Format("設定ファイル \"{0}\" が見つかりません",
                                Properties.Settings.Default.Path_ConfigDBFile), "");
                    }

                    SplashWindow.ChangeText("帳票ファイルを確認しています...");
                    // 帳票出力処理ファイルが存在することを確認する
                    if (!File.Exists(Properties.Settings.Default.Path_ReportFile))
                    {
                        throw new GarleLix.Exception.ApplicationException(
                                string.Format("帳票ファイル \"{0}\" が見つかりません",
                                Properties.Settings.Default.Path_ReportFile), "");
                    }

                    // バージョンアップ後の初回起動チェック
                    SplashWindow.ChangeText("ＤＢを確認しています...");
                    // Each branch checks exact ProductVersion strings and calls its own probe. A
                    // negative probe result triggers a database backup and then the matching
                    // upgrade; otherwise both steps are skipped.
                    if (Application.ProductVersion == "2.0.0.0" || Application.ProductVersion == "2.1.0.0")
                    {
                        if (Config.DataAccess.SelectVersionTable() < 0)
                        {
                            SplashWindow.ChangeText("ＤＢをバックアップしています...");
                            Config.DataAccess.BackupDatabase();
                            SplashWindow.ChangeText("ＤＢを更新しています...");
                            Config.DataAccess.VersionUpVersion2000();
                        }
                    }
                    else if (Application.ProductVersion == "2.2.0.0")
                    {
                        if (Config.DataAccess.SelectVersionTable2200() < 0)
                        {
                            SplashWindow.ChangeText("ＤＢをバックアップしています...");
                            Config.DataAccess.BackupDatabase();
                            SplashWindow.ChangeText("ＤＢを更新しています...");
                            Config.DataAccess.VersionUpVersion2200();
                        }
                    }
                    else if (Application.ProductVersion == "2.3.0.0")
                    {
                        if (Config.DataAccess.SelectVersionTable2300() < 0)
                        {
                            SplashWindow.ChangeText("ＤＢをバックアップしています...");
                            Config.DataAccess.BackupDatabase();
                            SplashWindow.ChangeText("ＤＢを更新しています...");
                            Config.DataAccess.VersionUpVersion2300();
                        }
                    }
                    else if (Application.ProductVersion == "2.3.1.0")
                    {
                        if (Config.DataAccess.SelectVersionTable2310() < 0)
                        {
                            SplashWindow.ChangeText("ＤＢをバックアップしています...");
                            Config.DataAccess.BackupDatabase();
                            SplashWindow.ChangeText("ＤＢを更新しています...");
                            Config.DataAccess.VersionUpVersion2310();
                        }
                    }
                    else if (Application.ProductVersion == "2.3.2.0" ||
                        Application.ProductVersion == "2.3.3.0" ||
                        Application.ProductVersion == "2.3.4.0" ||
                        Application.ProductVersion == "2.3.5.0" ||
                        Application.ProductVersion == "2.3.6.0" ||
                        Application.ProductVersion == "2.3.7.0" ||
                        Application.ProductVersion == "2.3.8.0" ||
                        Application.ProductVersion == "2.3.9.0" ||
                        Application.ProductVersion == "2.4.0.0" ||
                        Application.ProductVersion == "2.4.1.0" ||
                        Application.ProductVersion == "2.4.2.0")
                    {
                        if (Config.DataAccess.SelectVersionTable2420() < 0)
                        {
                            SplashWindow.ChangeText("ＤＢをバックアップしています...");
                            Config.DataAccess.BackupDatabase();
                            SplashWindow.ChangeText("ＤＢを更新しています...");
                            Config.DataAccess.VersionUpVersion2320();
                        }
                    }
                    else
                    {
                        // An unlisted version is not GarleLix's ApplicationException, so the
                        // generic handler below reports it as a startup error.
                        throw new ApplicationException("バージョンが不正です。");
                    }
                }
                catch (GarleLix.Exception.ApplicationException ae)
                {
                    // Both handlers return before Application.Run, so the main form never opens
                    // after a startup failure.
                    MessageBox.Show(ae.Message, "起動できません", ae.Button, ae.Icon, ae.DefaultButton);
                    return;
                }
                catch (Exception e)
                {
                    MessageBox.Show("起動時にエラーが発生しました" + Environment.NewLine + Environment.NewLine + "[エラー詳細]" + 
                                        Environment.NewLine + e.Message, "起動できません", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Blocks until the main form closes, and the mutex stays held for that whole time.
                Application.Run(new Ladybird.Main.Form());
            }
            else
            {
                // Shown when another process already owns the mutex; this process then exits
                // without opening a form.
                MessageBox.Show("既に起動しています", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Keeps the mutex object reachable up to this point, so the garbage collector cannot
            // finalize it and free the name while the form is running.
            System.GC.KeepAlive(multiStart);
            multiStart.Close();
        }
    }
}
