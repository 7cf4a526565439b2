/*
 * Labelled combo box wrapping a CustomComboBox. The value, blank-handling and data-binding
 * properties pass straight through to the inner combo, and the IInput members forward to the
 * combo's IInput implementation. The check event is the exception: this control keeps it in its
 * own delegate field.
 */
using System;
using System.Windows.Forms;

namespace Ladybird.Config
{
	/// <summary>
	/// 見出し付きコンボボックス
	/// </summary>
	public class ConfigComboBox : UserControl, IInput
	{
		private CheckEventHandler checkEvent_;
		private System.ComponentModel.IContainer components;
		private Label label;
		private CustomComboBox comboBox;

		/// <summary>
		/// 見出し
		/// </summary>
		public string Caption
		{
			get
			{
				return this.label.Text;
			}
			set
			{
				this.label.Text = value;
				// Example: the caption "預金種目:" gives the combo title "預金種目", and a caption with no
				// colon is used whole. For "a:b:", only the last colon is cut, giving "a:b".
				string title = value;
				// 最後のコロンより前をコンボのタイトルにする
				if (value.LastIndexOf(":") >= 0)
				{
					title = value.Substring(0, value.LastIndexOf(":"));
				}
				this.comboBox.Title = title;
			}
		}

		public string Value
		{
			get { return this.comboBox.Value; }
			set { this.comboBox.Value = value; }
		}

		public bool AllowBlank
		{
			get { return this.comboBox.AllowBlank; }
			set { this.comboBox.AllowBlank = value; }
		}

		public string ComboDisplayName
		{
			get { return this.comboBox.DisplayMember; }
			set { this.comboBox.DisplayMember = value; }
		}

		public string ComboValueName
		{
			get { return this.comboBox.ValueMember; }
			set { this.comboBox.ValueMember = value; }
		}

		public object ComboDataSource
		{
			get { return this.comboBox.DataSource; }
			set { this.comboBox.DataSource = value; }
		}

		#region IInput メンバ

		string IInput.AssistMsg
		{
			get { return ((IInput)comboBox).AssistMsg; }
			set { ((IInput)comboBox).AssistMsg = value; }
		}

		Control IInput.AssistMsgCtrl
		{
			get { return ((IInput)comboBox).AssistMsgCtrl; }
			set { ((IInput)comboBox).AssistMsgCtrl = value; }
		}

		AssistPosition IInput.AssistPosition
		{
			get { return ((IInput)comboBox).AssistPosition; }
			set { ((IInput)comboBox).AssistPosition = value; }
		}

		bool IInput.ReadOnly
		{
			get { return ((IInput)comboBox).ReadOnly; }
			set { ((IInput)comboBox).ReadOnly = value; }
		}

		/// <summary>
		/// Handlers attached through IInput are stored here, not on the inner combo, so they run
		/// from this control's InvokeCheckEvent.
		/// </summary>
		event CheckEventHandler IInput.CheckEvent
		{
			add { checkEvent_ += value; }
			remove { checkEvent_ -= value; }
		}

		/// <summary>
		/// Runs this control's own check handlers first, then asks the inner combo to run its
		/// handlers. With none attached here, only the inner check runs.
		/// </summary>
		void IInput.InvokeCheckEvent()
		{
			if (checkEvent_ != null)
			{
				checkEvent_();
			}
			comboBox.InvokeCheckEvent();
		}

		#endregion

		public ConfigComboBox()
		{
			// この呼び出しは Windows フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label = new System.Windows.Forms.Label();
			this.comboBox = new Ladybird.CustomComboBox();
			this.SuspendLayout();
			// 
			// label
			// 
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(4, 4);
			this.label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(55, 15);
			this.label.TabIndex = 1;
			this.label.Text = "label1";
			// 
			// comboBox
			// 
			this.comboBox.AllowBlank = true;
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.FormattingEnabled = true;
			this.comboBox.ItemMaxSize = 0;
			this.comboBox.Location = new System.Drawing.Point(160, 0);
			this.comboBox.Margin = new System.Windows.Forms.Padding(4);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(156, 23);
			this.comboBox.TabIndex = 0;
			this.comboBox.Title = "";
			// 
			// ConfigComboBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label);
			this.Controls.Add(this.comboBox);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ConfigComboBox";
			this.Size = new System.Drawing.Size(316, 23);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
