/*
 * A radio button that reacts to focus. On entering, it shows its assist message in a linked
 * control, tells a linked AssistPosition to set the current assist, and turns yellow. On leaving,
 * it clears the message, cancels the assist and restores its earlier colour. Read-only is done by
 * turning off automatic checking. Its check event and InvokeCheckEvent do nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ladybird.Config
{
	/// <summary>
	/// 入力補助メッセージを表示するラジオボタンです。
	/// </summary>
	public class CustomRadioButton : System.Windows.Forms.RadioButton, IInput
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// 使用しているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}
		public CustomRadioButton()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// The colour is taken again in OnEnter, after the designer or code has set it.
			defaultBackColor_ = this.BackColor;
		}

		#region 画面処理
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);

			// Both links are optional; if either is null, the yellow focus highlight still
			// happens.
			if(assistMsgCtrl_ != null)
			{
				assistMsgCtrl_.Text = assistMsg_;
			}
			if(assistPosition_ != null)
			{
				assistPosition_.SetCurrentAssist();
			}
			// Leaving the button restores the colour it had before this highlight.
			defaultBackColor_ = this.BackColor;
			this.BackColor = Color.Yellow;
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
			if(assistMsgCtrl_ != null)
			{
				// The text is cleared to an empty string rather than restored, so the message
				// shows only while this button has focus.
				assistMsgCtrl_.Text = "";
			}
			if(assistPosition_ != null)
			{
				assistPosition_.CancelCurrentAssist();
			}
			this.BackColor = defaultBackColor_;
		}
		#endregion

		#region IInput メンバ

		private string assistMsg_ = "";
		string IInput.AssistMsg
		{
			get
			{
				return assistMsg_;
			}
			set
			{
				assistMsg_ = value;
			}
		}

		System.Windows.Forms.Control assistMsgCtrl_ = null;
		System.Windows.Forms.Control IInput.AssistMsgCtrl
		{
			get
			{
				return this.assistMsgCtrl_;
			}
			set
			{
				this.assistMsgCtrl_ = value;
			}
		}

		AssistPosition assistPosition_ = null;

		AssistPosition IInput.AssistPosition
		{
			get
			{
				return this.assistPosition_;
			}
			set
			{
				this.assistPosition_ = value;
			}
		}

		bool IInput.ReadOnly
		{
			get
			{
				// Read-only means clicks no longer toggle the button, while setting Checked in
				// code still works.
				return !this.AutoCheck;
			}
			set
			{
				this.AutoCheck = !value;
			}
		}

		event CheckEventHandler IInput.CheckEvent
		{
			// Handlers are thrown away, so subscribing has no effect and this button never raises
			// the event.
			add
			{
			}
			remove
			{
			}
		}

		Color defaultBackColor_;

		void IInput.InvokeCheckEvent()
		{
		}

		#endregion

		#region デザイナ
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しない
		/// でください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
