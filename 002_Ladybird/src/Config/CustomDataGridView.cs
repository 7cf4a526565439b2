using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ladybird.Config
{
	/// <summary>
	/// 入力補助メッセージを表示するデータグリッドビューです。
	/// 読取専用は DataGridView.ReadOnly をそのまま使います。
	/// </summary>
	public class CustomDataGridView : DataGridView, IInput
	{
		private string assistMsg_ = "";
		private Control assistMsgCtrl_ = null;
		private AssistPosition assistPosition_ = null;
		private CheckEventHandler CheckEvent;

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			// アシスト情報のセット
			if (this.assistMsgCtrl_ != null)
			{
				this.assistMsgCtrl_.Text = this.assistMsg_;
			}
			if (this.assistPosition_ != null)
			{
				this.assistPosition_.SetCurentAssist();
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			// アシスト情報のクリア
			if (this.assistMsgCtrl_ != null)
			{
				this.assistMsgCtrl_.Text = "";
			}
			if (this.assistPosition_ != null)
			{
				this.assistPosition_.CancelCurentAssist();
			}
		}

		#region IInput メンバ

		string IInput.AssistMsg
		{
			get { return this.assistMsg_; }
			set { this.assistMsg_ = value; }
		}

		Control IInput.AssistMsgCtrl
		{
			get { return this.assistMsgCtrl_; }
			set { this.assistMsgCtrl_ = value; }
		}

		AssistPosition IInput.AssistPosition
		{
			get { return this.assistPosition_; }
			set { this.assistPosition_ = value; }
		}

		event CheckEventHandler IInput.CheckEvent
		{
			add { this.CheckEvent += value; }
			remove { this.CheckEvent -= value; }
		}

		void IInput.InvokeCheckEvent()
		{
			if (this.CheckEvent != null)
			{
				this.CheckEvent();
			}
		}

		#endregion
	}
}
