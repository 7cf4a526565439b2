/*
 * A label that marks one position on an assist image. It is white normally, yellow while its input
 * is the current one, and light gray while disabled. It also tells the AssistImgUserControl that
 * contains it to make it current, or to clear it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ladybird.Config
{
    public class AssistPosition : Label
    {
        // 通常
        private Color usualColor_ = Color.White;

        // 選択中
        private Color selectedColor_ = Color.Yellow;

        // 無効
        private Color invalidColor_ = Color.LightGray;

        /// <summary>
        /// Disabling paints the label gray. Re-enabling always restores plain white, even if the
        /// label was yellow before it was disabled.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        { 
            base.OnEnabledChanged(e);

            if (this.Enabled)
            {
                this.BackColor = this.usualColor_;
            }
            else
            {
                this.BackColor = this.invalidColor_;
            }
        }

        /// <summary>
        /// 位置アシストのデザインを設定
        /// </summary>
        /// <param name="isAssist"></param>
        public void SetDesign(bool isAssist)
        {
            // The color changes only while the label is enabled, so a disabled label keeps its
            // gray until OnEnabledChanged runs again.
            if (isAssist)
            {
                if (this.Enabled)
                {
                    this.BackColor = this.selectedColor_;
                }
            }
            else
            {
                if (this.Enabled)
                {
                    this.BackColor = this.usualColor_;
                }
            }
        }

        /// <summary>
        /// カレントの位置アシストを位置アシストユーザコントロールにセットする
        /// </summary>
        public void SetCurrentAssist()
        {
            // Any exception is swallowed, including a parent of another type or no parent at all,
            // and the call then does nothing.
            try
            {
                ((AssistImgUserControl)this.Parent).SetCurrentAssist(this);
            }
            catch { }
        }
        /// <summary>
        /// カレントの位置アシストを位置アシストユーザコントロールから外す
        /// </summary>
        public void CancelCurrentAssist()
        {
            // Passing null through the same parent method clears the current assist instead of
            // setting it.
            try
            {
                ((AssistImgUserControl)this.Parent).SetCurrentAssist(null);
            }
            catch { }
        }


    }
}
