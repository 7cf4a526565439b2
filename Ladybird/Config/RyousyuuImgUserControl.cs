/*
 * Receipt preview control built on AssistImgUserControl. The constructor lays out sixteen
 * AssistPosition labels through InitializeComponent, enables each of them, and then calls
 * OnEnabledChanged so that state takes effect.
 */
namespace Ladybird.Config {
    /// <summary>
    /// 領収証のプレビュー用コントロール
    /// </summary>
    public partial class RyousyuuImgUserControl : AssistImgUserControl {
        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public RyousyuuImgUserControl() {
            // Must run first, because the labels are created here and the Enabled assignments
            // below would otherwise hit null fields.
            InitializeComponent();

            //コントロールの設定
            this.labelStamp.Enabled = true;
            // All sixteen labels are enabled, and OnEnabledChanged is then called with a null
            // argument to apply this at once.
            this.labelMessage.Enabled = true;
            this.labelYYMM.Enabled = true;
            this.labelBikou.Enabled = true;
            this.labelKyotakusien.Enabled = true;
            this.labelPage.Enabled = true;
            this.labelComment.Enabled = true;
            this.labelDetail.Enabled = true;
            this.labelSeikyuuType.Enabled = true;
            this.labelKikan.Enabled = true;
            this.labelSougoukei.Enabled = true;
            this.labelIryoukoujo.Enabled = true;
            this.labelSeikyuumoto.Enabled = true;
            this.labelTitle.Enabled = true;
            this.labelIssueDate.Enabled = true;
            this.labelSeikyuusaki.Enabled = true;

            //enabledを適用
            this.OnEnabledChanged(null);
        }
    }
}
