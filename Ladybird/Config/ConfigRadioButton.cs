/*
 * A base user control that lays out a caption label and five radio buttons 120 pixels apart, with
 * the fifth hidden. Subclasses choose which radios to show and override Value to map them to
 * codes. All five radios share one CheckedChanged handler, which turns each selection into a
 * single ValueChanged event.
 */
using System;
using System.Windows.Forms;

namespace Ladybird.Config
{
	/// <summary>
	/// Configラジオ（見出しとラジオボタン５つの基本クラス）
	/// </summary>
	public class ConfigRadioButton : UserControl
	{
		protected Label label;
		protected CustomRadioButton radioButton1;
		protected CustomRadioButton radioButton2;
		protected CustomRadioButton radioButton3;
		protected CustomRadioButton radioButton4;
		protected CustomRadioButton radioButton5;

		/// <summary>
		/// 選択が変わったときに発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigRadioButton()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 見出し
		/// </summary>
		public string Caption
		{
			get { return this.label.Text; }
			set { this.label.Text = value; }
		}

		/// <summary>
		/// コントロールの値（派生クラスで選択肢ごとのコードを返す）
		/// </summary>
		public virtual string Value
		{
			get { return ""; }
			set { }
		}

		/// <summary>
		/// ラジオがチェックされたときだけ ValueChanged を発生させる（外れた側では発生させない）。
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			// The event is passed on with this control as sender instead of the radio, so handlers
			// read the result through Value.
			if (((RadioButton)sender).Checked && this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}

		#region デザイナ
		private void InitializeComponent()
		{
			this.label = new System.Windows.Forms.Label();
			this.radioButton1 = new Ladybird.Config.CustomRadioButton();
			this.radioButton2 = new Ladybird.Config.CustomRadioButton();
			this.radioButton3 = new Ladybird.Config.CustomRadioButton();
			this.radioButton4 = new Ladybird.Config.CustomRadioButton();
			this.radioButton5 = new Ladybird.Config.CustomRadioButton();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(4, 3);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(55, 15);
			this.label.TabIndex = 0;
			this.label.Text = "label";
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(120, 2);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(89, 19);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(240, 2);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(89, 19);
			this.radioButton2.TabIndex = 2;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(360, 2);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(89, 19);
			this.radioButton3.TabIndex = 3;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton4
			// 
			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new System.Drawing.Point(480, 2);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(89, 19);
			this.radioButton4.TabIndex = 4;
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButton5
			// 
			this.radioButton5.AutoSize = true;
			this.radioButton5.Location = new System.Drawing.Point(600, 2);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(89, 19);
			this.radioButton5.TabIndex = 5;
			this.radioButton5.Visible = false;
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// ConfigRadioButton
			// 
			this.Controls.Add(this.label);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.radioButton4);
			this.Controls.Add(this.radioButton5);
			this.Name = "ConfigRadioButton";
			this.Size = new System.Drawing.Size(609, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
