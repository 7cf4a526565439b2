/*
 * A print-style radio row whose AllowBlank setting only tints the caption label when a choice is
 * required; the radios and codes behave as in ConfigPrint.
 */
using System.Drawing;

namespace Ladybird.Config
{
	/// <summary>
	/// Configラジオ（全銀協フォーマットの選択）
	/// </summary>
	public class ConfigZengin : ConfigPrint
	{
		private bool allowBlank_ = true;

		/// <summary>
		/// null許可かどうか（CustomTextBox と同じく、必須なら色を変える）
		/// </summary>
		public bool AllowBlank
		{
			get { return this.allowBlank_; }
			set
			{
				this.allowBlank_ = value;
				if (!this.allowBlank_)
				{
					// Null非許可の場合は、黄色
					this.label.BackColor = Color.FromArgb(255, 254, 240, 218);
				}
				else
				{
					this.label.BackColor = Color.Transparent;
				}
			}
		}
	}
}
