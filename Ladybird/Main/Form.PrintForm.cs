/*
 * Runs the print screen's actions: printing or previewing DS_Riyouryou data, going back to the
 * search screen, and saving the Zengin-format file. Print chooses a print path from the pattern of
 * the checked radio button. It hands PrintCrystal or PrintPao a callback that builds a
 * Ladybird.Print.Form for each dataset it gets, prints it, and advances a ProgressDialog that can
 * also stop the run. GetPreviewData reuses PrintCrystal with a callback that only captures the
 * dataset. Going back offers to save when the Zengin status is FILE, and a successful save stores
 * the folder and updates that status.
 */
using System;
using GarleLix.Exception;
using GarleLix.Forms;
using System.Drawing;
using System.Windows.Forms;
using Ladybird.Print;

namespace Ladybird.Main
{
    public partial class Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="csid"></param>
        /// <param name="seino"></param>
        /// <param name="hikae_"></param>
        /// <returns></returns>
        public DS_Riyouryou GetPreviewData(string csid, string seino, int hikae_)
        {
            // Stays null if PrintCrystal never invokes the callback; otherwise it holds the last dataset
            // passed in.
            DS_Riyouryou dsRet = null;
            // Calls PrintCrystal in preview mode with no selected list. The anonymous callback
            // only stores the dataset it receives, so nothing is printed inside it and the caller
            // gets the captured dataset.
            PrintCrystal(new dPrint(delegate(DS_Riyouryou dsRiyouryou, int hikae)
            {
                dsRet = dsRiyouryou;
            }), csid, seino, true, null, hikae_);

            return dsRet;
        }

