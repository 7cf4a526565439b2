/*
 * Edits a pair of X and Y print positions in millimetres with two numeric boxes. Each box ranges
 * from -999.0 to 999.0 in steps of 0.1 and shows one decimal place. Both boxes share one Enter
 * handler and one Leave handler that set and clear the assist message and position. Tabbing from X
 * to Y therefore clears the assist and then sets it again. The assist settings are only stored
 * through IInput and are read on focus, so a change takes effect on the next Enter.
 */
using System;
using System.Windows.Forms;

namespace Ladybird.Config
{
	/// <summary>
	/// 印字位置（X・Y 座標、単位 mm）
	/// </summary>
	public class ConfigSeikyuusakiLocale : UserControl, IInput
	{
		private CheckEventHandler checkEvent_;
		private System.ComponentModel.IContainer components;
		private Label labelX;
		private NumericUpDown numericUpDownX;
		private Label labelY;
		private NumericUpDown numericUpDownY;
		private Label labelMm;
		private string assistMsg_ = "";
		private Control assistMsgCtrl_ = null;
		private AssistPosition assistPosition_ = null;

		/// <summary>
		/// 横位置[mm]
		/// </summary>
		public decimal ValueX
		{
			get { return this.numericUpDownX.Value; }
			// Values outside -999 to 999 make NumericUpDown throw ArgumentOutOfRangeException, and
			// the same range applies to ValueY.
			set { this.numericUpDownX.Value = value; }
		}

		/// <summary>
		/// 縦位置[mm]
		/// </summary>
		public decimal ValueY
		{
			get { return this.numericUpDownY.Value; }
			set { this.numericUpDownY.Value = value; }
		}

		/// <summary>
		/// Both boxes are wired to this handler, so the assist content is the same whichever box
		/// gains focus.
		/// </summary>
		private void numericUpDown_Enter(object sender, EventArgs e)
		{
			// アシスト情報のセット
			if (this.assistMsgCtrl_ != null)
			{
				this.assistMsgCtrl_.Text = this.assistMsg_;
			}
			if (this.assistPosition_ != null)
			{
				this.assistPosition_.SetCurrentAssist();
			}
		}

		private void numericUpDown_Leave(object sender, EventArgs e)
		{
			// アシスト情報のクリア
			if (this.assistMsgCtrl_ != null)
			{
				this.assistMsgCtrl_.Text = "";
			}
			if (this.assistPosition_ != null)
			{
				this.assistPosition_.CancelCurrentAssist();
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

		/// <summary>
		/// 読取専用は数値入力を無効にする（ReadOnly では上下ボタンで変えられるため）。
		/// </summary>
		bool IInput.ReadOnly
		{
			// Only X is read back; the setter always changes both boxes together, so they agree
			// unless Enabled is changed elsewhere.
			get { return !this.numericUpDownX.Enabled; }
			set
			{
				this.numericUpDownX.Enabled = !value;
				this.numericUpDownY.Enabled = !value;
			}
		}

		event CheckEventHandler IInput.CheckEvent
		{
			add { checkEvent_ += value; }
			remove { checkEvent_ -= value; }
		}

		/// <summary>
		/// Runs the handlers added through CheckEvent in the order they were added; with none
		/// registered it does nothing.
		/// </summary>
		void IInput.InvokeCheckEvent()
		{
			if (checkEvent_ != null)
			{
				checkEvent_();
			}
		}

		#endregion

		public ConfigSeikyuusakiLocale()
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
			this.labelX = new System.Windows.Forms.Label();
			this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
			this.labelY = new System.Windows.Forms.Label();
			this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
			this.labelMm = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
			this.SuspendLayout();
			// 
			// labelX
			// 
			this.labelX.AutoSize = true;
			this.labelX.Location = new System.Drawing.Point(4, 4);
			this.labelX.Name = "labelX";
			this.labelX.Size = new System.Drawing.Size(23, 15);
			this.labelX.TabIndex = 0;
			this.labelX.Text = "X:";
			// 
			// numericUpDownX
			// 
			this.numericUpDownX.DecimalPlaces = 1;
			this.numericUpDownX.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDownX.Location = new System.Drawing.Point(28, 0);
			this.numericUpDownX.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.numericUpDownX.Minimum = new decimal(new int[] { 999, 0, 0, -2147483648 });
			this.numericUpDownX.Name = "numericUpDownX";
			this.numericUpDownX.Size = new System.Drawing.Size(70, 23);
			this.numericUpDownX.TabIndex = 1;
			this.numericUpDownX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownX.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownX.Leave += new System.EventHandler(this.numericUpDown_Leave);
			// 
			// labelY
			// 
			this.labelY.AutoSize = true;
			this.labelY.Location = new System.Drawing.Point(108, 4);
			this.labelY.Name = "labelY";
			this.labelY.Size = new System.Drawing.Size(23, 15);
			this.labelY.TabIndex = 2;
			this.labelY.Text = "Y:";
			// 
			// numericUpDownY
			// 
			this.numericUpDownY.DecimalPlaces = 1;
			this.numericUpDownY.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDownY.Location = new System.Drawing.Point(132, 0);
			this.numericUpDownY.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.numericUpDownY.Minimum = new decimal(new int[] { 999, 0, 0, -2147483648 });
			this.numericUpDownY.Name = "numericUpDownY";
			this.numericUpDownY.Size = new System.Drawing.Size(70, 23);
			this.numericUpDownY.TabIndex = 3;
			this.numericUpDownY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownY.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownY.Leave += new System.EventHandler(this.numericUpDown_Leave);
			// 
			// labelMm
			// 
			this.labelMm.AutoSize = true;
			this.labelMm.Location = new System.Drawing.Point(204, 4);
			this.labelMm.Name = "labelMm";
			this.labelMm.Size = new System.Drawing.Size(23, 15);
			this.labelMm.TabIndex = 4;
			this.labelMm.Text = "mm";
			// 
			// ConfigSeikyuusakiLocale
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelX);
			this.Controls.Add(this.numericUpDownX);
			this.Controls.Add(this.labelY);
			this.Controls.Add(this.numericUpDownY);
			this.Controls.Add(this.labelMm);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
			this.Name = "ConfigSeikyuusakiLocale";
			this.Size = new System.Drawing.Size(232, 23);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
