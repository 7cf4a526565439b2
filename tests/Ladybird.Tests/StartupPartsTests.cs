/*
 * Tests two era-date controls and the startup splash window. The first test sets dates on either
 * side of the 2019-04-30/2019-05-01 era change and checks the formatted text and the era labels.
 * The second test shows the splash, then opens a modal message box. While that box is up, a timer
 * polls the open forms, records whether the splash still exists, and closes the box so that
 * MessageBox.Show can return.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ladybird.Main;
using Xunit;
using Form = System.Windows.Forms.Form;

namespace Ladybird.Tests
{
    // 和暦の日付コントロールと起動時のスプラッシュ (DISPLAY が要る)
    public class StartupPartsTests
    {
        [Fact]
        public void EraControlsPrintTheEraAndSearchByWesternMonth()
        {
            using (var dd = new JpGGYYMMDDControl())
            using (var ym = new JpGGYYMMControl())
            {
                // 領収年月日: 選んだ日付を和暦で、元号の表示も日付に付いてくる
                dd.SetValue(new DateTime(2019, 4, 30));
                // 2019-04-30 is the last Heisei day, so the year is 31. The next day starts Reiwa
                // 01: "yy" pads to two digits, while "M" and "d" do not pad.
                Assert.Equal(" 平成31年  4月  30日", dd.GetJpValue(" ggyy年  M月  d日"));
                Assert.Equal("平成", dd.Controls["gengo"].Text);
                dd.SetValue(new DateTime(2019, 5, 1));
                Assert.Equal(" 令和01年  5月  1日", dd.GetJpValue(" ggyy年  M月  d日"));
                Assert.Equal("令和01年", dd.Controls["gengo"].Text + dd.Controls["gengoNen"].Text);
                // GetDateTime is a property, and .Date drops any time part before the comparison.
                Assert.Equal(new DateTime(2019, 5, 1), dd.GetDateTime.Date);

                // 検索年月は西暦 (和暦の年ではない)
                ((DateTimePicker)ym.Controls["dateTimePicker1"]).Value = new DateTime(2019, 5, 20);
                // GetValue("yyyyMM") gives the western year and month, even though the label on
                // the same control shows the era year.
                Assert.Equal("201905", ym.GetValue("yyyyMM"));
                Assert.Equal("令和01年", ym.Controls["gengoNen"].Text);
            }
        }

        [Fact]
        public void SplashIsGoneOnceAnErrorBoxIsUp()
        {
            SplashWindow.ShowSplash();
            SplashWindow.ChangeText("ライセンス情報を確認しています...");
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is SplashWindow && f.Visible);

            bool? splashWithBox = null;
            // This WinForms timer ticks on the UI thread. Those ticks still fire inside the modal
            // loop of MessageBox.Show below, which is the only place the check can run.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The box is found by its type name string, because the test never references that
                // form type directly.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                // This samples the open forms at the moment the box is visible, so the assertion
                // needs the splash to be closed by then, not just hidden.
                splashWithBox = Application.OpenForms.Cast<Form>().Any(f => f is SplashWindow);
                // Closing the box is what makes MessageBox.Show return; without it the test would
                // block forever.
                box.Close();
            };
            timer.Start();
            MessageBox.Show("ライセンス情報を確認できませんでした。", "起動できません", MessageBoxButtons.OK, MessageBoxIcon.Error);
            timer.Dispose();
            // If no box was ever seen, splashWithBox stays null and Assert.False fails on it too.
            Assert.False(splashWithBox);
        }
    }
}
