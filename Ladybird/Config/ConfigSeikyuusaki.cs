/*
 * A settings panel with two visible choices that map to the string codes "1" and "2"; the three
 * other inherited buttons are hidden. The IInput members copy assist settings and the read-only
 * state to both visible buttons and read them back from the first one. Check-event handlers are
 * stored in one delegate field. Both event accessors use that field, and InvokeCheckEvent calls
 * it.
 */
using System.Drawing;

namespace Ladybird.Config
{
	/// <summary>
	/// Configラジオ(請求先情報)
	/// </summary>
	public class ConfigSeikyuusaki : ConfigRadioButton , IInput
	{
		/// <summary>
		/// デザイナ必須変数です。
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
		#region デザイナ
		private void InitializeComponent()
		{
			// 
			// ConfigSeikyuusaki
			// 
			this.SuspendLayout();
			this.label.Location = new System.Drawing.Point(2, 3);
			this.label.Size = new System.Drawing.Size(65, 12);
			this.label.Text = "請求先情報";
			this.radioButton1.Location = new System.Drawing.Point(24, 21);
			this.radioButton1.Size = new System.Drawing.Size(123, 16);
			this.radioButton1.Text = "本人情報を印字する";
			this.radioButton2.Location = new System.Drawing.Point(24, 40);
			this.radioButton2.Size = new System.Drawing.Size(201, 16);
			this.radioButton2.Text = "請求先家族情報を優先して印字する";
			this.radioButton3.Location = new System.Drawing.Point(90, 86);
			this.radioButton3.Visible = false;
			this.radioButton4.Location = new System.Drawing.Point(195, 86);
			this.radioButton4.Visible = false;
			this.radioButton5.Location = new System.Drawing.Point(289, 86);
			this.radioButton5.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.Caption = "請求先情報";
			this.Name = "ConfigSeikyuusaki";
			this.Size = new System.Drawing.Size(248, 63);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigSeikyuusaki()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}


		#region 画面処理


		/// <summary>
		/// コントロールの値
		/// </summary>
		public override string Value
		{
			// The codes are returned in test order, so "1" wins if both are checked. With neither
			// checked, the result is the empty string, which the setter also turns back into no
			// selection.
			get
			{
				// ラジオが選択されているかを調べ、選択されている項目のタグを返す。
				if(radioButton1.Checked)
					return "1";
				if(radioButton2.Checked)
					return "2";
				//どのラジオも選択されていない
				return "";
			}
			set
			{
				// ラジオを非選択状態にする
				radioButton1.Checked = false;
				// Both buttons are cleared first, so any value other than "1" or "2", including
				// null or "", leaves nothing selected.
				radioButton2.Checked = false;
				// タグと同じ値のラジオを選択する
				if(value == "1")
				{
					radioButton1.Checked = true;
					radioButton2.Checked = false;
					return;
				}
				if(value == "2")
				{
					radioButton1.Checked = false;
					radioButton2.Checked = true;
					return;
				}
				// どのラジオにも一致しなかったので、ラジオを非選択状態にする
				radioButton1.Checked = false;
				radioButton2.Checked = false;
			}
		}
		#endregion

		#region IInput メンバ

		string IInput.AssistMsg
		{
			get
			{
				// Only the first button is read, because the setter below gives both buttons the
				// same value.
				return ((IInput)radioButton1).AssistMsg;
			}
			set
			{
				((IInput)radioButton1).AssistMsg = value;
				((IInput)radioButton2).AssistMsg = value;
			}
		}

		System.Windows.Forms.Control IInput.AssistMsgCtrl
		{
			get
			{
				return ((IInput)radioButton1).AssistMsgCtrl;
			}
			set
			{
				((IInput)radioButton1).AssistMsgCtrl = value;
				((IInput)radioButton2).AssistMsgCtrl = value;
			}
		}

		AssistPosition IInput.AssistPosition
		{
			get
			{
				return ((IInput)radioButton1).AssistPosition;
			}
			set
			{
				((IInput)radioButton1).AssistPosition = value;
				((IInput)radioButton2).AssistPosition = value;
			}
		}

		bool IInput.ReadOnly
		{
			get
			{
				return ((IInput)radioButton1).ReadOnly;
			}
			set
			{
				((IInput)radioButton1).ReadOnly = value;
				((IInput)radioButton2).ReadOnly = value;
			}
		}

		/// <summary>
		/// One backing delegate serves both the private event and the explicit IInput event, so
		/// handlers added through either one are run by InvokeCheckEvent.
		/// </summary>
		private CheckEventHandler checkEvent_;
		private event CheckEventHandler CheckEvent
		{
			add
			{
				checkEvent_ += value;
			}
			remove
			{
				checkEvent_ -= value;
			}
		}

		event CheckEventHandler IInput.CheckEvent
		{
			add
			{
				checkEvent_ += value;
			}
			remove
			{
				checkEvent_ -= value;
			}
		}

		void IInput.InvokeCheckEvent()
		{
			// The call is skipped when no handler is attached, because calling a null delegate
			// would throw.
			if(checkEvent_ != null)
				checkEvent_();
		}

		#endregion
	}
}
