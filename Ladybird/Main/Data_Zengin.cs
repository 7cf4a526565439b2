/*
 * Models three kinds of fixed-width record: data, trailer and end. Each kind converts between a
 * Shift_JIS byte array and one string field per column. Setters pad their values to the column
 * width. ByteToItem splits an incoming buffer at fixed offsets. GetByteData copies the fields back
 * in column order, then adds an optional line break. ZenginFormatDataList gathers data records and
 * reports length and error flags across all of them. The usual order is to fill or parse the
 * fields, run CheckLength (the list's add(item) does this), then call GetByteData for each record.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Ladybird.Main
{
    /// <summary>
    /// One detail record. Its fourteen columns add up to 120 characters:
    /// 1+4+15+3+15+4+1+7+30+10+1+20+1+8. Column values are held as strings, so amounts and codes
    /// keep their leading zeros or spaces exactly as they will be written.
    /// </summary>
    public class ZenginFormatData : ZenginFormatBase
    {

        // 各項目の長さ
        private const int ITEM_01_LENGTH = 1;
        /// <summary>
        /// The ITEM_nn constants give both the read width in ByteToItem and the minimum length
        /// checked by CheckLength. GetByteData also uses them as the number of bytes to skip when a
        /// field is empty, so changing one changes all three.
        /// </summary>
        private const int ITEM_02_LENGTH = 4;
        private const int ITEM_03_LENGTH = 15;
        private const int ITEM_04_LENGTH = 3;
        private const int ITEM_05_LENGTH = 15;
        private const int ITEM_06_LENGTH = 4;
        private const int ITEM_07_LENGTH = 1;
        private const int ITEM_08_LENGTH = 7;
        private const int ITEM_09_LENGTH = 30;
        private const int ITEM_10_LENGTH = 10;
        private const int ITEM_11_LENGTH = 1;
        private const int ITEM_12_LENGTH = 20;
        private const int ITEM_13_LENGTH = 1;
        private const int ITEM_14_LENGTH = 8;

        /// <summary>
        /// ﾃﾞｰﾀ区分
        /// </summary>
        private string DataKubun_;

        /// <summary>
        /// 引き落とし銀行ｺｰﾄﾞ
        /// </summary>
        private string HikiotoshiBankCode_;
        /// <summary>
        /// Numeric code column of width 4. A value with any non-blank character is zero-filled on
        /// the left, so "5" becomes "0005". An all-blank or empty value is space-filled instead, so
        /// "" becomes "    ". A null value throws from Trim.
        /// </summary>
        public string HikiotoshiBankCode
        {
            get { return HikiotoshiBankCode_; }
            set
            {
                // Blank is judged after Trim, so "  " counts as blank. It becomes four spaces, not
                // "0000".
                if (value.Trim() != "")
                {
                    HikiotoshiBankCode_ = value.PadLeft(ITEM_02_LENGTH, '0');
                }
                else
                {
                    HikiotoshiBankCode_ = value.PadLeft(ITEM_02_LENGTH, ' ');
                }
            }
        }

        /// <summary>
        /// 引き落とし銀行名ﾖﾐｶﾅ
        /// </summary>
        private string HikiotoshiBankYomi_;
        /// <summary>
        /// Left-aligned text column. Right padding with spaces fills it to 15 characters. A longer
        /// value is kept as is, because PadRight never truncates.
        /// </summary>
        public string HikiotoshiBankYomi
        {
            get { return HikiotoshiBankYomi_; }
            set { HikiotoshiBankYomi_ = value.PadRight(ITEM_03_LENGTH, ' '); }
        }

        /// <summary>
        /// 引き落し支店番号
        /// </summary>
        private string HikiotoshiBranchCode_;
        /// <summary>
        /// Same rule as the bank code, with width 3. For example, "12" becomes "012", and a blank
        /// value becomes three spaces.
        /// </summary>
        public string HikiotoshiBranchCode
        {
            get { return HikiotoshiBranchCode_; }
            set
            {
                if (value.Trim() != "")
                {
                    HikiotoshiBranchCode_ = value.PadLeft(ITEM_04_LENGTH, '0');
                }
                else
                {
                    HikiotoshiBranchCode_ = value.PadLeft(ITEM_04_LENGTH, ' ');
                }
            }
        }

        /// <summary>
        /// 引き落し支店名ﾖﾐｶﾅ
        /// </summary>
        private string HikiotoshiBranchYomi_;
        public string HikiotoshiBranchYomi
        {
            get { return HikiotoshiBranchYomi_; }
            set { HikiotoshiBranchYomi_ = value.PadRight(ITEM_05_LENGTH, ' '); }
        }

        /// <summary>
        /// ﾀﾞﾐｰ1
        /// </summary>
        private string Dummy1_;

        /// <summary>
        /// 預金種目
        /// </summary>
        private string YokinSyumoku_;
        /// <summary>
        /// Width is 1, so only an empty string changes: it becomes a single space. Any non-empty
        /// value is stored unchanged.
        /// </summary>
        public string YokinSyumoku
        {
            get { return YokinSyumoku_; }
            set { YokinSyumoku_ = value.PadLeft(ITEM_07_LENGTH, ' '); }
        }

        /// <summary>
        /// 口座番号
        /// </summary>
        private string KouzaNo_;
        /// <summary>
        /// Account number column of width 7. For example, "1234" becomes "0001234". A blank value
        /// becomes seven spaces, so an unset account is written as spaces rather than zeros.
        /// </summary>
        public string KouzaNo
        {
            get { return KouzaNo_; }
            set
            {
                if (value.Trim()!="")
                {
                    KouzaNo_ = value.PadLeft(ITEM_08_LENGTH, '0');
                }
                else
                {
                    KouzaNo_ = value.PadLeft(ITEM_08_LENGTH, ' ');
                }
            }
        }

        /// <summary>
        /// 預金者名
        /// </summary>
        private string YokinsyaMei_;
        /// <summary>
        /// Name column, left-aligned and padded with spaces to 30 characters. The width counts
        /// characters, but GetByteData writes Shift_JIS bytes. A name with full-width characters
        /// therefore takes more than 30 bytes in the record.
        /// </summary>
        public string YokinsyaMei
        {
            get { return YokinsyaMei_; }
            set { YokinsyaMei_ = value.PadRight(ITEM_09_LENGTH, ' '); }
        }

        /// <summary>
        /// 引き落し金額
        /// </summary>
        private string HikiotoshiKingaku_;
        /// <summary>
        /// Amount column of width 10, zero-filled on the left. For example, "15000" becomes
        /// "0000015000". A blank amount becomes ten spaces.
        /// </summary>
        public string HikiotoshiKingaku
        {
            get { return HikiotoshiKingaku_; }
            set
            {
                if (value.Trim() != "")
                {
                    HikiotoshiKingaku_ = value.PadLeft(ITEM_10_LENGTH,'0');
                }
                else
                {
                    HikiotoshiKingaku_ = value.PadLeft(ITEM_10_LENGTH,' ');
                }
            }
        }

        /// <summary>
        /// 新規ｺｰﾄﾞ
        /// </summary>
        private string ShinkiCode_;
        /// <summary>
        /// Width is 1, and only an empty string is changed, to a single space.
        /// </summary>
        public string ShinkiCode
        {
            get { return ShinkiCode_; }
            set { ShinkiCode_ = value.PadLeft(ITEM_11_LENGTH,' '); }
        }

        /// <summary>
        /// 顧客番号
        /// </summary>
        private string KokyakuBango_;
        /// <summary>
        /// Unlike the other setters, this one stores the value with no padding. A customer number
        /// shorter than 20 characters is flagged by CheckLength with bit 2048.
        /// </summary>
        public string KokyakuBango
        {
            get { return KokyakuBango_; }
            set { KokyakuBango_ = value; }
        }

        /// <summary>
        /// 振替結果ｺｰﾄﾞ
        /// </summary>
        private string FurikaeKekkaCode_;
        /// <summary>
        /// Read-only. The value is "0" after Clear, or the byte read at offset 111 by ByteToItem.
        /// </summary>
        public string FurikaeKekkaCode
        {
            get { return FurikaeKekkaCode_; }
        }

        /// <summary>
        /// ﾀﾞﾐｰ2
        /// </summary>
        private string Dummy2_;

        /// <summary>
        /// エラー
        /// </summary>
        private string Error_;
        /// <summary>
        /// Free-form status string. The list's Error and ErrorCount treat every value other than
        /// exactly "0" as an error, including the "" left by Clear.
        /// </summary>
        public string Error
        {
            get { return Error_; }
            set { Error_ = value; }
        }



        /// <summary>
        /// 初期値で初期化するコンストラクタ
        /// </summary>
        public ZenginFormatData()
        {
            // Starts every field at a defined string, so CheckLength and GetByteData never see
            // null on a record built this way.
            Clear();
        }

        /// <summary>
        /// Rebuilds the KetaError_ bitmask from scratch. Each column has one bit, from 1 for the
        /// first column to 8192 for the last. A bit is set when that field is shorter than its
        /// width; longer fields are not flagged. For example, a record fresh from Clear with only
        /// the customer number set to 10 characters gets bits 2, 4, 8, 16, 64, 128, 256, 512, 1024
        /// and 2048. The data-kind, dummy and result columns already have their full width.
        /// </summary>
        public void CheckLength()
        {
            KetaError_ = 0;
            // Reading .Length throws if a field is null. That can happen on a record built from a
            // byte array if ByteToStr ever returns null.
            if (DataKubun_.Length < ITEM_01_LENGTH)
            {
                KetaError_ |= 1;
            }
            if (HikiotoshiBankCode_.Length < ITEM_02_LENGTH)
            {
                KetaError_ |= 2;
            }
            if (HikiotoshiBankYomi_.Length < ITEM_03_LENGTH)
            {
                KetaError_ |= 4;
            }
            if (HikiotoshiBranchCode_.Length < ITEM_04_LENGTH)
            {
                KetaError_ |= 8;
            }
            if (HikiotoshiBranchYomi_.Length < ITEM_05_LENGTH)
            {
                KetaError_ |= 16;
            }
            if (Dummy1_.Length < ITEM_06_LENGTH)
            {
                KetaError_ |= 32;
            }
            if (YokinSyumoku_.Length < ITEM_07_LENGTH)
            {
                KetaError_ |= 64;
            }
            if (KouzaNo_.Length < ITEM_08_LENGTH)
            {
                KetaError_ |= 128;
            }
            if (YokinsyaMei_.Length < ITEM_09_LENGTH)
            {
                KetaError_ |= 256;
            }
            if (HikiotoshiKingaku_.Length < ITEM_10_LENGTH)
            {
                KetaError_ |= 512;
            }
            if (ShinkiCode_.Length < ITEM_11_LENGTH)
            {
                KetaError_ |= 1024;
            }
            // This is the one column whose setter does not pad, so it is the usual source of a
            // length flag on records that went through the setters.
            if (KokyakuBango_.Length < ITEM_12_LENGTH)
            {
                KetaError_ |= 2048;
            }
            if (FurikaeKekkaCode_.Length < ITEM_13_LENGTH)
            {
                KetaError_ |= 4096;
            }
            if (Dummy2_.Length < ITEM_14_LENGTH)
            {
                KetaError_ |= 8192;
            }
        }
        /// <summary>
        /// バイト列を用いて初期化するコンストラクタ
        /// </summary>
        /// <param name="buffer"></param>
        public ZenginFormatData(byte[] buffer)
        {
            // Fills the fields only from the buffer and never calls Clear. Error_ therefore stays
            // null, which the list counts as an error because null differs from "0".
            ByteToItem(buffer);
        }


        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // The two dummy columns are pre-filled with spaces, and the result code is pre-filled
            // with "0". Every other column except the data kind stays empty until its setter runs.
            String empty = "";
            // The data-kind column is set from the base class constant, so the record marks itself
            // as a detail line without any setter.
            DataKubun_ = DATA_KUBUN_DATA;
            HikiotoshiBankCode_ = "";
            HikiotoshiBankYomi_ = "";
            HikiotoshiBranchCode_ = "";
            HikiotoshiBranchYomi_ = "";
            Dummy1_ = empty.PadLeft(ITEM_06_LENGTH, ' ');
            YokinSyumoku_ = "";
            KouzaNo_ = "";
            YokinsyaMei_ = "";
            HikiotoshiKingaku_ = "";
            ShinkiCode_ = "";
            KokyakuBango_ = "";
            // A cleared record carries a result code of "0" in its single-character column.
            FurikaeKekkaCode_ = "0";
            Dummy2_ = empty.PadLeft(ITEM_14_LENGTH, ' ');
            KetaError_ = 0;
            // Error starts empty, not "0". A freshly cleared record therefore counts as an error
            // in ZenginFormatDataList until Error is set to "0".
            Error_ = "";
        }

        /// <summary>
        /// 全銀ﾌｫｰﾏｯﾄに規定されたバイト列をアイテムに変換する
        /// </summary>
        /// <param name="buffer">全銀ﾌｫｰﾏｯﾄに規定されたバイト列</param>
        public void ByteToItem(byte[] buffer)
        {
            // Walks the buffer from offset 0, taking each column at its fixed width in record
            // order. The running index reaches 120 after the last column. The values are taken as
            // read, without the padding rules of the setters.
            int ItemLength;

            int index = 0;
            ItemLength = ITEM_01_LENGTH;
            DataKubun_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_02_LENGTH;
            HikiotoshiBankCode_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_03_LENGTH;
            HikiotoshiBankYomi_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_04_LENGTH;
            HikiotoshiBranchCode_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_05_LENGTH;
            HikiotoshiBranchYomi_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_06_LENGTH;
            Dummy1_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_07_LENGTH;
            YokinSyumoku_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_08_LENGTH;
            // The account number starts at byte offset 43, after 1+4+15+3+15+4+1 bytes of earlier
            // columns.
            KouzaNo_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_09_LENGTH;
            YokinsyaMei_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_10_LENGTH;
            HikiotoshiKingaku_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_11_LENGTH;
            ShinkiCode_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_12_LENGTH;
            // The customer number starts at offset 91 and spans 20 bytes. The one-byte result code
            // follows at 111, then the 8-byte dummy at 112.
            KokyakuBango_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_13_LENGTH;
            FurikaeKekkaCode_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_14_LENGTH;
            Dummy2_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
        }

        /// <summary>
        /// 全銀ﾌｫｰﾏｯﾄのバイト列に変換する
        /// </summary>
        /// <param name="formatCrType">改行の種類</param>
        public byte[] GetByteData(int formatCrType)
        {
            // Writes the columns one after another into a buffer sized by
            // GetBufferLen(formatCrType), then adds the line break chosen by formatCrType. tmpErr
            // always holds the value being copied, so the error message can show which field
            // failed.
            int ItemIndex = 0;
            int BufferLen = GetBufferLen(formatCrType);
            // In Shift_JIS, ASCII and half-width katakana take one byte each and full-width
            // characters take two. A field's byte length can therefore differ from its character
            // length.
            System.Text.Encoding SjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // A new array is zero-filled. Any column skipped because it is null or empty is left
            // as zero bytes in the output, not spaces.
            byte[] buffer = new byte[BufferLen];
            byte[] tmpBuffer;
            string tmpErr = "";


            try
            {
                // A null or empty field is not written. The cursor still moves by the column
                // width, so later columns stay at their fixed offsets.
                if (DataKubun_ != null && DataKubun_ != "")
                {
                    tmpErr = DataKubun_;
                    tmpBuffer = SjisEnc.GetBytes(DataKubun_);
                    // If the encoded field runs past the end of the buffer, Array.Copy throws. The
                    // catch below then shows tmpErr, which holds this field's value.
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    // The cursor moves by the encoded byte count, not by ITEM_01_LENGTH. A field
                    // whose Shift_JIS form is longer or shorter than its column shifts every
                    // column after it.
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_01_LENGTH;
                }
                if (HikiotoshiBankCode_ != null && HikiotoshiBankCode_ != "")
                {
                    tmpErr = HikiotoshiBankCode_;
                    tmpBuffer = SjisEnc.GetBytes(HikiotoshiBankCode_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_02_LENGTH;
                }
                if (HikiotoshiBankYomi_ != null && HikiotoshiBankYomi_ != "")
                {
                    tmpErr = HikiotoshiBankYomi_;
                    tmpBuffer = SjisEnc.GetBytes(HikiotoshiBankYomi_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_03_LENGTH;
                }
                if (HikiotoshiBranchCode_ != null && HikiotoshiBranchCode_ != "")
                {
                    tmpErr = HikiotoshiBranchCode_;
                    tmpBuffer = SjisEnc.GetBytes(HikiotoshiBranchCode_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_04_LENGTH;
                }
                if (HikiotoshiBranchYomi_ != null && HikiotoshiBranchYomi_ != "")
                {
                    tmpErr = HikiotoshiBranchYomi_;
                    tmpBuffer = SjisEnc.GetBytes(HikiotoshiBranchYomi_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_05_LENGTH;
                }
                if (Dummy1_ != null && Dummy1_ != "")
                {
                    tmpErr = Dummy1_;
                    tmpBuffer = SjisEnc.GetBytes(Dummy1_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_06_LENGTH;
                }
                if (YokinSyumoku_ != null && YokinSyumoku_ != "")
                {
                    tmpErr = YokinSyumoku_;
                    tmpBuffer = SjisEnc.GetBytes(YokinSyumoku_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_07_LENGTH;
                }
                if (KouzaNo_ != null && KouzaNo_ != "")
                {
                    tmpErr = KouzaNo_;
                    tmpBuffer = SjisEnc.GetBytes(KouzaNo_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_08_LENGTH;
                }
                if (YokinsyaMei_ != null && YokinsyaMei_ != "")
                {
                    tmpErr = YokinsyaMei_;
                    tmpBuffer = SjisEnc.GetBytes(YokinsyaMei_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_09_LENGTH;
                }
                if (HikiotoshiKingaku_ != null && HikiotoshiKingaku_ != "")
                {
                    tmpErr = HikiotoshiKingaku_;
                    tmpBuffer = SjisEnc.GetBytes(HikiotoshiKingaku_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_10_LENGTH;
                }
                if (ShinkiCode_ != null && ShinkiCode_ != "")
                {
                    tmpErr = ShinkiCode_;
                    tmpBuffer = SjisEnc.GetBytes(ShinkiCode_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_11_LENGTH;
                }
                if (KokyakuBango_ != null && KokyakuBango_ != "")
                {
                    tmpErr = KokyakuBango_;
                    tmpBuffer = SjisEnc.GetBytes(KokyakuBango_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_12_LENGTH;
                }
                if (FurikaeKekkaCode_ != null && FurikaeKekkaCode_ != "")
                {
                    tmpErr = FurikaeKekkaCode_;
                    tmpBuffer = SjisEnc.GetBytes(FurikaeKekkaCode_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_13_LENGTH;
                }
                if (Dummy2_ != null && Dummy2_ != "")
                {
                    tmpErr = Dummy2_;
                    tmpBuffer = SjisEnc.GetBytes(Dummy2_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_14_LENGTH;
                }

                // This appends "\n" or "\r\n" as formatCrType selects. Any other value leaves the
                // record with no line break.
                switch (formatCrType)
                {
                    case (int)CrDefineData.CR_LF: // LF
                        tmpBuffer = SjisEnc.GetBytes("\n");
                        System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                        ItemIndex += tmpBuffer.Length;
                        break;
                    case (int)CrDefineData.CRLF: // CR+LF
                        tmpBuffer = SjisEnc.GetBytes("\r\n");
                        System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                        ItemIndex += tmpBuffer.Length;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message joins the failing field value, two blank lines, the exception text
                // and its stack trace.
                string strMessage;
                strMessage = tmpErr + Environment.NewLine + Environment.NewLine + ex.ToString() + " " + ex.StackTrace;
                System.Windows.Forms.MessageBox.Show(strMessage, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Rethrown, so the partly written record is never saved.
                throw;
            }
            // Reached only when every copy succeeded, because the catch rethrows.
            return buffer;
        }
    }

    /// <summary>
    /// List of detail records. Adding through add(item) checks column lengths first, and the three
    /// properties summarise length and error state across every item.
    /// </summary>
    public class ZenginFormatDataList : List<ZenginFormatData>
    {
        public ZenginFormatDataList()
        {
        }
        /// <summary>
        /// Only creates a cleared record; it does not add it to the list.
        /// </summary>
        public ZenginFormatData NewItem() { return new ZenginFormatData(); }
        /// <summary>
        /// Runs CheckLength before storing the item, so the item's KetaError reflects the field
        /// values at the moment it was added. Later setter calls do not update it.
        /// </summary>
        public void add(ZenginFormatData item)
        {
            item.CheckLength();
            this.Add(item);
        }
        /// <summary>
        /// Parses the buffer into a new record and adds it without calling CheckLength.
        /// </summary>
        public void add(byte[] buffer)
        {
            this.Add(new ZenginFormatData(buffer));
        }
        /// <summary>
        /// Returns 1 as soon as any item has a non-zero KetaError, and 0 otherwise, including for
        /// an empty list. It is a flag, not a count or a combined mask.
        /// </summary>
        public int KetaError
        {
            get
            {
                int rValue = 0;
                foreach (ZenginFormatData item in this)
                {
                    if (item.KetaError != 0)
                    {
                        rValue = 1;
                        break;
                    }
                }
                return rValue;
            }
        }
        /// <summary>
        /// True as soon as any item's Error is not exactly "0". That includes "" from Clear and
        /// null from the byte-array constructor. An empty list gives false.
        /// </summary>
        public bool Error
        {
            get
            {
                bool rValue = false;
                foreach (ZenginFormatData item in this)
                {
                    if (item.Error != "0")
                    {
                        rValue = true;
                        break;
                    }
                }
                return rValue;
            }
        }
        /// <summary>
        /// Counts the items whose Error is not exactly "0", using the same test as Error. For
        /// example, items with Error "0", "", "0" and "E" give 2.
        /// </summary>
        public int ErrorCount
        {
            get
            {
                int rValue = 0;
                foreach (ZenginFormatData item in this)
                {
                    if (item.Error != "0")
                    {
                        rValue++;
                    }
                }
                return rValue;
            }
        }
    }


    /// <summary>
    /// Trailer record with the data kind, record count, total amount, counts and amounts for
    /// transferred and failed items, and a 65-character dummy column. The columns add up to
    /// 1+6+12+6+12+6+12+65 = 120 characters.
    /// </summary>
    public class ZenginFormatTrailer : ZenginFormatBase
    {

        // 各項目の長さ
        private const int ITEM_01_LENGTH = 1;
        /// <summary>
        /// The record count and total columns (ITEM_02 and ITEM_03) are filled only by SetPrice or
        /// ByteToItem.
        /// </summary>
        private const int ITEM_02_LENGTH = 6;
        private const int ITEM_03_LENGTH = 12;
        private const int ITEM_04_LENGTH = 6;
        private const int ITEM_05_LENGTH = 12;
        private const int ITEM_06_LENGTH = 6;
        private const int ITEM_07_LENGTH = 12;
        private const int ITEM_08_LENGTH = 65;

        /// <summary>
        /// ﾃﾞｰﾀ区分
        /// </summary>
        private string DataKubun_;

        /// <summary>
        /// 合計件数
        /// </summary>
        private string GoukeiKensuu_;
        /// <summary>
        /// These six properties are read-only. Their values come from Clear, SetPrice or ByteToItem
        /// only.
        /// </summary>
        public string GoukeiKensuu
        {
            get { return GoukeiKensuu_; }
        }

        /// <summary>
        /// 合計金額
        /// </summary>
        private string GoukeiKingaku_;
        public string GoukeiKingaku
        {
            get { return GoukeiKingaku_; }
        }

        /// <summary>
        /// 振替済件数
        /// </summary>
        private string FurikaeZumiKensuu_;
        public string FurikaeZumiKensuu
        {
            get { return FurikaeZumiKensuu_; }
        }

        /// <summary>
        /// 振替済金額
        /// </summary>
        private string FurikaeZumiKingaku_;
        public string FurikaeZumiKingaku
        {
            get { return FurikaeZumiKingaku_; }
        }

        /// <summary>
        /// 振替不能件数
        /// </summary>
        private string FurikaeFunouKensuu_;
        public string FurikaeFunouKensuu
        {
            get { return FurikaeFunouKensuu_; }
        }

        /// <summary>
        /// 振替不能金額
        /// </summary>
        private string FurikaeFunouKingaku_;
        public string FurikaeFunouKingaku
        {
            get { return FurikaeFunouKingaku_; }
        }

        /// <summary>
        /// ﾀﾞﾐｰ
        /// </summary>
        private string Dummy_;


        /// <summary>
        /// 初期値で初期化するコンストラクタ
        /// </summary>
        public ZenginFormatTrailer()
        {
            // Sets the trailer kind and the default column values, so GetByteData can run right
            // after construction.
            Clear();
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            string empty = "";
            DataKubun_ = DATA_KUBUN_TRAILER;
            // The record count and total amount stay empty until SetPrice runs. Without SetPrice,
            // GetByteData leaves those 18 bytes as zero bytes.
            GoukeiKensuu_ = "";
            GoukeiKingaku_ = "";
            // The transferred and failed columns are zero-filled to width, giving "000000" for
            // counts and "000000000000" for amounts.
            FurikaeZumiKensuu_ = empty.PadLeft(ITEM_04_LENGTH, '0');
            FurikaeZumiKingaku_ = empty.PadLeft(ITEM_05_LENGTH, '0');
            FurikaeFunouKensuu_ = empty.PadLeft(ITEM_06_LENGTH, '0');
            FurikaeFunouKingaku_ = empty.PadLeft(ITEM_07_LENGTH, '0');
            Dummy_ = empty.PadLeft(ITEM_08_LENGTH, ' ');
        }

        /// <summary>
        /// バイト列をアイテムに変換する
        /// </summary>
        /// <param name="buffer"></param>
        public void ByteToItem(byte[] buffer)
        {
            // Reads the columns at fixed offsets. The total amount starts at 7, the transferred
            // count at 19, and the dummy at 55, ending at 120.
            int ItemLength;
            int index = 0;
            ItemLength = ITEM_01_LENGTH;
            DataKubun_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_02_LENGTH;
            GoukeiKensuu_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_03_LENGTH;
            GoukeiKingaku_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_04_LENGTH;
            FurikaeZumiKensuu_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_05_LENGTH;
            FurikaeZumiKingaku_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_06_LENGTH;
            FurikaeFunouKensuu_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_07_LENGTH;
            FurikaeFunouKingaku_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_08_LENGTH;
            Dummy_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
        }

        /// <summary>
        /// 全銀ﾌｫｰﾏｯﾄのバイト列に変換する
        /// </summary>
        /// <param name="formatCrType">改行の種類</param>
        public byte[] GetByteData(int formatCrType)
        {
            // Builds the trailer's bytes in the same way as the detail record: empty columns are
            // skipped by width, the cursor follows encoded byte counts, and a line break is added
            // by formatCrType.
            int ItemIndex = 0;
            int BufferLen = GetBufferLen(formatCrType);
            System.Text.Encoding SjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            byte[] buffer = new byte[BufferLen];
            byte[] tmpBuffer;
            string tmpErr = "";

            try
            {
                if (DataKubun_ != null && DataKubun_ != "")
                {
                    tmpErr = DataKubun_;
                    tmpBuffer = SjisEnc.GetBytes(DataKubun_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_01_LENGTH;
                }
                // Empty here means SetPrice was never called. The count column is skipped and
                // keeps its zero bytes.
                if (GoukeiKensuu_ != null && GoukeiKensuu_ != "")
                {
                    tmpErr = GoukeiKensuu_;
                    tmpBuffer = SjisEnc.GetBytes(GoukeiKensuu_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_02_LENGTH;
                }
                if (GoukeiKingaku_ != null && GoukeiKingaku_ != "")
                {
                    tmpErr = GoukeiKingaku_;
                    tmpBuffer = SjisEnc.GetBytes(GoukeiKingaku_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_03_LENGTH;
                }
                if (FurikaeZumiKensuu_ != null && FurikaeZumiKensuu_ != "")
                {
                    tmpErr = FurikaeZumiKensuu_;
                    tmpBuffer = SjisEnc.GetBytes(FurikaeZumiKensuu_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_04_LENGTH;
                }
                if (FurikaeZumiKingaku_ != null && FurikaeZumiKingaku_ != "")
                {
                    tmpErr = FurikaeZumiKingaku_;
                    tmpBuffer = SjisEnc.GetBytes(FurikaeZumiKingaku_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_05_LENGTH;
                }
                if (FurikaeFunouKensuu_ != null && FurikaeFunouKensuu_ != "")
                {
                    tmpErr = FurikaeFunouKensuu_;
                    tmpBuffer = SjisEnc.GetBytes(FurikaeFunouKensuu_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_06_LENGTH;
                }
                if (FurikaeFunouKingaku_ != null && FurikaeFunouKingaku_ != "")
                {
                    tmpErr = FurikaeFunouKingaku_;
                    tmpBuffer = SjisEnc.GetBytes(FurikaeFunouKingaku_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_07_LENGTH;
                }
                if (Dummy_ != null && Dummy_ != "")
                {
                    tmpErr = Dummy_;
                    tmpBuffer = SjisEnc.GetBytes(Dummy_);
                    System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                    ItemIndex += tmpBuffer.Length;
                }
                else
                {
                    ItemIndex += ITEM_08_LENGTH;
                }

                switch (formatCrType)
                {
                    case (int)CrDefineData.CR_LF: // LF
                        tmpBuffer = SjisEnc.GetBytes("\n");
                        System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                        ItemIndex += tmpBuffer.Length;
                        break;
                    case (int)CrDefineData.CRLF: // CR+LF
                        tmpBuffer = SjisEnc.GetBytes("\r\n");
                        System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                        ItemIndex += tmpBuffer.Length;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Unlike the detail record, the error is only shown and not rethrown. Execution
                // falls through, and the caller gets back the buffer with whatever was copied
                // before the failure.
                string strMessage;
                strMessage = tmpErr + Environment.NewLine + Environment.NewLine + Environment.NewLine + ex.ToString() + " " + ex.StackTrace;
                System.Windows.Forms.MessageBox.Show(strMessage, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return buffer;
        }

        /// <summary>
        /// Formats the record count to 6 digits and the total to 12 digits, zero-filled on the
        /// left. For example, 3 and 45000 give "000003" and "000000045000". A count of 1000000 or
        /// more gives 7 or more characters, because PadLeft does not truncate.
        /// </summary>
        public void SetPrice(int Kensuu, int price)
        {
            GoukeiKensuu_ = Kensuu.ToString().PadLeft(ITEM_02_LENGTH, '0');
            GoukeiKingaku_ = price.ToString().PadLeft(ITEM_03_LENGTH, '0');
        }

    }
    /// <summary>
    /// End record: one data-kind character followed by 119 spaces, 120 characters in all.
    /// </summary>
    public class ZenginFormatEnd : ZenginFormatBase
    {
        // 各項目の長さ
        private const int ITEM_01_LENGTH = 1;
        /// <summary>
        /// The dummy width of 119 brings the end record to the same 120-character length as the
        /// other two record kinds.
        /// </summary>
        private const int ITEM_02_LENGTH = 119;

        /// <summary>
        /// ﾃﾞｰﾀ区分
        /// </summary>
        private string DataKubun_;

        /// <summary>
        /// ﾀﾞﾐｰ
        /// </summary>
        private string Dummy_;


        /// <summary>
        /// 初期値で初期化するコンストラクタ
        /// </summary>
        public ZenginFormatEnd()
        {
            // Sets the end kind and a dummy of 119 spaces. Both fields are then non-null, which
            // GetByteData needs.
            Clear();
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            string empty = "";
            DataKubun_ = DATA_KUBUN_END;
            Dummy_ = empty.PadLeft(ITEM_02_LENGTH, ' ');
        }

        /// <summary>
        /// バイト列をアイテムに変換する
        /// </summary>
        /// <param name="buffer"></param>
        public void ByteToItem(byte[] buffer)
        {
            int ItemLength;
            int index = 0;
            ItemLength = ITEM_01_LENGTH;
            DataKubun_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
            ItemLength = ITEM_02_LENGTH;
            Dummy_ = ByteToStr(buffer, index, ItemLength);
            index += ItemLength;
        }

        /// <summary>
        /// 全銀ﾌｫｰﾏｯﾄのバイト列に変換する
        /// </summary>
        /// <param name="formatCrType">改行の種類</param>
        public byte[] GetByteData(int formatCrType)
        {
            int ItemIndex = 0;
            int BufferLen = GetBufferLen(formatCrType);
            System.Text.Encoding SjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            byte[] buffer = new byte[BufferLen];
            byte[] tmpBuffer;
            string tmpErr = "";

            try
            {
                // Both fields are encoded without a null or empty check. A null field makes
                // GetBytes throw, and the catch below handles it.
                tmpErr = DataKubun_;
                tmpBuffer = SjisEnc.GetBytes(DataKubun_);
                System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                ItemIndex += tmpBuffer.Length;
                tmpErr = Dummy_;
                tmpBuffer = SjisEnc.GetBytes(Dummy_);
                System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                ItemIndex += tmpBuffer.Length;
                switch (formatCrType)
                {
                    case (int)CrDefineData.CR_LF: // LF
                        tmpBuffer = SjisEnc.GetBytes("\n");
                        System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                        ItemIndex += tmpBuffer.Length;
                        break;
                    case (int)CrDefineData.CRLF: // CR+LF
                        tmpBuffer = SjisEnc.GetBytes("\r\n");
                        System.Array.Copy(tmpBuffer, 0, buffer, ItemIndex, tmpBuffer.Length);
                        ItemIndex += tmpBuffer.Length;
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in the trailer, the error is shown in a message box and the method goes on to
                // return the partly filled buffer.
                string strMessage;
                strMessage = tmpErr + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + ex.ToString() + " " + ex.StackTrace;
                System.Windows.Forms.MessageBox.Show(strMessage, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // Returned whether or not an exception occurred. Bytes after a failed copy remain
            // zero.
            return buffer;
        }
    }
}
