/*
 * A WinForms text box that limits its text by Shift_JIS byte count, recolors itself on focus
 * changes and pushes an assist message into another control while focused. OnTextChanged reverts
 * any edit that exceeds MaxByte. A check delegate registered in the constructor throws
 * InputControlException for length, digit-only or half-width violations, but only when
 * InvokeCheckEvent is called. The numInput and TextPadLeft setters attach or detach key filtering
 * and zero padding, and Value applies right space padding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using GarleLix.Exception;

namespace Ladybird.Config
{
	/// <summary>
	/// テキストボックスコントロールです。
	/// 入力チェック仕様に関する機能を固定で持たせることができます。
	/// </summary>
	public class CustomTextBox : TextBox, IInput
	{
		//---------------------------------------------------------------
		// private属性
		//---------------------------------------------------------------
		private Control assistMsgCtrl_ = null;

		private AssistPosition assistPosition_ = null;
		/// <summary>
		/// 入力コントロールの色
		/// </summary>
		private Color defaultBackColor_;
		/// <summary>
		/// Limit in Shift_JIS bytes, where a full-width character counts two; zero or a negative
		/// value means no limit, because IsTextOver only checks when it is above zero.
		/// </summary>
		private int maxByte_ = 0;
		private bool numInput_ = false;
		/// <summary>
		/// Set on each KeyDown so the KeyPress that follows knows whether Alt, Control or Shift was
		/// held, and lets such combinations through.
		/// </summary>
		private bool modifierKey_ = false;
		private bool TextPadLeft_ = false;
		private bool TextPadRight_ = false;

		/// <summary>
		/// The constructor adds the built-in checks first, so handlers added through IInput run
		/// after them, and any throw stops the rest.
		/// </summary>
		private CheckEventHandler CheckEvent;
		private IContainer components;

		/// <summary>
		/// アシストメッセージ
		/// </summary>
		private string assistMsg_ = "";
		/// <summary>
		/// 変更前のテキスト
		/// </summary>
		private string beforeText_ = "";
		/// <summary>
		/// カスタムテキストボックスクラスのデフォルトコンストラクタです。
		/// </summary>
		public CustomTextBox()
		{
			InitializeComponent();
			// コントロールの色
			this.BackColor = System.Drawing.Color.White;
			// Read after the assignment so that the white is what blank-allowed fields return to
			// on leave.
			defaultBackColor_ = this.BackColor;
			// チェックイベントハンドラ
			this.CheckEvent += delegate()
			{
				// 最大バイトチェック
				if (this.IsTextOver())
				{
					// For example, MaxByte 20 yields a message allowing 10 full-width characters.
					throw new InputControlException
						(this, this.Parent, title + "は全角" +
							(maxByte_ / 2).ToString() + "以内で入力してください");
				}
				// 入力形式チェック
				Regex regex;
				// Text that is empty or only blanks skips the digit check, so an empty field
				// passes here.
				if (numInput && this.Text.Trim().Length > 0)
				{
					regex = new Regex(@"^[0-9]+$");
					// The check runs on Value without the right padding, so padded digits pass.
					if (!regex.IsMatch(this.Value.TrimEnd()))
					{
						throw new InputControlException
							(this, this.Parent, title + "は半角数字のみです。");
					}
				}
				// KatakanaHalf IME mode is taken to mean every character must encode to one
				// Shift_JIS byte.
				if (this.ImeMode == System.Windows.Forms.ImeMode.KatakanaHalf
					&& this.Text.Trim().Length > 0
					&& !this.isHankaku(this.Value))
				{
					throw new InputControlException
						(this, this.Parent, title + "は半角英数のみです。");
				}
			};
		}
		public bool isZenkaku(string str)
		{
			// Mixed text such as "aあ" fails both this and isHankaku; an empty string passes both
			// since 0 equals 0.
			return sjisEnc.GetByteCount(str) == str.Length * 2;
		}
		public bool isHankaku(string str)
		{
			return sjisEnc.GetByteCount(str) == str.Length;
		}
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}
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
				this.assistPosition_.SetCurrentAssist();
			}
			// Selecting everything on entry makes typing replace the whole value.
			this.SelectAll();
			// 色
			if (this.Tag != null)
			{
				//フォーカスから外れたくないコントロールの時は色は変更しない
				if ((int)(this.Tag) != 99) 
				{
					this.BackColor = Color.Yellow;
				}
			}
			else
			{
				this.BackColor = Color.Yellow;
			}
		}
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			// アシスト情報のセット
			if (this.assistMsgCtrl_ != null)
			{
				this.assistMsgCtrl_.Text = "";
			}
			if (this.assistPosition_ != null)
			{
				this.assistPosition_.CancelCurrentAssist();
			}
			// 色
			if (this.ReadOnly)
			{
				this.BackColor = this.Parent.BackColor;
			}
			else
			{
				if (!this.AllowBlank)
				{
					// This cream color marks required fields; the AllowBlank and IInput.ReadOnly
					// setters use the same value.
					this.BackColor = Color.FromArgb(255, 254, 240, 218);
				}
				else
				{
					this.BackColor = this.defaultBackColor_;
				}
			}
		}
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// Assigning Text re-enters this method through TextChanged; beforeText_ only ever
			// receives text that passed this check, so the nested call normally stores it again.
			// For example, with MaxByte 4 and "ab", pasting "あいう" (6 bytes) restores "ab".
			if (this.IsTextOver())
			{
				this.Text = this.beforeText_;
			}
			else
			{
				this.beforeText_ = this.Text;
			}
		}
		/// <summary>
		/// 最大バイトを超えているかどうかのチェック
		/// </summary>
		/// <returns></returns>
		private bool IsTextOver()
		{
			// 最大バイト数が０も設定されている場合
			if (this.maxByte_ > 0)
			{
				// 指定バイト数を超えているかどうかを返却
				return (sjisEnc.GetByteCount(this.Text) > this.maxByte_);
			}
			// 制限無し
			return false;
		}
		/// <summary>
		/// テキストボックスの値を編集したものを返却します。
		/// </summary>
		public string Value
		{
			get
			{
				string value = this.Text;
				if (TextPadRight)
				{
					// PadRight counts characters, not bytes, so with MaxByte 5, " 12" becomes "12"
					// plus three spaces; with MaxByte 0 only the trim applies.
					value = value.Trim().PadRight(MaxByte, ' ');
				}
				return value;
			}
			set
			{
				string text = value;
				if (TextPadRight)
				{
					// Stripping trailing spaces keeps padding from Value's getter out of the
					// displayed text on a round trip.
					text = text.TrimEnd();
				}
				this.Text = text;
			}
		}
		/// <summary>
		/// エラー時に表示するコントロール名
		/// </summary>
		private string title = "";
		/// <summary>
		/// エラー時に表示するコントロール名
		/// </summary>
		public string Title
		{
			get { return this.title; }
			set { this.title = value; }
		}

		/// <summary>
		/// null許可かどうか
		/// </summary>
		private bool allowBlank_ = true;
		/// <summary>
		/// null許可かどうか
		/// </summary>
		public bool AllowBlank
		{
			get
			{
				return this.allowBlank_;
			}
			set
			{
				// フラグのセット
				this.allowBlank_ = value;
				// コントロールの色セット
				if (this.ReadOnly)
				{
					// 読取専用の場合は、システムが設定するデフォルト色
					this.BackColor = SystemColors.Control;
				}
				else
				{
					if (!this.allowBlank_)
					{
						// Null非許可の場合は、黄色
						this.BackColor = Color.FromArgb(255, 254, 240, 218);
					}
					else
					{
						// 通常の場合は、白色
						this.BackColor = this.defaultBackColor_;
					}
				}
			}
		}
		/// <summary>
		/// 最大バイト数
		/// </summary>
		public int MaxByte
		{
			get { return this.maxByte_; }
			set { this.maxByte_ = value; }
		}
		/// <summary>
		/// 数値入力かどうか
		/// </summary>
		public bool numInput
		{
			get { return this.numInput_; }
			set
			{
				this.numInput_ = value;
				if (this.numInput_)
				{
					// Turning the flag on wires the digit-only keyboard filter below; turning it
					// off removes one subscription of each.
					this.KeyDown += new KeyEventHandler
						(this.NumInputKeyDown);
					this.KeyPress += new KeyPressEventHandler
						(this.NumInputKeyPress);
				}
				else
				{
					this.KeyDown -= new KeyEventHandler
						(this.NumInputKeyDown);
					this.KeyPress -= new KeyPressEventHandler
						(this.NumInputKeyPress);
				}
			}
		}
		private void NumInputKeyDown(
			object sender, KeyEventArgs e)
		{
			if (e.Alt || e.Control || e.Shift)
			{
				this.modifierKey_ = true;
			}
			else
			{
				this.modifierKey_ = false;
			}
		}
		/// <summary>
		/// Characters below 32, such as backspace, and keys pressed with a modifier pass; any other
		/// character outside '0' to '9' is swallowed by setting Handled.
		/// </summary>
		private void NumInputKeyPress(
			object sender, KeyPressEventArgs e)
		{
			// システムキー| |制御キー
			if (!this.modifierKey_ && e.KeyChar >= 32)
			{
				// 数値ではない
				if (e.KeyChar < 48 || e.KeyChar > 57)
				{
					e.Handled = true;
				}
			}
		}
		public bool TextPadLeft
		{
			get
			{
				return this.TextPadLeft_;
			}
			set
			{
				this.TextPadLeft_ = value;
				// Validating fires when focus leaves, so zero padding is applied then rather than
				// while typing.
				if (this.TextPadLeft_)
				{
					this.Validating += new CancelEventHandler(
						this.textPadLeft);
				}
				else
				{
					this.Validating -= new CancelEventHandler(
						this.textPadLeft);
				}
			}
		}
		public bool TextPadRight
		{
			get
			{
				return this.TextPadRight_;
			}
			set
			{
				this.TextPadRight_ = value;
			}
		}
		/// <summary>
		/// Trims the value and left-pads it with '0' to MaxByte characters, for example "42" with
		/// MaxByte 6 becomes "000042"; text of only blanks becomes empty. Reading and writing go
		/// through Value, so right-padding rules also apply.
		/// </summary>
		private void textPadLeft(
			object sender,
			EventArgs e)
		{
			if (this.Value.Length > 0)
			{
				string value = this.Value.Trim();
				if (value.Length > 0)
				{
					value = value.PadLeft(this.MaxByte, '0');
				}
				this.Value = value;
			}
		}
		#region IInput メンバ

		string IInput.AssistMsg
		{
			get
			{
				return this.assistMsg_;
			}
			set
			{
				this.assistMsg_ = value;
			}
		}

		Control IInput.AssistMsgCtrl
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

		/// <summary>
		/// Only this explicit member recolors the box; setting TextBox.ReadOnly directly leaves the
		/// color unchanged.
		/// </summary>
		bool IInput.ReadOnly
		{
			get
			{
				return this.ReadOnly;
			}
			set
			{
				// フラグのセット
				this.ReadOnly = value;
				// コントロールの色セット
				if (this.ReadOnly)
				{
					// 読取専用の場合は、システムが設定するデフォルト色
					this.BackColor = SystemColors.Control;
				}
				else
				{
					if (!this.AllowBlank)
					{
						// Null非許可の場合は、黄色
						this.BackColor = Color.FromArgb(255, 254, 240, 218);
					}
					else
					{
						// 通常の場合は、白色
						this.BackColor = this.defaultBackColor_;
					}
				}
			}
		}

		event CheckEventHandler IInput.CheckEvent
		{
			add
			{
				this.CheckEvent += value;
			}
			remove
			{
				this.CheckEvent -= value;
			}
		}

		/// <summary>
		/// The first handler that throws ends the call, and its InputControlException, carrying
		/// this control and its parent, reaches the caller.
		/// </summary>
		public void InvokeCheckEvent()
		{
			if (this.CheckEvent != null)
			{
				this.CheckEvent();
			}
		}
		#endregion
		/// <summary>
		/// 未使用のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, not from a finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		//------------------------------------------------------
		// 共有属性
		//------------------------------------------------------
		private static Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
	}
}
