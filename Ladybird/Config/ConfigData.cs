/*
 * Holds a set of settings as public fields with defaults, plus two nested entry types and two
 * static helpers that turn stored codes into display text. There is no loading or saving logic
 * here; callers fill the fields and read them back. Most string fields start as "", so callers can
 * compare them without a null check. ENV_LIST and SERVICE_TITLE_LIST start as null and must be
 * assigned a list before they are enumerated. The helpers are static and stateless, so they can be
 * called without an instance and never touch the fields.
 */
using System;
using System.Collections.Generic;

namespace Ladybird.Config
{
    /// <summary>
    /// 【テントウムシ本部】設定ファイル内容
    /// </summary>
    public class ConfigData
    {
		/// <summary>システムID</summary>
		public string KEY = "";
		/// <summary>対象環境数</summary>
		public int TARGET_ENV_COUNT = 0;
		/// <summary>環境リスト</summary>
		public System.Collections.Generic.List<Env> ENV_LIST;
		/// <summary>
		/// One entry of ENV_LIST, with every field preset to 0 or "". Nothing in this class ties
		/// the number of entries in ENV_LIST to TARGET_ENV_COUNT, so code that needs both values to
		/// agree must set both itself.
		/// </summary>
		public class Env
		{
			/// <summary>
			/// Integer that defaults to 0, so an entry whose number was never set reads as 0 rather
			/// than failing.
			/// </summary>
			public int    NO = 0;
			/// <summary>
			/// Plain string that defaults to ""; the class does no lookup against KEY or against
			/// STitle.SYSTEM_ID.
			/// </summary>
			public string SYSTEM_ID = "";
			public string ENV_NAME = "";
			/// <summary>
			/// Stored as an int rather than a bool, so any integer value is accepted and no value
			/// is rejected here.
			/// </summary>
			public int    TARGET_FLG = 0;
			/// <summary>
			/// Defaults to 0; the list is not sorted by this field or any other field in this
			/// class.
			/// </summary>
			public int    HYOJIJUN = 0;
		}
		/// <summary>代理店名</summary>
        public string NAME = "";
        /// <summary>代理店名（略称）</summary>
        public string NAME_SHORT = "";
        /// <summary>親レセプト入金口座が一社完結しているか</summary>
        public string SINGLE_SUMUP = "";
        /// <summary>請求書作成の取込後にFinderを起動するか</summary>
        public string SEIKYUUMOTO_USE_FN = "";
        /// <summary>請求書作成の取込ファイル名指定１</summary>
        public string SEIKYUUMOTO1 = "";
        /// <summary>請求書作成の取込ファイル名指定２</summary>
        public string SEIKYUUMOTO2 = "";
        /// <summary>請求書作成の取込ファイル名指定３</summary>
        public string SEIKYUUMOTO3 = "";
        /// <summary>請求書作成の取込ファイル名指定４</summary>
        public string SEIKYUUMOTO4 = "";
        /// <summary>請求書作成の取込ファイル名指定５</summary>
        public string SEIKYUUMOTO5 = "";
        /// <summary>国保のみ対象か</summary>
        public string SEIKYUUSAKI_DIV = "";
        /// <summary>更新日時</summary>
        public string UPDATE_DATETIME = "";
        /// <summary>フォントサイズ一覧</summary>
        public FontSizeList FONT_SIZE_LIST = new FontSizeList();
        /// <summary>環境ファイルのサービス種別とフォント名、請求書種別</summary>
        public List<STitle> SERVICE_TITLE_LIST = null;
        /// <summary>
        /// One entry of SERVICE_TITLE_LIST. Every field, including NO, is a plain value with a
        /// default, so a freshly constructed entry is complete but empty.
        /// </summary>
        public class STitle
        {
            /// <summary>
            /// Integer that defaults to 0, the same as Env.NO; the two values are not linked by any
            /// code here.
            /// </summary>
            public int NO = 0;
            public string SYSTEM_ID = "";                        // 環境
            /// <summary>
            /// A code of the form that ServiceTypeToStrDisp accepts, for example "A1". That helper
            /// widens only "A1" and "A5" for display and returns every other code unchanged.
            /// </summary>
            public string SERVICE_TYPE_CD = "";                  // サービス種別
            /// <summary>
            /// A separate display string; nothing here derives it from SERVICE_TYPE_CD or keeps the
            /// two in sync.
            /// </summary>
            public string SERVICE_TYPE_NAME = "";                // 表示略称
            public string TITLE = "";                            // 請求書タイトル（重複拡大時必要）
            /// <summary>
            /// Kept as a string, so the value is stored as given with no date or range parsing.
            /// </summary>
            public string KIKAN = "";                            // 保険者利用実績取込期間
            /// <summary>
            /// Kept as a string like the fields above; no numeric conversion happens in this class.
            /// </summary>
            public string TANI_TANKA = "";
        }
        /// <summary>請求日付一括入力X</summary>
        public Decimal SEIKYUUSAKI_X = 0;
        /// <summary>請求日付一括入力Y</summary>
        public Decimal SEIKYUUSAKI_Y = 0;
        /// <summary>請求年月日一括入力</summary>
        public string SEIKYUUNENGETSU_X = "";
        /// <summary>請求年月日一括入力</summary>
        public string SEIKYUUNENGETSU_Y = "";
        /// <summary>国保／後期以外必要</summary>
        public string SEIKYUU_PRINT_IRYOUKOUJO = "";
        /// <summary>保険者印欄に請求先名０表示</summary>
        public string SEIKYUU_PRINT_SEIKYUUTYPE = "";

