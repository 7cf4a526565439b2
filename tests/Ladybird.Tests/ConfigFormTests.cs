/*
 * Builds a real ConfigForm and drives it through its buttons and grids, then checks both what the
 * screen shows and what DataAccess reads back. The constructor resets the settings file and starts
 * a timer that answers every modal dialog from a queue (OK when the queue is empty) and records
 * the dialog's text. It then opens the form with no setting selected. Click queues its answers
 * before pressing the button, because dialogs appear during PerformClick. In the environment grid,
 * row 0 is ENV1 (01) and row 1 is ENV2 (12).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ladybird.Config;
using Xunit;

namespace Ladybird.Tests
{
    /// <summary>
    /// 設定画面 (ConfigForm) を実際に作って操作する。環境は SQL Server の代用品の ENV1 (01) と ENV2 (12)、
    /// 設定ファイルは TestApp の一時ファイル。メッセージボックスはタイマーが答える。
    /// </summary>
    [Collection("SqlServer")]
    public class ConfigFormTests : IDisposable
    {
        private ConfigForm form_;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, including inside a modal dialog's message
        /// loop, so it can answer dialogs opened while a test is blocked in PerformClick.
        /// </summary>
        private readonly Timer timer_ = new Timer { Interval = 50 };
        /// <summary>
        /// Consumed one per dialog, in order; answers left over carry into the next click.
        /// </summary>
        private readonly Queue<DialogResult> answers_ = new Queue<DialogResult>();
        private readonly List<string> messages_ = new List<string>();

        public ConfigFormTests()
        {
            TestApp.ResetConfigDb();
            timer_.Tick += (s, e) =>
            {
                // ToArray snapshots the open forms, since closing a dialog changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Mono の MessageBox は本文を自分で描くので、その欄から読む
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    messages_.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    // Setting DialogResult on a modal form ends its ShowDialog with that result.
                    f.DialogResult = answers_.Count > 0 ? answers_.Dequeue() : DialogResult.OK;
                }
            };
            timer_.Start();
            Open("");
        }

        /// <summary>メイン画面と同じく、key の設定を選んで設定画面を開く</summary>
        private void Open(string key)
        {
            // The previous form is disposed first, so only one ConfigForm exists and Find searches
            // the new one.
            form_?.Dispose();
            form_ = new ConfigForm(key, false);
            form_.Show();
        }

        public void Dispose()
        {
            timer_.Dispose();
            form_.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls; Single throws if the name is missing or appears twice.
            return (T)form_.Controls.Find(name, true).Single();
        }

        private void Click(string button, params DialogResult[] answers)
        {
            foreach (DialogResult a in answers) answers_.Enqueue(a);
            Find<Button>(button).PerformClick();
            // Processes messages posted during the click before the test inspects the form.
            Application.DoEvents();
        }

        private DataGridView Grid(string name)
        {
            return Find<DataGridView>(name);
        }

        private void Select(string grid, int row)
        {
            Grid(grid).ClearSelection();
            Grid(grid).Rows[row].Selected = true;
        }

        /// <summary>
        /// 対象システムの行のチェックボックスをマウスでクリックする: セルに入って (編集開始)、内容をクリックし、
        /// 一覧を離れた時と同じく確定する
        /// </summary>
        private void ClickTarget(int row)
        {
            DataGridView grid = Grid("dataGridViewEnvList");
            grid.CurrentCell = grid.Rows[row].Cells["target_flg"];
            // OnCellContentClick is protected, so it is called through reflection to run the same
            // handlers a mouse click would. Each call toggles the tick, so clicking a row twice
            // clears it again.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
            grid.EndEdit();
        }

        /// <summary>対象システムの各行のチェックの表示 (セルの書式設定済みの値)</summary>
        private object[] ShownTargets()
        {
            // FormattedValue is the value as displayed, not the stored cell value.
            return Grid("dataGridViewEnvList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["target_flg"].FormattedValue).ToArray();
        }

        /// <summary>新規に設定名と対象環境 (行番号) を入れる</summary>
        private void Create(string name, params int[] envRows)
        {
            // buttonCreate starts a new setting in edit mode; envRows are grid row indexes, and
            // each one is toggled once.
            Click("buttonCreate");
            Find<ConfigTextBox>("ConfigName").Value = name;
            foreach (int row in envRows) ClickTarget(row);
        }

        private string[] ListNames()
        {
            return Grid("dataGridViewConfigList").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["name"].Value).ToArray();
        }

        [Fact]
        public void CreateRefusesEmptyNameThenSavesAndReadsBack()
        {
            Assert.Empty(ListNames());
            // Only ENV2 is ticked, and the name is left empty, so the save is refused.
            Create("", 1);
            Find<ConfigTextBox>("Seikyuu_Title").Value = "ご請求書";
            Find<ConfigPrint>("Seikyuu_Pattern").Value = "2";
            Find<ConfigPrint>("Seikyuu_Rino").Value = "2";
            Click("buttonSave");
            Assert.Equal(new[] { "必須入力項目設定名が未入力です。" }, messages_);
            Assert.Empty(DataAccess.GetConfigList());
            // The refused save leaves the form editing, so the list panel stays disabled.
            Assert.False(Find<SplitContainer>("splitContainer1").Panel1.Enabled);

            Find<ConfigTextBox>("ConfigName").Value = "なのはな請求";
            Click("buttonSave");
            // No new dialog appears: a valid save shows no message.
            Assert.Single(messages_);
            Assert.True(Find<SplitContainer>("splitContainer1").Panel1.Enabled);
            Assert.Equal(new[] { "なのはな請求" }, ListNames());
            ConfigData saved = DataAccess.GetConfigList().Single();
            // Untouched fields keep their defaults: zengin off and receipt pattern 1.
            Assert.Equal(new[] { "なのはな請求", "ご請求書", "2", "2", "0", "1" },
                new[] { saved.NAME, saved.SEIKYUU_TITLE, saved.SEIKYUU_PATTERN, saved.SEIKYUU_RINO, saved.ZENGIN_ENABLE, saved.RYOUSYUU_PATTERN });
            // Both environments are saved, with only the ticked one flagged; TARGET_ENV_COUNT
            // counts the flagged ones, here 1.
            Assert.Equal(new[] { "01 ENV1 0", "12 ENV2 1" }, saved.ENV_LIST.Select(e => e.SYSTEM_ID + " " + e.ENV_NAME + " " + e.TARGET_FLG));
            Assert.Equal(1, saved.TARGET_ENV_COUNT);
            Assert.NotEmpty(saved.SERVICE_TITLE_LIST);
        }

        [Fact]
        public void EditBackCopyAndDelete()
        {
            Create("元の設定", 0);
            Click("buttonSave");
            // The key is generated on the first save.
            string key = DataAccess.GetConfigList().Single().KEY;

            // 訂正して戻る: 入力は捨てられる
            Click("buttonEdit");
            Find<ConfigTextBox>("ConfigName").Value = "捨てる名前";
            Click("buttonBack");
            Assert.True(Find<SplitContainer>("splitContainer1").Panel1.Enabled);
            Assert.Equal("元の設定", DataAccess.GetConfig(key).NAME);
            // Back discards the edit, and the form shows the stored name again.
            Assert.Equal("元の設定", Find<ConfigTextBox>("ConfigName").Value);

            Click("buttonEdit");
            Find<ConfigTextBox>("ConfigName").Value = "訂正後";
            Click("buttonSave");
            // Saving an edit keeps the same key, so it updates the setting rather than adding one.
            Assert.Equal(key, DataAccess.GetConfigList().Single().KEY);
            Assert.Equal("訂正後", DataAccess.GetConfig(key).NAME);

            Click("buttonCopy");
            Find<ConfigTextBox>("ConfigName").Value = "コピー";
            Click("buttonSave");
            Assert.Equal(new[] { "コピー", "訂正後" }, ListNames());
            string copyKey = DataAccess.GetConfigList().Single(c => c.NAME == "コピー").KEY;
            // Copy saves under a new key and carries over the ticked environment, ENV1.
            Assert.NotEqual(key, copyKey);
            Assert.Equal("01", DataAccess.GetConfig(copyKey).ENV_LIST.Single(e => e.TARGET_FLG == 1).SYSTEM_ID);

            // 削除は確認に「いいえ」なら何もしない
            Select("dataGridViewConfigList", 1);
            // The copy is listed first, so row 1, selected above, is the original setting.
            Click("buttonDelete", DialogResult.No);
            Assert.Equal(2, DataAccess.GetConfigList().Count);
            Select("dataGridViewConfigList", 1);
            // Yes confirms the deletion, and OK closes the completion message.
            Click("buttonDelete", DialogResult.Yes, DialogResult.OK);
            Assert.Equal("削除しました", messages_.Last());
            Assert.Equal(copyKey, DataAccess.GetConfigList().Single().KEY);
            Assert.Equal(new[] { "コピー" }, ListNames());
        }

        [Fact]
        public void ZenginMayBeEnabledOnlyOncePerEnvironment()
        {
            Create("全銀A", 0);
            Find<CheckBox>("zenginEnable").Checked = true;
            Click("buttonSave", DialogResult.Yes);   // 未入力の必須項目があるが、このまま登録する
            // Required zengin fields are blank, so the save asks once, and Yes saves anyway.
            Assert.StartsWith("必須入力項目", messages_.Single());

            // This setting ticks both ENV1 and ENV2. ENV1 already has zengin enabled in the first
            // setting, so the save is refused and the message names that setting.
            Create("全銀B", 0, 1);
            Find<CheckBox>("zenginEnable").Checked = true;
            Click("buttonSave");
            Assert.StartsWith("既に全銀協フォーマットの作成が有効となっています。", messages_.Last());
            Assert.Contains("設定名:\t全銀A", messages_.Last());
            Assert.Single(DataAccess.GetConfigList());

            // Clicking row 0 again unticks ENV1, leaving only ENV2, which no other zengin setting
            // uses.
            ClickTarget(0);   // 外す
            Click("buttonSave", DialogResult.Yes);
            Assert.Equal(2, DataAccess.GetConfigList().Count);

            // 自分自身の設定は重複に数えない
            Select("dataGridViewConfigList", ListNames().ToList().IndexOf("全銀A"));
            Click("buttonEdit");
            Click("buttonSave", DialogResult.Yes);
            Assert.True(Find<SplitContainer>("splitContainer1").Panel1.Enabled);
            // Four dialogs in all: three required-field warnings answered Yes and one refusal. So
            // re-saving the first setting found no conflict with itself.
            Assert.Equal(4, messages_.Count);
        }

        [Fact]
        public void ZenginKanaMustBeHalfWidth()
        {
            Create("全銀カナ", 0);
            Find<CheckBox>("zenginEnable").Checked = true;
            Find<ConfigTextBox>("itaku_Yomi").Value = "テントウムシ";
            Click("buttonSave");
            Assert.Equal(new[] { "委託者名カナは半角英数のみです。" }, messages_);
            // The refusal switches to the tab holding the offending field, and nothing is saved.
            Assert.Equal("tabZenginKouza", Find<TabControl>("tabControl1").SelectedTab.Name);
            Assert.Empty(DataAccess.GetConfigList());
        }

        [Fact]
        public void OpensOnStoredSettingWithItsTicksAndButtons()
        {
            Create("一つ目", 1);
            Click("buttonSave");
            Create("二つ目", 0);
            Click("buttonSave");
            string key = DataAccess.GetConfigList().Single(c => c.NAME == "一つ目").KEY;
            string[] buttons = { "buttonEdit", "buttonDelete", "buttonCopy" };

            // メイン画面で選んでいた設定で開くと、その設定が選ばれて表示され、訂正・削除・コピーができる
            Open(key);
            DataGridView list = Grid("dataGridViewConfigList");
            Assert.Equal(key, list.SelectedRows.Cast<DataGridViewRow>().Single().Cells["key"].Value);
            Assert.Equal("一つ目", Find<ConfigTextBox>("ConfigName").Value);
            Assert.True(buttons.All(b => Find<Button>(b).Enabled));
            // The first setting ticked only row 1, ENV2.
            Assert.Equal(new object[] { false, true }, ShownTargets());

            // 行をクリックする (現在セルが移る) と、その行の設定が表示される
            list.CurrentCell = list.Rows[ListNames().ToList().IndexOf("二つ目")].Cells["name"];
            Assert.Equal("二つ目", Find<ConfigTextBox>("ConfigName").Value);
            Assert.True(buttons.All(b => Find<Button>(b).Enabled));
            Assert.Equal(new object[] { true, false }, ShownTargets());

            Click("buttonEdit");
            // Entering edit or copy keeps the ticks of the displayed setting rather than resetting
            // them.
            Assert.Equal(new object[] { true, false }, ShownTargets());
            Click("buttonBack");
            Click("buttonCopy");
            Assert.Equal(new object[] { true, false }, ShownTargets());
        }

        [Fact]
        public void UpDownChangesSavedOrder()
        {
            Create("順序", 1);
            Select("dataGridViewEnvList", 0);
            // Up on row 0 does nothing; up on row 1 moves ENV2 to the top, and its selection moves
            // with it.
            Click("buttonUp");   // 先頭ではそのまま
            Select("dataGridViewEnvList", 1);
            Click("buttonUp");
            Assert.True(Grid("dataGridViewEnvList").Rows[0].Selected);
            Click("buttonSave");
            string key = DataAccess.GetConfigList().Single().KEY;
            // The saved HYOJIJUN follows the grid order, and ENV_LIST reads back in that order.
            Assert.Equal(new[] { "12 ENV2 1 1", "01 ENV1 2 0" }, DataAccess.GetConfig(key).ENV_LIST.Select(e => e.SYSTEM_ID + " " + e.ENV_NAME + " " + e.HYOJIJUN + " " + e.TARGET_FLG));

            // 訂正で行をクリックして (チェックボックスのセルを出る) ▼: チェックは行と一緒に動く
            Click("buttonEdit");
            DataGridView grid = Grid("dataGridViewEnvList");
            Assert.Equal("ENV2", grid.Rows[0].Cells["env_name"].Value);
            // The current cell leaves the checkbox column before Down, as clicking the row would.
            grid.CurrentCell = grid.Rows[0].Cells["env_name"];
            Click("buttonDown");
            Assert.Equal(new object[] { false, true }, ShownTargets());
            Click("buttonSave");
            // ENV2 moves back below ENV1 with its tick, so the display order numbers swap.
            Assert.Equal(new[] { "01 ENV1 1 0", "12 ENV2 2 1" }, DataAccess.GetConfig(key).ENV_LIST.Select(e => e.SYSTEM_ID + " " + e.ENV_NAME + " " + e.HYOJIJUN + " " + e.TARGET_FLG));
        }

        [Fact]
        public void SelectedServiceIsShownAndEditedThenSaved()
        {
            Create("サービス", 0);
            DataGridView grid = Grid("serviceNameDataGridView");
            Select("serviceNameDataGridView", 1);
            Assert.Equal(grid.Rows[1].Cells["service_title"].Value, Find<ConfigTextBox>("Service_Title").Value);
            Assert.Equal("1", Find<ConfigPrint4>("Kikan_Print").Value);
            Find<ConfigTextBox>("Service_Title").Value = "通いのサービス";
            Find<ConfigPrint4>("Kikan_Print").Value = "3";
            Find<ConfigPrint>("Tanitanka_Print").Value = "0";

            Select("serviceNameDataGridView", 0);
            // Moving to another row shows that row's values, and returning shows the edits kept
            // for row 1.
            Assert.NotEqual("通いのサービス", Find<ConfigTextBox>("Service_Title").Value);
            Select("serviceNameDataGridView", 1);
            Assert.Equal(new[] { "通いのサービス", "3", "0" },
                new[] { Find<ConfigTextBox>("Service_Title").Value, Find<ConfigPrint4>("Kikan_Print").Value, Find<ConfigPrint>("Tanitanka_Print").Value });

            Click("buttonSave");
            ConfigData.STitle title = DataAccess.GetConfigList().Single().SERVICE_TITLE_LIST.Single(t => t.TITLE == "通いのサービス");
            // The edited period and unit-price options are saved with the edited title.
            Assert.Equal(new[] { "3", "0" }, new[] { title.KIKAN, title.TANI_TANKA });
        }
    }
}
