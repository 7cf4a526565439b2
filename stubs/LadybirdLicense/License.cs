// てんとう虫のライセンス認証部品 (LadybirdLicense.License) の代用品。
// 本物の認証はここでは行えないため、常に「認証できない」と答える。
// どの設定・ファイル・日付・起動引数でも結果は変わらない。
namespace LadybirdLicense
{
    /// <summary>
    /// ライセンス情報
    /// </summary>
    public static class License
    {
        /// <summary>
        /// ライセンス認証済みかどうか（常に false）
        /// </summary>
        public static bool IsCertificated
        {
            get { return false; }
        }

        /// <summary>
        /// 体験版かどうか（常に false）
        /// </summary>
        public static bool IsTrial
        {
            get { return false; }
        }

        /// <summary>
        /// 利用者に示すメッセージ
        /// </summary>
        public static string Message
        {
            get { return "ライセンス情報を確認できませんでした。"; }
        }
    }
}
