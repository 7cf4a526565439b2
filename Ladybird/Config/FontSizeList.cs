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
        /// These values match the DIV_ literals used in Init, "1" for invoices and "2" for
        /// receipts, so changing one means changing the other.
        /// </summary>
        public const string FONT_DIV_TYPE_SEIKYU = "1";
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
            this.add("1", "01", "請求先住所", "ＭＳ 明朝", "9.75");
            // Each division uses target numbers "01" to "08" once, which keeps SetItem lookups
            // unambiguous.
            this.add("1", "02", "請求先名", "ＭＳ 明朝", "12");
            this.add("1", "03", "請求元", "ＭＳ 明朝", "9");
            this.add("1", "04", "請求期間", "ＭＳ 明朝", "9.75");
            this.add("1", "05", "請求金額", "ＭＳ 明朝", "12");
            this.add("1", "06", "利用明細", "ＭＳ 明朝", "10.5");
            this.add("1", "07", "支援事業所", "ＭＳ 明朝", "11.25");
            this.add("1", "08", "備考", "ＭＳ 明朝", "9");

            //***領収書***
            this.add("2", "01", "請求先住所", "ＭＳ 明朝", "9.75");
            this.add("2", "02", "請求先名", "ＭＳ 明朝", "12");
            this.add("2", "03", "請求元", "ＭＳ 明朝", "9");
            this.add("2", "04", "請求期間", "ＭＳ 明朝", "9.75");
            this.add("2", "05", "請求金額", "ＭＳ 明朝", "12");
            this.add("2", "06", "利用明細", "ＭＳ 明朝", "10.5");
            this.add("2", "07", "支援事業所", "ＭＳ 明朝", "11.25");
            this.add("2", "08", "備考", "ＭＳ 明朝", "9");
        }

        /// <summary>
        /// アイテム追加
        /// </summary>
        public void add(String div, String target_no, String name,
                        String font_family_name, String font_size)
        {
            //FontSizeItemインスタンス作成
            FontSizeItem item = new FontSizeItem();

            // Values are stored as given, without checks, and the font size stays a string such as
            // "9.75".
            item.DIV_ = div;
            item.TARGET_NO_ = target_no;
            item.NAME_ = name;
            item.FONT_FAMILY_NAME_ = font_family_name;
            item.FONT_SIZE_ = font_size;

            this.add(item);
        }

        /// <summary>
        /// アイテム追加
        /// </summary>
        public void add(FontSizeItem item)
        {
            // Duplicates are not rejected, and SetItem would only ever update the first of them.
            this.Add(item);
        }

        /// <summary>
        /// アイテムのフォント種別、フォントサイズを変更
        /// </summary>
        public void SetItem(String div, String tareget_no, String font_family_name, String font_size)
        {
            // Only the first item whose DIV_ and TARGET_NO_ both match is updated. If none
            // matches, nothing changes and no item is added. Matching is exact string equality, so
            // "1" does not match "01".
            foreach (FontSizeItem item in this)
            {
                if (item.DIV_ == div && item.TARGET_NO_ == tareget_no)
                {
                    item.FONT_FAMILY_NAME_ = font_family_name;
                    item.FONT_SIZE_ = font_size;
                    return;
                }
            }
        }
    }
}
