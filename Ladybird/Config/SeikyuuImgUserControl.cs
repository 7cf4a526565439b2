/*
 * Invoice preview control whose constructor lays out the designer's labels, then runs the
 * enabled-state handling once.
 */
namespace Ladybird.Config {
    /// <summary>
    /// 請求書のプレビュー用コントロール
    /// </summary>
    public partial class SeikyuuImgUserControl : AssistImgUserControl {
        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public SeikyuuImgUserControl() {
            // Creates and places the sixteen layout labels before the enabled-state call below
            // runs.
            InitializeComponent();

            //enabledを適用
            this.OnEnabledChanged(null);
        }
    }
}
