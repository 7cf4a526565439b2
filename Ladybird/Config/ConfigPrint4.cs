/*
 * Presents a single-row choice among four radio buttons and converts the checked one to and from a
 * string code through Value. The IInput assist and read-only properties write the same value to
 * all four buttons but read it back from radioButton1 alone. Check handlers are kept in
 * checkEvent_ and run only when InvokeCheckEvent is called.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Ladybird.Config {
  public partial class ConfigPrint4 : ConfigRadioButton, IInput {
    /// <summary>
    /// Holds the handlers added through IInput.CheckEvent; it stays null until the first handler is
    /// added.
    /// </summary>
    CheckEventHandler checkEvent_;

    #region IInput メンバー

    /// <summary>
    /// アシスト用のメッセージ
    /// </summary>
    string IInput.AssistMsg {
      get { return ((IInput)radioButton1).AssistMsg; }
      set {
        ((IInput)radioButton1).AssistMsg = value;
        ((IInput)radioButton2).AssistMsg = value;
        ((IInput)radioButton3).AssistMsg = value;
        ((IInput)radioButton4).AssistMsg = value;
      }
    }

    /// <summary>
    /// アシスト用メッセージを表示するコントロール
    /// </summary>
    Control IInput.AssistMsgCtrl {
      get { return ((IInput)radioButton1).AssistMsgCtrl; }
      set {
        ((IInput)radioButton1).AssistMsgCtrl = value;
        ((IInput)radioButton2).AssistMsgCtrl = value;
        ((IInput)radioButton3).AssistMsgCtrl = value;
        ((IInput)radioButton4).AssistMsgCtrl = value;
      }
    }

    /// <summary>
    /// アシスト位置
    /// </summary>
    AssistPosition IInput.AssistPosition {
      get { return ((IInput)radioButton1).AssistPosition; }
      set {
        ((IInput)radioButton1).AssistPosition = value;
        ((IInput)radioButton2).AssistPosition = value;
        ((IInput)radioButton3).AssistPosition = value;
        ((IInput)radioButton4).AssistPosition = value;
      }
    }

    bool IInput.ReadOnly {
      get { return ((IInput)radioButton1).ReadOnly; }
      set {
        ((IInput)radioButton1).ReadOnly = value;
        ((IInput)radioButton2).ReadOnly = value;
        ((IInput)radioButton3).ReadOnly = value;
        ((IInput)radioButton4).ReadOnly = value;
      }
    }

    public ConfigPrint4() {
      InitializeComponent();
    }

    /// <summary>
    /// The codes are "1" for radioButton1, "2" for radioButton2, "3" for radioButton3 and "0" for
    /// radioButton4. The buttons are tested in that order, so the first checked one wins, and if
    /// none is checked the result is an empty string.
    /// </summary>
    public override string Value {
      get {
        if (radioButton1.Checked) {
          return "1";
        }
        else
          if (radioButton2.Checked) {
          return "2";
        }
        else
          if (radioButton3.Checked) {
          return "3";
        }
        else
          if (radioButton4.Checked) {
          return "0";
        }
        else {
          return "";
        }
      }
      set {
        // Clearing every button first means any string other than "0" to "3", such as null or "5",
        // leaves nothing checked, and a later read returns an empty string.
        radioButton1.Checked = false;
        radioButton2.Checked = false;
        radioButton3.Checked = false;
        radioButton4.Checked = false;
        if (value == "1") {
          radioButton1.Checked = true;
        }
        else
          if (value == "2") {
          radioButton2.Checked = true;
        }
        else
          if (value == "3") {
          radioButton3.Checked = true;
        }
        else
          if (value == "0") {
          radioButton4.Checked = true;
        }
      }
    }

    /// <summary>
    /// Text1 to Text4 let callers replace the captions the designer gives each button.
    /// </summary>
    public string Text1 {
      get { return radioButton1.Text; }
      set { radioButton1.Text = value; }
    }

    public string Text2 {
      get { return radioButton2.Text; }
      set { radioButton2.Text = value; }
    }

    public string Text3 {
      get { return radioButton3.Text; }
      set { radioButton3.Text = value; }
    }

    public string Text4 {
      get { return radioButton4.Text; }
      set { radioButton4.Text = value; }
    }

    #endregion

    #region IInput メンバー

    event CheckEventHandler IInput.CheckEvent {
      add { checkEvent_ += value; }
      remove { checkEvent_ -= value; }
    }

    void IInput.InvokeCheckEvent() {
      // With no subscribers the delegate is null, so the call is skipped.
      if (checkEvent_ != null) {
        checkEvent_();
      }
    }

    #endregion
  }
}
