/*
 * Wraps a caption label and a custom text box so a settings screen can treat them as one input.
 * Value, blank, length, digit and padding options pass straight through to the inner box, and
 * Caption also sets the inner box's error title. Assist and read-only settings are forwarded to
 * the inner box. Check handlers are kept on this wrapper and run before the inner box's own checks
 * when InvokeCheckEvent is called.
 */
using System;
using System.Windows.Forms;

namespace Ladybird.Config
{
	/// <summary>
	/// 見出し付きテキストボックス（入力チェックは CustomTextBox のものを使う）
	/// </summary>
	public class ConfigTextBox : UserControl, IInput
	{
		/// <summary>
		/// Checks added through this wrapper's IInput.CheckEvent; they are not registered on the
		/// inner box, which runs its own checks separately.
		/// </summary>
		private CheckEventHandler checkEvent_;
		private System.ComponentModel.IContainer components;
		private Label label;
		private CustomTextBox textBox;

		/// <summary>
		/// テキストが変わったときに発生します（sender は中のテキストボックス）。
		/// </summary>
		public event EventHandler TextChangedEvent;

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
				// For example, "Name:" gives the title "Name", "a:b:" gives "a:b", and a caption
				// without a colon is used whole.
				string title = value;
				// ConfigFontTypeControl と同じく、最後のコロンより前をエラー時の名前にする
				if (value.LastIndexOf(":") >= 0)
				{
					title = value.Substring(0, value.LastIndexOf(":"));
				}
				this.textBox.Title = title;
			}
		}

		public string Value
		{
			// The text lives only in the inner box, so reading this before or after Caption
			// changes returns the same value.
			get { return this.textBox.Value; }
			set { this.textBox.Value = value; }
		}

		public bool AllowBlank
		{
			get { return this.textBox.AllowBlank; }
			set { this.textBox.AllowBlank = value; }
		}

		public int MaxByte
		{
			get { return this.textBox.MaxByte; }
			set { this.textBox.MaxByte = value; }
		}

		public bool numInput
		{
			get { return this.textBox.numInput; }
			set { this.textBox.numInput = value; }
		}

		public bool textPadLeft
		{
			get { return this.textBox.TextPadLeft; }
			set { this.textBox.TextPadLeft = value; }
		}

		public bool textPadRight
		{
			get { return this.textBox.TextPadRight; }
			set { this.textBox.TextPadRight = value; }
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if (this.TextChangedEvent != null)
			{
				this.TextChangedEvent(sender, e);
			}
		}

		#region IInput メンバ

		string IInput.AssistMsg
		{
			get { return ((IInput)textBox).AssistMsg; }
			set { ((IInput)textBox).AssistMsg = value; }
		}

		Control IInput.AssistMsgCtrl
		{
			get { return ((IInput)textBox).AssistMsgCtrl; }
			set { ((IInput)textBox).AssistMsgCtrl = value; }
		}

		AssistPosition IInput.AssistPosition
		{
			get { return ((IInput)textBox).AssistPosition; }
			set { ((IInput)textBox).AssistPosition = value; }
		}

		bool IInput.ReadOnly
		{
			get { return ((IInput)textBox).ReadOnly; }
			// Only the inner box changes, so the caption label looks the same whether or not the
			// control is read-only.
			set { ((IInput)textBox).ReadOnly = value; }
		}

		event CheckEventHandler IInput.CheckEvent
		{
			add { checkEvent_ += value; }
			remove { checkEvent_ -= value; }
		}

		void IInput.InvokeCheckEvent()
		{
			// 登録されたチェックの後、テキストボックス自身のチェック（最大バイト・数字）を行う
			if (checkEvent_ != null)
			{
				checkEvent_();
			}
			textBox.InvokeCheckEvent();
		}

		#endregion

		public ConfigTextBox()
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
			this.textBox = new Ladybird.Config.CustomTextBox();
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
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.Location = new System.Drawing.Point(160, 0);
			this.textBox.Margin = new System.Windows.Forms.Padding(4);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(156, 23);
			this.textBox.TabIndex = 0;
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// ConfigTextBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label);
			this.Controls.Add(this.textBox);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ConfigTextBox";
			this.Size = new System.Drawing.Size(316, 23);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
