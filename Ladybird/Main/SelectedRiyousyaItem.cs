/*
 * Holds one selected entry's four identifying strings for the next/previous navigation list; only
 * Rino changes the value it is given.
 */
namespace Ladybird.Main
{
    /// <summary>
    /// 依頼書作成画面　選択利用者項目
    /// <para>次へ、前へボタンの行き先を格納する</para>
    /// </summary>
    public class SelectedRiyousyaItem
    {
        #region プロパティ
        //顧客ID
        private string Csid_;
        //整理番号
        private string Seino_;
        //利用者番号
        private string Rino_;
        //利用者名
        private string Name_;

        /// <summary>
        /// 顧客ID
        /// </summary>
        public string Csid
        {
            get { return this.Csid_; }
            set { this.Csid_ = value; }
        }
        /// <summary>
        /// 整理番号
        /// </summary>
        public string Seino
        {
            get { return this.Seino_; }
            set { this.Seino_ = value; }
        }
        /// <summary>
        /// 利用者番号
        /// </summary>
        public string Rino
        {
            get { return this.Rino_; }
            // The value is left-padded with spaces to at least 10 characters, so "123" becomes
            // seven spaces and then "123". Longer values are kept whole, and a null value throws.
            set { this.Rino_ = value.PadLeft(10, ' '); }
        }
        /// <summary>
        /// 利用者名
        /// </summary>
        public string Name
        {
            get { return this.Name_; }
            set { this.Name_ = value; }
        }

        #endregion
    }
}
