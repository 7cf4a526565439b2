using System;

namespace Ladybird.Main
{
    /// <summary>
    /// 印刷プレビュー画面と帳票印刷機能への連携引き継ぎ用のクラスです。（請求書）
    /// 印刷プレビュー画面にて入力した値を帳票印刷に渡します。
    /// </summary>
    public class Condition
    {
        /// <summary>
        /// 請求書を印刷する場合は true
        /// </summary>
        public bool PRINT_SEIKYUU;
        /// <summary>
        /// 領収書を印刷する場合は true
        /// </summary>
        public bool PRINT_RYOUSYUU;
        /// <summary>
        /// 請求金額データがある場合は true
        /// </summary>
        public bool USE_SEIKYUU_DATA;
        /// <summary>
        /// 領収金額データがある場合は true
        /// </summary>
        public bool USE_RYOUSYUU_DATA;
        /// <summary>
        /// 作成年月日に値を入力しない場合は true
        /// </summary>
        public bool EMPTY_ISSUE_DATE;
        /// <summary>
        /// 請求書控を印刷する場合は true
        /// </summary>
        public bool PRINT_COPY;
        /// <summary>
        /// 作成年月日。DateTime.MinValue(初期値)の場合は未入力を意味する
        /// </summary>
        public DateTime ISSUE_DATE = DateTime.MinValue;

    }
}
