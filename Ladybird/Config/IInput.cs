using System.Windows.Forms;
namespace Ladybird.Config
{
    /// <summary>
    /// No arguments are passed; handlers read AssistMsg and related properties from the control
    /// that raised the event.
    /// </summary>
    public delegate void CheckEventHandler();
    /// <summary>
    /// 入力コントロールが実装〇必要があるインターフェース．
    /// </summary>
    public interface IInput
    {
        /// <summary>
        /// タイトル（保証フォーム上位）に表示するメッセージプロパティ．
        /// </summary>
        string AssistMsg { get; set;}
        /// <summary>
        /// AssistMsg に対応するコントロールプロパティ．
        /// </summary>
        Control AssistMsgCtrl { get; set;}
        /// <summary>
        /// 入力コントロールがアクティブ時の保証メッセージフォームの位置プロパティ．
        /// </summary>
        AssistPosition AssistPosition { get; set;}
        /// <summary>
        /// 入力コントロールが編集不可か否かを示すプロパティ．
        /// </summary>
        bool ReadOnly { get; set;}
        /// <summary>
        /// 入力コントロールがアクティブ時に保証メッセージフォームの更新を要請するイベント．
        /// </summary>
        event CheckEventHandler CheckEvent;
        /// <summary>
        /// AssistMsg の更新のために CheckEvent イベントを誘起する．
        /// </summary>
        void InvokeCheckEvent();
    }
}
