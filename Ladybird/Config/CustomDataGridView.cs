/*
 * A grid that shows assist information while focused and adjusts several behaviours under the Mono
 * runtime. Checkbox columns with a TrueValue get a cell type that stores TrueValue or FalseValue
 * while the base cell works with bool. RowEnter is held back until the entered row is selected.
 * The selected row is restored after the handle is created. Assist settings are stored through
 * IInput and read on Enter and Leave, and check handlers run only when InvokeCheckEvent is called.
 */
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
		private DataGridViewCellEventArgs rowEnter_ = null;

		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			// Mono のチェックボックスは TrueValue/FalseValue を使わず bool を読み書きするので、値を変換するセルに替える
			DataGridViewCheckBoxColumn col = e.Column as DataGridViewCheckBoxColumn;
			// Only columns with a non-null TrueValue get the new cell, because its Equals calls
			// need one. The template is swapped before base.OnColumnAdded, so rows created
			// afterwards use it.
			if (col != null && col.TrueValue != null && Type.GetType("Mono.Runtime") != null)
			{
				col.CellTemplate = new ValueCheckBoxCell { TrueValue = col.TrueValue, FalseValue = col.FalseValue };
			}
			base.OnColumnAdded(e);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			// Mono はハンドル作成時に先頭行を現在行にして選択し直すので、選択していた行に戻す
			DataGridViewRow row = (this.SelectedRows.Count > 0 ? this.SelectedRows[0] : null);
			base.OnHandleCreated(e);
			// The row was captured before base ran; the current cell is moved back, keeping the
			// same column, only when the current row actually changed.
			if (row != null && this.CurrentCell != null && row.Index != this.CurrentCell.RowIndex)
			{
				this.CurrentCell = row.Cells[this.CurrentCell.ColumnIndex];
			}
		}

		protected override void OnRowEnter(DataGridViewCellEventArgs e)
		{
			// Mono は行の選択を移す前に RowEnter を起こすので、入った行が選択されてから起こす (無効の間は行を作り直し中なので起こさない)
			this.rowEnter_ = e;
			this.raiseRowEnter();
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			this.raiseRowEnter();
		}

		private void raiseRowEnter()
		{
			// The pending RowEnter is cleared before base fires it, so it is raised once even
			// though both RowEnter and SelectionChanged call here. A pending RowEnter whose row
			// never becomes selected is replaced by the next one, and the RowCount test skips a
			// row removed in the meantime.
			DataGridViewCellEventArgs e = this.rowEnter_;
			if (e != null && this.Enabled && e.RowIndex < this.RowCount && this.Rows[e.RowIndex].Selected)
			{
				this.rowEnter_ = null;
				base.OnRowEnter(e);
			}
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

		/// <summary>
		/// 値を TrueValue/FalseValue (例: 1/0) で持つチェックボックスのセルです。
		/// Mono のセルは描画・反転で値が bool の時だけチェックONとみなし、確定で bool を書き込むので、
		/// 描画・反転の間は値を bool で見せ、書き込まれた bool は TrueValue/FalseValue に戻します。
		/// </summary>
		private class ValueCheckBoxCell : DataGridViewCheckBoxCell
		{
			private bool asBool_ = false;

			protected override object GetValue(int rowIndex)
			{
				object value = base.GetValue(rowIndex);
				// Outside AsBool the stored value is returned as it is. Inside AsBool, with
				// TrueValue 1, a stored 1 reads as true and 0 or null reads as false.
				return (this.asBool_ ? (object)this.TrueValue.Equals(value) : value);
			}

			protected override bool SetValue(int rowIndex, object value)
			{
				if (value is bool)
				{
					// A bool written by the base cell is mapped back: true becomes TrueValue and
					// false becomes FalseValue, which is null if none was set.
					value = ((bool)value ? this.TrueValue : this.FalseValue);
				}
				bool changed = base.SetValue(rowIndex, value);
				// 編集中のセルに値が入れられたら、編集中の値もそれに合わせる (確定で古い値に戻さない)
				if (this.IsInEditMode)
				{
					this.PrepareEditingCellForEdit(false);
				}
				return changed;
			}

			protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
			{
				// The display value is always a bool, whatever type TrueValue has, because it
				// comes from Equals against TrueValue.
				return this.TrueValue.Equals(value);
			}

			public override void PrepareEditingCellForEdit(bool selectAll)
			{
				this.AsBool(delegate() { base.PrepareEditingCellForEdit(selectAll); });
			}

			protected override void OnContentClick(DataGridViewCellEventArgs e)
			{
				this.AsBool(delegate() { base.OnContentClick(e); });
			}

			protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
			{
				this.AsBool(delegate() { base.OnKeyUp(e, rowIndex); });
			}

			protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
			{
				this.AsBool(delegate() { base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts); });
			}

			private void AsBool(MethodInvoker action)
			{
				// The finally resets the flag even if the base call throws, so later GetValue
				// calls again return the stored value.
				this.asBool_ = true;
				try
				{
					action();
				}
				finally
				{
					this.asBool_ = false;
				}
			}
		}
	}
}
