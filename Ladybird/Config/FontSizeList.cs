/*
 * Keeps the preview's font settings as a list of FontSizeItem entries, each found by its pair of
 * DIV_ and TARGET_NO_. Init clears the list and loads eight default entries for invoices ("1") and
 * the same eight for receipts ("2"). All values, sizes included, are held as strings. The string
 * overload of add builds an item and passes it to the item overload, which appends it. SetItem
 * then overwrites the font family and size of a matching entry, so Init or add must run first or
 * SetItem has nothing to change.
 */
using System;
using System.Collections.Generic;

namespace Ladybird.Config
{
    /// <summary>
    /// プレビュー文字サイズリスト
    /// </summary>
    public class FontSizeList : List<FontSizeItem>
    {
        /// <summary>
        /// The DIV_ values, "1" for invoices and "2" for receipts.
        /// </summary>
        public const string FONT_DIV_TYPE_SEIKYU = "1";
        /// <summary>
        /// The receipt defaults mirror the invoice ones item for item, so ("2","05") starts at "12"
        /// just as ("1","05") does.
        /// </summary>
        public const string FONT_DIV_TYPE_RYOUSYU = "2";

        /// <summary>
        /// 既定のコンストラクタ
        /// </summary>
        public FontSizeList()
            : base()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            //リストをクリア
            this.Clear();

            //***請求書***
            this.add(FONT_DIV_TYPE_SEIKYU, "01", "請求先住所", "ＭＳ 明朝", "9.75");
            // Sizes such as "9.75" are stored as text and never parsed here, so any string is
            // accepted.
            this.add(FONT_DIV_TYPE_SEIKYU, "02", "請求先名", "ＭＳ 明朝", "12");
            this.add(FONT_DIV_TYPE_SEIKYU, "03", "請求元", "ＭＳ 明朝", "9");
            this.add(FONT_DIV_TYPE_SEIKYU, "04", "請求期間", "ＭＳ 明朝", "9.75");
            this.add(FONT_DIV_TYPE_SEIKYU, "05", "請求金額", "ＭＳ 明朝", "12");
            this.add(FONT_DIV_TYPE_SEIKYU, "06", "利用明細", "ＭＳ 明朝", "10.5");
            this.add(FONT_DIV_TYPE_SEIKYU, "07", "支援事業所", "ＭＳ 明朝", "11.25");
            this.add(FONT_DIV_TYPE_SEIKYU, "08", "備考", "ＭＳ 明朝", "9");

            //***領収書***
            this.add(FONT_DIV_TYPE_RYOUSYU, "01", "請求先住所", "ＭＳ 明朝", "9.75");
            this.add(FONT_DIV_TYPE_RYOUSYU, "02", "請求先名", "ＭＳ 明朝", "12");
            this.add(FONT_DIV_TYPE_RYOUSYU, "03", "請求元", "ＭＳ 明朝", "9");
            this.add(FONT_DIV_TYPE_RYOUSYU, "04", "請求期間", "ＭＳ 明朝", "9.75");
            this.add(FONT_DIV_TYPE_RYOUSYU, "05", "請求金額", "ＭＳ 明朝", "12");
            this.add(FONT_DIV_TYPE_RYOUSYU, "06", "利用明細", "ＭＳ 明朝", "10.5");
            this.add(FONT_DIV_TYPE_RYOUSYU, "07", "支援事業所", "ＭＳ 明朝", "11.25");
            this.add(FONT_DIV_TYPE_RYOUSYU, "08", "備考", "ＭＳ 明朝", "9");
        }

        /// <summary>
        /// アイテム追加
        /// </summary>
        public void add(String div, String target_no, String name,
                        String font_family_name, String font_size)
        {
            //FontSizeItemインスタンス作成
            FontSizeItem item = new FontSizeItem();

            item.DIV_ = div;
            item.TARGET_NO_ = target_no;
            item.NAME_ = name;
            item.FONT_FAMILY_NAME_ = font_family_name;
            item.FONT_SIZE_ = font_size;

            // Routes through the item overload so every insertion shares one append path.
            this.add(item);
        }

        /// <summary>
        /// アイテム追加
        /// </summary>
        public void add(FontSizeItem item)
        {
            this.Add(item);
        }

        /// <summary>
        /// アイテムのフォント種別、フォントサイズを変更
        /// </summary>
        public void SetItem(String div, String target_no, String font_family_name, String font_size)
        {
            // Linear scan that changes only the first entry matching both DIV_ and TARGET_NO_, so
            // a duplicate added later keeps its old values. Matching is exact string equality, so
            // "01" never matches a DIV_ of "1". An unknown pair or an empty list changes nothing
            // and raises no error.
            foreach (FontSizeItem item in this)
            {
                if (item.DIV_ == div && item.TARGET_NO_ == target_no)
                {
                    item.FONT_FAMILY_NAME_ = font_family_name;
                    item.FONT_SIZE_ = font_size;
                    // Returning here ends the search after the first match. Only the item's fields
                    // change, not the list, so the foreach stays valid.
                    return;
                }
            }
        }
    }
}
