/*
 * Base preview control that keeps at most one AssistPosition highlighted: SetCurrentAssist
 * un-highlights the stored one, then stores and highlights the new one.
 */
using System.Windows.Forms;

namespace Ladybird.Config
{
	/// <summary>
	/// 位置アシスト（AssistPosition ラベル）を載せるプレビュー用コントロールの基本クラス
	/// </summary>
	public class AssistImgUserControl : UserControl
	{
		/// <summary>
		/// 現在選択中の位置アシスト
		/// </summary>
		private AssistPosition currentAssist_ = null;

		/// <summary>
		/// 編集中の項目の位置アシストを選択表示にする。null で選択を外す。
		/// </summary>
		public void SetCurrentAssist(AssistPosition assistPosition)
		{
			// The old label is turned off first so it does not stay highlighted; passing null only
			// clears.
			if (currentAssist_ != null)
			{
				currentAssist_.SetDesign(false);
			}
			currentAssist_ = assistPosition;
			if (currentAssist_ != null)
			{
				currentAssist_.SetDesign(true);
			}
		}
	}
}
