/*
 * A combo box that shows an assist message and position while focused, turns yellow on Enter and
 * restores its original back color on Leave. Value reads and writes the selection either through
 * ValueMember on a data source or by exact item text. IInput check handlers are stored here and
 * run only when InvokeCheckEvent is called, which is public on this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ladybird.Config;

namespace Ladybird
{
	/// <summary>
	/// 入力補助メッセージを表示するコンボボックスです。
	/// </summary>
	public class CustomComboBox : ComboBox, IInput
	{
		/// <summary>
		/// データソース用の項目（ID：値、NAME：表示名）
		/// </summary>
		public class MyComboBoxItem
		{
			private string id_ = "";
			private string name_ = "";
			public string ID
			{
				get { return id_; }
				set { id_ = value; }
			}
			public string NAME
			{
				get { return name_; }
				set { name_ = value; }
			}
		}

		private IContainer components;
		private string assistMsg_ = "";
		private Control assistMsgCtrl_ = null;
		private AssistPosition assistPosition_ = null;
		private CheckEventHandler CheckEvent;
		/// <summary>
		/// 入力コントロールの色
		/// </summary>
		private Color defaultBackColor_;

		/// <summary>
		/// カスタムコンボボックスのデフォルトコンストラクタです。
		/// </summary>
		public CustomComboBox()
		{
			InitializeComponent();
			// This is captured after initialization so OnLeave can undo the yellow focus color; a
			// BackColor set later by the caller is replaced by this saved color on the next Leave.
			defaultBackColor_ = this.BackColor;
		}

		#region 画面処理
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
			this.BackColor = Color.Yellow;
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
				this.assistPosition_.CancelCurrentAssist();
			}
			this.BackColor = this.defaultBackColor_;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// エラー時に表示するコントロール名
		/// </summary>
		private string title = "";
		public string Title
		{
			get { return this.title; }
			set { this.title = value; }
		}

		/// <summary>
		/// null許可かどうか
		/// </summary>
		private bool allowBlank_ = true;
		public bool AllowBlank
		{
			get { return this.allowBlank_; }
			set { this.allowBlank_ = value; }
		}

		/// <summary>
		/// 項目の最大サイズ
		/// </summary>
		private int itemMaxSize_ = 0;
		public int ItemMaxSize
		{
			get { return this.itemMaxSize_; }
			set { this.itemMaxSize_ = value; }
		}

		/// <summary>
		/// 選択中の値。ValueMember があればその値、無ければ項目の文字列。未選択は ""。
		/// </summary>
		public string Value
		{
			get
			{
				if (this.SelectedIndex < 0)
				{
					return "";
				}
				// If either test fails the item's display text is returned, so a list filled with
				// plain strings "A","B" gives "B" when the second item is selected.
				if (this.ValueMember != "" && this.SelectedValue != null)
				{
					return this.SelectedValue.ToString();
				}
				return this.GetItemText(this.SelectedItem);
			}
			set
			{
				// With a ValueMember and a data source, a non-empty value is matched by value; in
				// every other case, including "" and null, the value is looked up by exact text.
				if (this.ValueMember != "" && this.DataSource != null
					&& value != null && value != "")
				{
					this.SelectedValue = value;
					// 一致する値が無い場合は未選択にする
					if (this.SelectedValue == null || this.SelectedValue.ToString() != value)
					{
						// After this, nothing is selected whenever the value has no match, so the
						// getter returns "".
						this.SelectedIndex = -1;
					}
				}
				else
				{
					// FindStringExact returns -1 when no item's text matches, for example "C"
					// among "A" and "B", which clears the selection; null clears it directly.
					this.SelectedIndex = (value == null ? -1 : this.FindStringExact(value));
				}
			}
		}
		#endregion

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
		/// 読取専用はコンボボックスを無効にして選択を変えられなくする。
		/// </summary>
		bool IInput.ReadOnly
		{
			get { return !this.Enabled; }
			// A disabled control cannot take focus, so the yellow highlight and assist from
			// OnEnter do not appear while the combo box is read-only.
			set { this.Enabled = !value; }
		}

		event CheckEventHandler IInput.CheckEvent
		{
			add { this.CheckEvent += value; }
			remove { this.CheckEvent -= value; }
		}

		/// <summary>
		/// Unlike the explicit IInput members, this is public, so callers can run the checks
		/// without casting.
		/// </summary>
		public void InvokeCheckEvent()
		{
			if (this.CheckEvent != null)
			{
				this.CheckEvent();
			}
		}
		#endregion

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

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