        /// <summary>
        /// 印刷ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // A null list means the count comes from the selected grid rows, and printMode 0 runs the
            // interactive path with confirmation, progress and completion messages.
            Print(null, false, "", "", 0, 0);
        }

        /// <summary>
        /// Prints either the given list or the selected grid rows. It picks PrintCrystal or
        /// PrintPao from the configured pattern, then restores the form at the end.
        /// </summary>
        public void Print(SelectedRiyousyaList lst, bool preview, string csid, string seino, int hikae_, int printMode)
        {
            // Any nonzero printMode value skips the confirmation, progress dialog, abort check and
            // completion message.
            if (printMode == 0)
            {
                if (System.Windows.Forms.MessageBox.Show("印刷を開始します。よろしいですか？",
                    "",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }
            // The form stays disabled while printing so no other action can start mid-run. It is
            // re-enabled and activated after the completion handling.
            Enabled = false;
            // printMode_ holds the print mode while printing and is reset to 0 at the end.
            printMode_ = printMode;

            int printCount;
            // Example: a list of 5 with csid "" gives 5, and the same list with csid "A" gives 1.
            // Without a list, 3 selected rows give 3.
            if (lst != null)
            {
                if (csid != "")
                    printCount = 1;
                else
                    printCount = lst.Count;
            }
            else
                printCount = dataGridViewPrintList.SelectedRows.Count;

            // Copy printing doubles the count used as the progress maximum, so 3 becomes 6.
            // Preview never doubles it.
            if (!preview && checkBoxPrintCopy.Checked)
                printCount *= 2;
            // The pattern stays "1" when neither radioButtonPrintSeikyuu nor
            // radioButtonPrintRyousyuu is checked, which routes to PrintCrystal.
            string kb = "1";
            //選択された条件による分岐
            if (radioButtonPrintSeikyuu.Checked)
                kb = workingConfigData_.SEIKYUU_PATTERN;
            else if (radioButtonPrintRyousyuu.Checked)
                kb = workingConfigData_.RYOUSYUU_PATTERN;
            //進捗表示
            ProgressDialog progressDialog = new ProgressDialog();
            // When printMode is nonzero the dialog is never shown, but PerformStep and Close are still
            // called on it.
            if (printMode == 0)
            {
                progressDialog.ProgressMessage = "印刷処理中です...";
                // The maximum equals printCount, so one PerformStep per printed dataset fills the
                // bar.
                progressDialog.ProgressMax = printCount;
                progressDialog.ProgressMin = 0;
                progressDialog.ProgressStep = 1;
                progressDialog.ProgressValue = 0;
                progressDialog.Show();
            }
            bool printError = false;
            try
            {
                switch (kb)
                {
                    case "1":
                        // The callback runs each time PrintCrystal hands it a dataset. An
                        // exception thrown from it unwinds through PrintCrystal into the catch
                        // blocks below.
                        PrintCrystal(new dPrint(delegate(DS_Riyouryou dsRiyouryou, int hikae)
                        {
                            // DoEvents processes pending window messages so the progress dialog
                            // can repaint and register a stop request before IsAbort is read.
                            System.Windows.Forms.Application.DoEvents();
                            //進捗表示中止をチェック
                            if (printMode == 0)
                                if (progressDialog.IsAbort)
                                    throw new GarleLix.Exception.ApplicationException("中断しました",
                                        "",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Information,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button1);

                            // A new print form is built for every dataset and given the working
                            // config and that dataset. ryousyuPrint_ is set only when
                            // radioButtonPrintRyousyuu is checked.
                            Ladybird.Print.Form printForm = new Ladybird.Print.Form(this);
                            printForm.config_ = workingConfigData_;
                            printForm.ds_ = dsRiyouryou;
                            if (radioButtonPrintRyousyuu.Checked)
                                printForm.ryousyuPrint_ = true;
                            printForm.Print();
                            progressDialog.PerformStep();
                        }), csid, seino, preview, lst, hikae_);
                        break;
                    case "2":
                    // Any pattern other than "1" goes through PrintPao.
                    default:
                        // Does the same per-dataset work as the PrintCrystal callback, but is
                        // driven by PrintPao.
                        PrintPao(new dPrint(delegate(DS_Riyouryou dsRiyouryou, int hikae)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            //進捗表示中止をチェック
                            if (printMode == 0)
                                if (progressDialog.IsAbort)
                                    throw new GarleLix.Exception.ApplicationException("中断しました",
                                        "",
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Information,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button1);

                            Ladybird.Print.Form printForm = new Ladybird.Print.Form(this);
                            printForm.config_ = workingConfigData_;
                            printForm.ds_ = dsRiyouryou;
                            if (radioButtonPrintRyousyuu.Checked)
                                printForm.ryousyuPrint_ = true;
                            printForm.Print();
                            progressDialog.PerformStep();
                        }), csid, seino, preview, lst, hikae_);
                        break;
                }
            }
            catch (GarleLix.Exception.ApplicationException ex)
            {
                // Shows the abort message, or any other ApplicationException, with its own
                // caption, buttons and icon. printError stays false here, and an abort is told
                // apart later through IsAbort.
                System.Windows.Forms.MessageBox.Show(ex.Message,
                    ex.Caption,
                    ex.Button,
                    ex.Icon,
                    ex.DefaultButton);
            }
            catch (Exception exc)
            {
                // Marks the failure so the completion message and the status change are skipped.
                printError = true;
                System.Windows.Forms.MessageBox.Show("印刷中にエラーが発生しました" + System.Environment.NewLine +
                    System.Environment.NewLine + "[エラー詳細]" +
                    System.Environment.NewLine + exc.Message, "印刷エラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the dialog on every outcome of the try block, including after an abort or
                // an error.
                progressDialog.Close();
            }
            if (printMode == 0)
            {
                // After an abort or an error, the completion message and the status change are
                // skipped.
                if (!progressDialog.IsAbort && !printError)
                {
                    System.Windows.Forms.MessageBox.Show("印刷が完了しました", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SeikyuDispStatus(enumSeikyuStatus_.SEIKYU_STATUS_PRINT);
                }
            }
            // Sets the shared mode back to 0, then re-enables and refocuses the form.
            printMode_ = 0;
            Enabled = true;
            Activate();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 印刷画面から検索画面へ戻る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (radioButtonZengin.Checked)
            {
                // The prompt below treats ZENGIN_STATUS_FILE as the state where the file has not
                // been saved yet.
                if (ZenginStatus_ == enumZenginStatus_.ZENGIN_STATUS_FILE)
                {
                    if (MessageBox.Show("ファイルが保存されていません。保存しますか？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Calls the save handler directly. Whether the user saves, cancels the
                        // dialog or the save fails, the code below still switches to search mode.
                        buttonZenginSave_Click(buttonZenginSave, new EventArgs());
                    }
                }
            }
            this.MoveSearchMode();
            // Resets both the Zengin and the request statuses to normal, passing an empty Zengin
            // message.
            ZenginDispStatus(enumZenginStatus_.ZENGIN_STATUS_NORMAL, "");
            SeikyuDispStatus(enumSeikyuStatus_.SEIKYU_STATUS_NORMAL);
        }

        /// <summary>
        /// 全銀協フォーマットのファイルを保存する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonZenginSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "全銀協フォーマットファイルの保存";
            dlg.Filter = "テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
            // 前回保存したフォルダから始める
            dlg.InitialDirectory = Ladybird.Config.DataAccess.GetSaveFolder("SAVE_FOLDER_PATH");
            // The dialog proposes the fixed file name from ZenginFormat, starting in the
            // remembered folder.
            dlg.FileName = ZenginFormat.ZENGIN_FILE_NAME;
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            try
            {
                // 書けない項目があればレコードのクラスがメッセージを出す
                if (zenginFormat_.SaveToFile(dlg.FileName) < 0)
                {
                    // A negative result means the record class has already reported the problem,
                    // so the folder and the status are left unchanged.
                    return;
                }
            }
            catch (Exception exc)
            {
                // After an exception, the folder and the status are also left as they were.
                MessageBox.Show("ファイル保存中にエラーが発生しました" + Environment.NewLine + Environment.NewLine
                    + "[エラー詳細]" + Environment.NewLine + exc.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only a successful save stores the chosen directory under SAVE_FOLDER_PATH, which the
            // next save dialog starts in.
            Ladybird.Config.DataAccess.SetSaveFolder("SAVE_FOLDER_PATH", System.IO.Path.GetDirectoryName(dlg.FileName));
            // Switches the Zengin status to the list state and shows the saved path in
            // parentheses.
            ZenginDispStatus(enumZenginStatus_.ZENGIN_STATUS_LIST, "（" + dlg.FileName + " に保存しました）");
        }
    }
}
