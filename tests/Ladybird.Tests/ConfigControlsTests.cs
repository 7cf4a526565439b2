/*
 * Tests for the settings-screen input controls (ConfigTextBox, ConfigComboBox, ConfigPrint,
 * ConfigPrint4, CustomRadioButton) that check the rules the save-time check depends on. Controls
 * that need focus or validation are placed on a real Form through OnForm. Values are set through
 * Value, and checks are run by calling IInput.InvokeCheckEvent or Form.ValidateChildren, just as
 * the form does. A failing check shows up as an InputControlException.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GarleLix.Exception;
using Ladybird.Config;
using Xunit;

namespace Ladybird.Tests
{
    /// <summary>
    /// 設定画面の入力コントロール: ConfigForm が設定するとおりに組んで、保存チェックが頼る規則を確かめる。
    /// </summary>
    public class ConfigControlsTests
    {
        /// <summary>
        /// Adds the control to the form so that focus and ValidateChildren reach it, and returns
        /// the control so a test can declare and place it in one line.
        /// </summary>
        static T OnForm<T>(Form form, T ctl) where T : Control
        {
            form.Controls.Add(ctl);
            return ctl;
        }

        [Fact]
        public void TextBoxMaxByteNumInputAndPadding()
        {
            using (Form form = new Form())
            {
                // Seikyuu_TitleSougoukei: MaxByte 16 は Shift_JIS のバイト数（全角８文字）
                ConfigTextBox title = OnForm(form, new ConfigTextBox { Caption = "請求金額欄:", MaxByte = 16 });
                title.Value = "ご請求金額合計額";
                // Nine full-width characters are 18 Shift_JIS bytes, over MaxByte 16. The test
                // expects the old value to stay rather than a cut-down one.
                title.Value = "ご請求金額合計額欄";
                Assert.Equal("ご請求金額合計額", title.Value);
                // Seventeen ASCII letters are 17 bytes, one over the limit, so they are rejected
                // as well.
                title.Value = "abcdefghijklmnopq";
                Assert.Equal("ご請求金額合計額", title.Value);

                // itaku_Code: 数字のみ、超えたら保存時チェックで名前入りのエラー
                ConfigTextBox code = OnForm(form, new ConfigTextBox { Caption = "委託者コード:", AllowBlank = false, numInput = true, MaxByte = 10 });
                code.Value = "12a4";
                InputControlException ex = Assert.Throws<InputControlException>(() => ((IInput)code).InvokeCheckEvent());
                Assert.Equal("委託者コードは半角数字のみです。", ex.Message);
                // The exception points at the inner control, whose parent is the ConfigTextBox.
                Assert.Same(code, ex.Control.Parent);
                code.Value = "1234";
                ((IInput)code).InvokeCheckEvent();

                // itaku_Yomi: 右をスペースで MaxByte 桁まで埋める
                ConfigTextBox yomi = OnForm(form, new ConfigTextBox { Caption = "委託者名ヨミ:", MaxByte = 40, textPadRight = true });
                yomi.Value = "ﾃﾝﾄｳﾑｼ ";
                Assert.Equal("ﾃﾝﾄｳﾑｼ".PadRight(40), yomi.Value);

                // itaku_kokyaku_No: 入力を離れると左をゼロで埋める
                ConfigTextBox no = OnForm(form, new ConfigTextBox { Caption = "顧客番号:", MaxByte = 10, numInput = true, textPadLeft = true });
                no.Value = "42";
                // Left zero-padding happens on validation. Here "42" becomes ten digits to fill
                // MaxByte 10.
                form.ValidateChildren();
                Assert.Equal("0000000042", no.Value);
                ((IInput)no).InvokeCheckEvent();

                // 数字のみで右を埋める欄は、埋めたスペースがあっても数字として通る
                ConfigTextBox padded = OnForm(form, new ConfigTextBox { Caption = "番号:", MaxByte = 10, numInput = true, textPadRight = true });
                padded.Value = "123";
                ((IInput)padded).InvokeCheckEvent();
            }
        }

        [Fact]
        public void FocusHighlightGivesBackTheColourSetAfterConstruction()
        {
            using (Form form = new Form())
            {
                CustomRadioButton radio = OnForm(form, new CustomRadioButton { BackColor = System.Drawing.Color.White });
                TextBox other = OnForm(form, new TextBox());
                // The form is shown because WinForms only moves focus to visible controls.
                form.Show();
                radio.Focus();
                Assert.Equal(System.Drawing.Color.Yellow, radio.BackColor);
                other.Focus();
                Assert.Equal(System.Drawing.Color.White, radio.BackColor);
            }
        }

        [Fact]
        public void ComboValueIsBlankUntilChosen()
        {
            using (Form form = new Form())
            {
                // kinyu_yokin_Syumoku: ConfigForm.Initialize.cs と同じ組み方。未選択は "" で、必須なら保存時に未入力と判定される
                ConfigComboBox syumoku = OnForm(form, new ConfigComboBox { Caption = "預金種目:", AllowBlank = false });
                syumoku.ComboDisplayName = "NAME";
                syumoku.ComboValueName = "ID";
                syumoku.ComboDataSource = new[] { "1:普通預金", "2:当座預金", "9:その他" }
                    .Select(s => new CustomComboBox.MyComboBoxItem { ID = s.Split(':')[0], NAME = s.Split(':')[1] }).ToArray();
                syumoku.Value = "";
                Assert.Equal("", syumoku.Value);
                syumoku.Value = "9";
                Assert.Equal("9", syumoku.Value);
                Assert.Equal("その他", syumoku.Controls.OfType<ComboBox>().Single().Text);
                // "3" is not among the IDs, so the combo goes back to unselected and reads "".
                syumoku.Value = "3";
                Assert.Equal("", syumoku.Value);
            }
        }

        [Fact]
        public void RadioGroupValueRoundTripForEachCodeSet()
        {
            var sets = new[] {
                new[] { "1", "0", "" },   // 印字する／しない
                new[] { "1", "2", "" },   // Seikyuu_Pattern / Ryousyuu_Pattern
                new[] { "0", "1", "2" },  // Seikyuu_Rino / Ryousyuu_Seikyuu_Rino
            };
            foreach (string[] codes in sets)
            {
                ConfigPrint print = new ConfigPrint { Code1 = codes[0], Code2 = codes[1], Code3 = codes[2], Text3 = codes[2] == "" ? "" : "３" };
                int changed = 0;
                print.ValueChanged += (s, e) => changed++;
                foreach (string code in codes.Where(c => c != ""))
                {
                    print.Value = code;
                    Assert.Equal(code, print.Value);
                }
                // Each non-blank code changes the value once. For example, { "0", "1", "2" } gives
                // 3 events and { "1", "0", "" } gives 2.
                Assert.Equal(codes.Count(c => c != ""), changed);
                print.Value = "";
                Assert.Equal("", print.Value);
                // A code outside Code1 to Code3 reads back as "", just like a blank.
                print.Value = "8";
                Assert.Equal("", print.Value);
            }

            // Kikan_Print (ConfigPrint4) は４択
            ConfigPrint4 kikan = new ConfigPrint4();
            foreach (string code in new[] { "1", "2", "3", "0" })
            {
                kikan.Value = code;
                Assert.Equal(code, kikan.Value);
            }
        }

        [Fact]
        public void ReadOnlyReachesEveryInnerControl()
        {
            // 一覧表示中（MoveSelectWorkMode）は全コントロールが ReadOnly。.NET ではラジオの AutoCheck が
            // false だとクリックで選択が変わらない（Mono の RadioButton はそれでも切り替えるので、ここでは
            // クリックではなく各ラジオに届いたかを見る）。テキストは TextBox.ReadOnly で入力を受け付けない。
            ConfigPrint rino = new ConfigPrint { Code1 = "0", Code2 = "1", Code3 = "2", Text3 = "印字する（枝番付き）" };
            ConfigTextBox title = new ConfigTextBox();
            // Runs true and then false, which checks that clearing ReadOnly also restores each
            // inner control.
            foreach (bool readOnly in new[] { true, false })
            {
                ((IInput)rino).ReadOnly = readOnly;
                ((IInput)title).ReadOnly = readOnly;
                // Radios with empty text are skipped, so only the options that are in use are
                // checked.
                Assert.All(rino.Controls.OfType<RadioButton>().Where(r => r.Text != ""), r => Assert.Equal(!readOnly, r.AutoCheck));
                Assert.Equal(readOnly, title.Controls.OfType<TextBox>().Single().ReadOnly);
            }
        }
    }
}
