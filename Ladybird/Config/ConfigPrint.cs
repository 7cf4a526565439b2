/*
 * Shows a caption with two or three radio choices, each mapped to a string code, built on the
 * five-radio base control. Radios four and five are always hidden, and the third shows only when
 * Text3 is non-empty. Value converts between the checked radio and its code; by default the first
 * radio's code is "1" and the second's is "0". The IInput assist and read-only settings go to the
 * first three radios and are read back from the first, while check handlers are held here and run
 * by InvokeCheckEvent.
 */
using System.Windows.Forms;

namespace Ladybird.Config
{
	/// <summary>
	/// Configラジオ（印字する／しない などの２～３択）
	/// </summary>
	public class ConfigPrint : ConfigRadioButton, IInput
	{
		private CheckEventHandler checkEvent_;
		// 各ラジオの値
		private string code1_ = "1";
		private string code2_ = "0";
		/// <summary>
		/// This is empty by default, so while the third radio is visible, setting Value to ""
		/// selects it.
		/// </summary>
		private string code3_ = "";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigPrint()
		{
			InitializeComponent();
		}

		#region デザイナ
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.radioButton1.Text = "する";
			this.radioButton2.Text = "しない";
			this.radioButton3.Text = "";
			this.radioButton3.Visible = false;
			this.radioButton4.Visible = false;
			this.radioButton5.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ConfigPrint";
			this.Size = new System.Drawing.Size(609, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// チェックされているラジオのコード。どれもチェックされていなければ ""。
		/// </summary>
		public override string Value
		{
			get
			{
				if (radioButton1.Checked)
					return code1_;
				if (radioButton2.Checked)
					return code2_;
				if (radioButton3.Checked)
					return code3_;
				return "";
			}
			// Codes are compared in order, so if two codes are equal the earlier radio wins. A
			// value that matches no code leaves every radio unchecked, and the getter then returns
			// "". Unchecking raises no ValueChanged in the base handler, so ValueChanged fires at
			// most once, for the radio that ends up checked, even when the value did not change.
			set
			{
				// 一旦すべて外してから、コードが一致するラジオを選択する
				radioButton1.Checked = false;
				radioButton2.Checked = false;
				radioButton3.Checked = false;
				if (value == code1_)
				{
					radioButton1.Checked = true;
				}
				else if (value == code2_)
				{
					radioButton2.Checked = true;
				}
				else if (value == code3_ && this.Text3 != "")
				{
					radioButton3.Checked = true;
				}
			}
		}

		public string Text1
		{
			get { return radioButton1.Text; }
			set { radioButton1.Text = value; }
		}

		public string Text2
		{
			get { return radioButton2.Text; }
			set { radioButton2.Text = value; }
		}

		/// <summary>
		/// ３つ目の選択肢。空ならラジオ３は表示しない。
		/// </summary>
		public string Text3
		{
			get { return radioButton3.Text; }
			set
			{
				radioButton3.Text = value;
				// The Value setter also tests Text3, so a hidden third radio can never be selected
				// through Value.
				radioButton3.Visible = (value != "");
			}
		}

		public string Code1
		{
			get { return code1_; }
			set { code1_ = value; }
		}

		public string Code2
		{
			get { return code2_; }
			set { code2_ = value; }
		}

		public string Code3
		{
			get { return code3_; }
			set { code3_ = value; }
		}

		#region IInput メンバ

		string IInput.AssistMsg
		{
			get { return ((IInput)radioButton1).AssistMsg; }
			set
			{
				((IInput)radioButton1).AssistMsg = value;
				((IInput)radioButton2).AssistMsg = value;
				((IInput)radioButton3).AssistMsg = value;
			}
		}

		Control IInput.AssistMsgCtrl
		{
			get { return ((IInput)radioButton1).AssistMsgCtrl; }
			set
			{
				((IInput)radioButton1).AssistMsgCtrl = value;
				((IInput)radioButton2).AssistMsgCtrl = value;
				((IInput)radioButton3).AssistMsgCtrl = value;
			}
		}

		AssistPosition IInput.AssistPosition
		{
			get { return ((IInput)radioButton1).AssistPosition; }
			set
			{
				((IInput)radioButton1).AssistPosition = value;
				((IInput)radioButton2).AssistPosition = value;
				((IInput)radioButton3).AssistPosition = value;
			}
		}

		bool IInput.ReadOnly
		{
			get { return ((IInput)radioButton1).ReadOnly; }
			set
			{
				((IInput)radioButton1).ReadOnly = value;
				((IInput)radioButton2).ReadOnly = value;
				((IInput)radioButton3).ReadOnly = value;
			}
		}

		event CheckEventHandler IInput.CheckEvent
		{
			add { checkEvent_ += value; }
			remove { checkEvent_ -= value; }
		}

		void IInput.InvokeCheckEvent()
		{
			if (checkEvent_ != null)
			{
				checkEvent_();
			}
		}

		#endregion
	}
}