        /// <summary>請求書タイトル</summary>
        public string SEIKYUU_TITLE = "";
        /// <summary>請求書控えタイトル</summary>
        public string SEIKYUU_TITLE_COPY = "";
        /// <summary>請求書印刷日付の有無</summary>
        public string SEIKYUU_PRINT_ISSUE_DATE = "";
        /// <summary>請求書印刷日付タイトル</summary>
        public string SEIKYUU_TITLE_ISSUE = "";
        /// <summary>請求書印合計タイトル</summary>
        public string SEIKYUU_TITLE_SOUGOUKEI = "";
        /// <summary>請求書合計部分強調の有無</summary> 0.反転してハイライト表示する 1.網掛けして表示する 2.しない
        public string SEIKYUU_EXPAND_SOUGOUKEI = "";
        /// <summary>請求書診療行為日数表示期間</summary> 1.YYYY/MM/DD〜YYYY/MM/DD 2.YYYY/MM，3.YYYY.MM
        public string SEIKYUU_PRINT_KYOTAKUSIEN = "";
        /// <summary>請求書単価の有無</summary>
        public string SEIKYUU_PRINT_PRICE = "";
        /// <summary>請求書振込日付の有無</summary>
        public string SEIKYUU_PRINT_DEBIT_DATE = "";
        /// <summary>請求書網掛けの有無</summary> 0.行見出しを網掛けして表示しない 1.行見出しを網掛けして表示する
        public string SEIKYUU_PRINT_SHADE = "";
        /// <summary>請求書保険者印欄の有無</summary> 0.請求書に保険者印欄を表示しない 1.請求書に保険者印欄を表示する
        public string SEIKYUU_PRINT_STAMP_SPACE = "";
        /// <summary>請求書ページ印字の有無</summary> 0.請求書のページ数を表示しない 1.請求書のページ数表示する
        public string SEIKYUU_PRINT_PAGE = "";
        /// <summary>請求書備考欄指定</summary>
        public string SEIKYUU_COMMENT = "";
        /// <summary>請求控書備考欄指定</summary>
        public string SEIKYUU_PRINT_COMMENT_COPY = "";
        /// <summary>請求書利用日付欄指定</summary> 0.利用日を指定して印字する（令和年を含む表記）1.利用年月日を指定して印字する（和暦年を含む表記） 2.利用年月を指定して印字する（和暦年を含む表記） 3.利用年月日を指定して印字する（西暦年を含む表記） 4.利用年月を指定して印字する（西暦年を含む表記）
        public string SEIKYUU_PRINT_RIYOUBI = "";
        /// <summary>請求書ヘッダー備考欄</summary>
        public string SEIKYUU_BIKOU = "";
        /// <summary>請求書Pattern</summary>
        public string SEIKYUU_PATTERN = "";
        /// <summary>請求控書保険者印欄の有無</summary> 0.請求控に保険者印欄を表示しない。1.請求控に保険者印欄を表示する。
        public string SEIKYUU_PRINT_STAMP_SPACE_CP = "";
        /// <summary>請求控書合計タイトル</summary>
        public string SEIKYUU_TITLE_SOUGOUKEI_CP = "";
        /// <summary>実費請求書利用</summary>
        public string SEIKYUU_JIPPI = "";
        /// <summary>実費請求書タイトル</summary>
        public string SEIKYUU_JIPPI_TITLE = "";
        /// <summary>請求書控備考欄</summary>
        public string SEIKYUU_COMMENT_CP = "";
        /// <summary>請求書年月日備考欄</summary>
        public string SEIKYUU_SEIKYUU_NENGETSU_COMMENT = "";
        /// <summary>請求書備考欄</summary>
        public string SEIKYUU_SEIKYUU_COMMENT = "";
        /// <summary>請求書連携番号</summary>
        public string SEIKYUU_RINO = "";
        /// <summary>請求書郵便番号</summary>
        public string SEIKYUU_ADR = "";
        /// <summary>請求書郵便局</summary>
        public string SEIKYUU_POSTMARK = "";
        /// <summary>領収書タイトル</summary>
        public string RYOUSYUU_TITLE = "";
        /// <summary>領収書控えタイトル</summary>
        public string RYOUSYUU_TITLE_COPY = "";
        /// <summary>領収書印刷日付の有無</summary>
        public string RYOUSYUU_PRINT_ISSUE_DATE = "";
        /// <summary>領収書印刷日付タイトル</summary>
        public string RYOUSYUU_TITLE_ISSUE = "";
        /// <summary>領収書印合計タイトル</summary>
        public string RYOUSYUU_TITLE_SOUGOUKEI = "";
        /// <summary>領収書合計部分強調の有無</summary> 0.反転してハイライト表示する 1.網掛けして表示する 2.しない
        public string RYOUSYUU_EXPAND_SOUGOUKEI = "";
        /// <summary>国保／後期以外必要</summary>
        public string RYOUSYUU_PRINT_IRYOUKOUJO = "";
        /// <summary>領収書請求先種別表示</summary>
        public string RYOUSYUU_PRINT_SEIKYUUTYPE = "";
        /// <summary>領収書診療行為日数表示期間</summary> 1.YYYY/MM/DD〜YYYY/MM/DD 2.YYYY/MM，3.YYYY.MM
        public string RYOUSYUU_PRINT_KYOTAKUSIEN = "";
        /// <summary>領収書単価の有無</summary>
        public string RYOUSYUU_PRINT_PRICE = "";
        /// <summary>領収書入金日付の有無</summary>
        public string RYOUSYUU_PRINT_PAID_DATE = "";
        /// <summary>領収書網掛けの有無</summary> 0.行見出しを網掛けして表示しない 1.行見出しを網掛けして表示する
        public string RYOUSYUU_PRINT_SHADE = "";
        /// <summary>領収書保険者印欄の有無</summary> 0.領収書に保険者印欄を表示しない 1.領収書に保険者印欄を表示する
        public string RYOUSYUU_PRINT_STAMP_SPACE = "";
        /// <summary>領収書ページ印字の有無</summary> 0.領収書のページ数を表示しない 1.領収書のページ数表示する
        public string RYOUSYUU_PRINT_PAGE = "";
        /// <summary>領収書備考欄指定</summary>
        public string RYOUSYUU_COMMENT = "";
        /// <summary>領収控書備考欄指定</summary>
        public string RYOUSYUU_PRINT_COMMENT_COPY = "";
        /// <summary>領収書利用日付欄指定</summary> 0.利用日を指定して印字する（令和年を含む表記）1.利用年月日を指定して印字する（和暦年を含む表記） 2.利用年月を指定して印字する（和暦年を含む表記） 3.利用年月日を指定して印字する（西暦年を含む表記） 4.利用年月を指定して印字する（西暦年を含む表記）
        public string RYOUSYUU_PRINT_RIYOUBI = "";
        /// <summary>領収書ヘッダー備考欄</summary>
        public string RYOUSYUU_BIKOU = "";
        /// <summary>領収書Pattern</summary>
        public string RYOUSYUU_PATTERN = "";
        /// <summary>領収控書保険者印欄の有無</summary>
        public string RYOUSYUU_PRINT_STAMP_SPACE_CP = "";
        /// <summary>領収控書合計タイトル</summary>
        public string RYOUSYUU_TITLE_SOUGOUKEI_CP = "";
        /// <summary>実費領収書利用</summary>
        public string RYOUSYUU_JIPPI = "";
        /// <summary>実費領収書タイトル</summary>
        public string RYOUSYUU_JIPPI_TITLE = "";
        /// <summary>領収書控備考欄</summary>
        public string RYOUSYUU_COMMENT_CP = "";
        /// <summary>領収書年月日備考欄</summary>
        public string RYOUSYUU_SEIKYUU_NENGETSU_COMMENT = "";
        /// <summary>領収書備考欄</summary>
        public string RYOUSYUU_SEIKYUU_COMMENT = "";
        /// <summary>領収書連携番号</summary>
        public string RYOUSYUU_SEIKYUU_RINO = "";
        /// <summary>領収書郵便番号</summary>
        public string RYOUSYUU_SEIKYUU_ADR = "";
        /// <summary>領収書郵便局</summary>
        public string RYOUSYUU_SEIKYUU_POSTMARK = "";
        /// <summary>全銀フォーマット出力の有無</summary>
        public string ZENGIN_ENABLE = "";      
        /// <summary>委託者コード</summary>
        public string ITAKU_CODE = "";
        /// <summary>委託者名</summary>
        public string ITAKU_NAME = "";
        /// <summary>委託者名（半角カナ）</summary>
        public string ITAKU_YOMI = "";
        /// <summary>顧客番号</summary>
        public string ITAKU_KOKYAKU_NO = "";
        /// <summary>金融機関名</summary>
        public string KINYU_BANK_NAME = "";
        /// <summary>金融機関読み</summary>
        public string KINYU_BANK_YOMI = "";
        /// <summary>支店名</summary>
        public string KINYU_BRANCH_NAME = "";
        /// <summary>支店名読み</summary>
        public string KINYU_BRANCH_YOMI = "";
        /// <summary>金融機関番号</summary>
        public string KINYU_BANK_CODE = "";
        /// <summary>支店番号</summary>
        public string KINYU_BRANCH_CODE = "";
        /// <summary>預金種目</summary> 全銀フォーマット上の値を保持する
        public string KINYU_YOKIN_SYUMOKU = "";
        /// <summary>口座番号</summary>
        public string KINYU_KOZA_NO = "";
        /// <summary>ゆうちょ銀行処理の有無</summary>
        public string KINYU_YUTYO_SAISYORI = "";
        /// <summary>引落日（月区分）</summary> 0:当月 1:翌月
        public string HIKIOTOSHI_MONTH = "";
        /// <summary>引落日（日）</summary>
        public string HIKIOTOSHI_DAY = "";
        /// <summary>引落日2（日）</summary>
        public string HIKIOTOSHI_DAY_2ND = "";
        /// <summary>顧客番号の選択</summary>
        public string FORMAT_KOKYAKU_NO_SEL = "";
        /// <summary>レコード区切りコードCR</summary>
        public string FORMAT_RECORD_CR = "";
        /// <summary>EOFコード</summary>
        public string FORMAT_FILE_EOF = "";
        /// <summary>
        /// 印刷用   1 ⇒ 普通預金 2 ⇒ 当座預金 9 ⇒ その他 その他 ⇒ ""
        /// </summary>
        public static string YokinSyubetuToStrPrint(string yokinSyubetu)
        {
            // Starting from "" means any code without a matching case falls through and comes back
            // as an empty string rather than null.
            string strValue = "";

            // Null and "" return "" at once without entering the switch, so a missing code prints
            // as a blank cell.
            if (yokinSyubetu != null && yokinSyubetu != "")
            {
            	// The match is an exact, case-sensitive string match, so "01", " 1" or "1 " do not
            	// match and go to default.
            	switch (yokinSyubetu)
                {
                    // Example: "1" gives 普通預金, "2" gives 当座預金 and "9" gives その他; codes 3 to 8 have
                    // no case.
                    case "1":
                        strValue = "普通預金";
                        break;
                    case "2":
                        strValue = "当座預金";
                        break;
                    case "9":
                        strValue = "その他";
                        break;
                    // Leaves strValue as "", so an unknown code and an empty code produce the same
                    // output.
                    default:
                        break;
                }
            }

            // The result is never null: it is either one of the three labels or "".
            return strValue;
        }
        //***********************************************************************************
        // サービス種別略称変換
        //***********************************************************************************
        public static string ServiceTypeToStrDisp(string serviceType)
        {
            // Starting from the input means any unmatched code, including null or "", is returned
            // exactly as passed.
            string strValue = serviceType;

         		 // Only the exact strings "A1" and "A5" are rewritten, with a case-sensitive
         		 // match. For example, "A1" becomes "A1-A4", while "A2" or "a1" stays as it is.
         		 if (serviceType == "A1") { strValue = "A1-A4"; }
            else if (serviceType == "A5") { strValue = "A5-A8"; }

            // Returns either one of the two widened labels or the original argument unchanged.
            return strValue;
        }
    }
}
