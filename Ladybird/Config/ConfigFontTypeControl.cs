/*
 * A two-part font picker for a settings screen: one drop-down chooses among four font names and a
 * second chooses a point size, with a caption label to their left. Max rebuilds the size list from
 * nine fixed sizes, and FontSize converts between the shown sizes and stored values. The IInput
 * members write their settings to both drop-downs but read them back from the name drop-down only.
 * Because Max clears the size list, set Max before FontSize, and set ComboStartLeft before
 * ComboWidth so the size box lands beside the name box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ladybird.Config
{
    /// <summary>
    /// フォント
    /// </summary>
    public class ConfigFontTypeControl : UserControl , IInput
    {
        /// <summary>
        /// Subscribers added through IInput.CheckEvent; they run first when IInput.InvokeCheckEvent
        /// is called.
        /// </summary>
        private CheckEventHandler checkEvent_;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Drop-down of font names; FontName, Caption, AllowBlank, ComboStartLeft and ComboWidth
        /// act on it.
        /// </summary>
        private CustomComboBox comboBox;
        private Label label;
        /// <summary>
        /// Drop-down of point sizes; Max fills it, and FontSize reads and selects from it.
        /// </summary>
        private CustomComboBox comboBoxFontSize;

        /// <summary>
        /// 最大文字サイズ
        /// </summary>
        public float Max 
        {
            // Reads the last entry, which is the largest because the setter adds sizes in
            // ascending order; an empty list or an unparsable entry gives 0.
            get
            {
                //項目が無い場合は0
                float fontSize = 0;
                if (this.comboBoxFontSize.Items.Count > 0)
                {
                    string strSize = comboBoxFontSize.Items[comboBoxFontSize.Items.Count - 1].ToString();
                    float.TryParse(strSize, out fontSize);
                }
                return fontSize;
            }
            // Rebuilds the list from nine fixed sizes, 9 to 16, keeping each one that is no larger
            // than value; for example Max = 12 leaves 9, 10, 10.5, 11 and 12, and the getter then
            // returns 12, while a value below 9 leaves the list empty.
            set
            {
                float fontSize;
                // Clearing the items also drops the current selection, so a size has to be
                // selected again through FontSize after Max is set.
                this.comboBoxFontSize.Items.Clear();

                string str = "9";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }

                str = "10";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }
                
                str = "10.5";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }

                str = "11";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }

                str = "12";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }

                str = "13";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }

                str = "14";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }

                str = "15";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }

                str = "16";
                float.TryParse(str, out fontSize);
                if (fontSize <= value)
                {
                    comboBoxFontSize.Items.Add(str);
                }
            }
        }

        /// <summary>
        /// 見出し
        /// </summary>
        public string Caption
        {
            get
            {
                return this.label.Text;
            }
            // The drop-down's title is the caption up to its last colon, so "Body font:" gives
            // "Body font"; a caption without a colon is used whole.
            set
            {
                this.label.Text = value;
                string title = value;
                if (value.LastIndexOf(":") >= 0)
                {
                    title = value.Substring(0, value.LastIndexOf(":"));
                }
                this.comboBox.Title = title;
            }
        }

        /// <summary>
        /// フォント名
        /// </summary>
        public string FontName
        {
            // Returns the selected font name, or an empty string when nothing is selected.
            get
            {
                int index = this.comboBox.SelectedIndex;
                string strFontName = "";
                if (index >= 0 && index < this.comboBox.Items.Count)
                {
                    strFontName = this.comboBox.Items[index].ToString();
                }

                return strFontName;
            }
            set
            {
                // A name that is not in the list leaves the current selection unchanged.
                int index = this.comboBox.Items.IndexOf(value);
                if (index >= 0 && index < this.comboBox.Items.Count)
                {
                    this.comboBox.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// フォントサイズ
        /// </summary>
        public string FontSize
        {
            // The shown sizes "10" and "11" are returned as "9.75" and "11.25"; every other size
            // is returned as shown, and an empty string is returned when nothing is selected.
            get
            {
                int index = this.comboBoxFontSize.SelectedIndex;
                string strFontSize = "";
                if (index >= 0 && index < this.comboBoxFontSize.Items.Count)
                {
                    strFontSize = this.comboBoxFontSize.Items[index].ToString();
                }
                if (strFontSize == "10")
                {
                    strFontSize = "9.75";
                }
                else if (strFontSize == "11")
                {
                    strFontSize = "11.25";
                }
                return strFontSize;
            }
            // Reverses the getter's mapping so that a stored "9.75" selects "10" and "11.25"
            // selects "11"; a value that is not in the list leaves the selection unchanged.
            set
            {
                string val = value;
                if (val == "9.75")
                {
                    val = "10";
                }
                else if (val == "11.25")
                {
                    val = "11";
                }
                int index = this.comboBoxFontSize.Items.IndexOf(val);
                if (index >= 0 && index < this.comboBoxFontSize.Items.Count)
                {
                    this.comboBoxFontSize.SelectedIndex = index;
                }
            }
        }

        public bool AllowBlank
        {
            get
            {
                return comboBox.AllowBlank;
            }
            set
            {
                comboBox.AllowBlank = value;
            }
        }

        /// <summary>
        /// 配置位置
        /// </summary>
        public int ComboStartLeft
        {
            get
            {
                return this.comboBox.Left;
            }
            set
            {
                this.comboBox.Left = value;
            }
        }

        /// <summary>
        /// 幅
        /// </summary>
        public int ComboWidth
        {
            get
            {
                return comboBox.Width;
            }
            set
            {
               // Moves the size drop-down to start one pixel after the name drop-down's right
               // edge, using the name drop-down's Left at the time of the call.
               comboBox.Width = value;
               comboBoxFontSize.Left = comboBox.Left + comboBox.Width + 1;
            }
        }

        public int ComboFontSizeWidth
        {
            get
            {
                return comboBoxFontSize.Width;
            }
            set
            {
                comboBoxFontSize.Width = value;
            }
        }

        #region IInput メンバ

        /// <summary>
        /// The getter reads only from the name drop-down, while the setter copies the message to
        /// both drop-downs.
        /// </summary>
        string IInput.AssistMsg
        {
            get
            {
                return ((IInput)comboBox).AssistMsg;
            }
            set
            {
                ((IInput)comboBox).AssistMsg = value;
                ((IInput)comboBoxFontSize).AssistMsg = value;
            }
        }

        Control IInput.AssistMsgCtrl
        {
            get
            {
                return ((IInput)comboBox).AssistMsgCtrl;
            }
            set
            {
                ((IInput)comboBox).AssistMsgCtrl = value;
                ((IInput)comboBoxFontSize).AssistMsgCtrl = value;
            }
        }

        AssistPosition IInput.AssistPosition
        {
            get
            {
                return ((IInput)comboBox).AssistPosition;
            }
            set
            {
                ((IInput)comboBox).AssistPosition = value;
                ((IInput)comboBoxFontSize).AssistPosition = value;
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

        /// <summary>
        /// Read-only state is reported from the name drop-down only, but the setter applies it to
        /// both drop-downs.
        /// </summary>
        bool IInput.ReadOnly
        {
            get
            {
                return ((IInput)comboBox).ReadOnly;
            }
            set
            {
                ((IInput)comboBox).ReadOnly = value;
                ((IInput)comboBoxFontSize).ReadOnly = value;
            }
        }

        /// <summary>
        /// Runs this control's own subscribers first and then the name drop-down's check; the size
        /// drop-down's check is not invoked here.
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
        public ConfigFontTypeControl()
        {
            // この呼び出しは Windows フォーム デザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.comboBoxFontSize = new Ladybird.CustomComboBox();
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
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.AllowBlank = false;
            this.comboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontSize.FormattingEnabled = true;
            this.comboBoxFontSize.ItemMaxSize = 0;
            this.comboBoxFontSize.Items.AddRange(new object[] {
            "9",
            "10",
            "10.5",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.comboBoxFontSize.Location = new System.Drawing.Point(262, 0);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(53, 23);
            this.comboBoxFontSize.TabIndex = 2;
            this.comboBoxFontSize.Title = "";
            this.comboBoxFontSize.Value = "";
            // 
            // comboBox
            // 
            this.comboBox.AllowBlank = false;
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.ItemMaxSize = 0;
            this.comboBox.Items.AddRange(new object[] {
            "ＭＳ 明朝",
            "ＭＳ Ｐ明朝",
            "ＭＳ ゴシック",
            "ＭＳ Ｐゴシック"});
            this.comboBox.Location = new System.Drawing.Point(88, 0);
            this.comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(174, 23);
            this.comboBox.TabIndex = 0;
            this.comboBox.Title = "";
            this.comboBox.Value = "";
            // 
            // ConfigFontTypeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxFontSize);
            this.Controls.Add(this.label);
            this.Controls.Add(this.comboBox);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ConfigFontTypeControl";
            this.Size = new System.Drawing.Size(316, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
