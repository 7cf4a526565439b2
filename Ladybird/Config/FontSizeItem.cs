namespace Ladybird.Config
{
    /// <summary>
    /// プレビュー文字サイズのItem
    /// </summary>
    public class FontSizeItem
    {
        /// <summary>区分（請求書or領収書）(1:請求書、2:領収書)</summary>
        public string DIV_;

        /// <summary>対象項目NO</summary>
        public string TARGET_NO_;

        /// <summary>項目名</summary>
        public string NAME_;

        /// <summary>フォント種別</summary>
        public string FONT_FAMILY_NAME_;

        /// <summary>フォントサイズ</summary>
        public string FONT_SIZE_;
    }
}
