/*
 * Builds and parses the header record of a fixed-width 120-byte record file, held as fourteen
 * string fields whose widths, ITEM_01 to ITEM_14, sum to exactly 120. Data enters either through
 * add, which fills and pads the fields from caller strings and then runs CheckLength, or through
 * ByteToItem, which slices a read buffer field by field. GetByteData writes the fields back in the
 * same order as Shift_JIS bytes, optionally followed by a line ending sized by GetBufferLen.
 * Because GetByteData does not pad short fields, the KetaError bits that CheckLength leaves are
 * what a caller can inspect before writing.
 */
using System;
using System.Text;

namespace Ladybird.Main
{
    public class ZenginFormatHeader : ZenginFormatBase
    {
        /// <summary>
        /// Field widths in bytes, in record order. Their running sums give each field's offset,
        /// e.g. ItakuYomi starts at 1+2+1+10 = 14 and KinyuKozaNo at 96.
        /// </summary>
        private const int ITEM_01_LENGTH = 1; //データ区分
        private const int ITEM_02_LENGTH = 2; //種別コード
        private const int ITEM_03_LENGTH = 1; //コード区分
        private const int ITEM_04_LENGTH = 10; //委託者コード
        private const int ITEM_05_LENGTH = 40; //委託者名
        private const int ITEM_06_LENGTH = 4; //取引日
        private const int ITEM_07_LENGTH = 4; //仕向金融機関番号
        private const int ITEM_08_LENGTH = 15; //仕向金融機関名
        private const int ITEM_09_LENGTH = 3; //仕向支店番号
        private const int ITEM_10_LENGTH = 15; //支店名
        private const int ITEM_11_LENGTH = 1; //預金種目
        private const int ITEM_12_LENGTH = 7; //委託者口座番号
        private const int ITEM_13_LENGTH = 4; //振替指定日
        private const int ITEM_14_LENGTH = 13; //ダミー

        /// <summary>
        /// Clear, add and ByteToItem each set all fourteen of these. CheckLength and GetByteData
        /// read them; CodeKubun_ and Dummy_ have no public getter.
        /// </summary>
        private string DataKubun_;
        private string SyubetsuCode_;
        private string CodeKubun_;
        private string ItakuCode_;
        private string ItakuYomi_;
        private string HikiotoshiDay_;
        private string KinyuBankCode_;
        private string KinyuBankYomi_;
        private string KinyuBranchCode_;
        private string KinyuBranchYomi_;
        private string KinyuYokinSyumoku_;
        private string KinyuKozaNo_;
        private string HikiotoshiDay2nd_;
        private string Dummy_;

        /* ゲッター */

        public string DataKubun
        {
            get
            {
                return this.DataKubun_;
            }
        }

        public string SyubetsuCode
        {
            get
            {
                return this.SyubetsuCode_;
            }
        }

        public string ItakuCode
        {
            get
            {
                return this.ItakuCode_;
            }
        }

        public string ItakuYomi
        {
            get
            {
                return this.ItakuYomi_;
            }
        }

        public string HikiotoshiDay
        {
            get
            {
                return this.HikiotoshiDay_;
            }
        }

        public string KinyuBankCode
        {
            get
            {
                return this.KinyuBankCode_;
            }
        }

        public string KinyuBankYomi
        {
            get
            {
                return this.KinyuBankYomi_;
            }
        }

        public string KinyuBranchCode
        {
            get
            {
                return this.KinyuBranchCode_;
            }
        }

        public string KinyuBranchYomi
        {
            get
            {
                return this.KinyuBranchYomi_;
            }
        }

        public string KinyuYokinSyumoku
        {
            get
            {
                return this.KinyuYokinSyumoku_;
            }
        }

        public string KinyuKozaNo
        {
            get
            {
                return this.KinyuKozaNo_;
            }
        }

        public string HikiotoshiDay2nd
        {
            get
            {
                return this.HikiotoshiDay2nd_;
            }
        }

        //桁ｴﾗｰﾃﾞｰﾀのﾁｪｯｸ
        public void CheckLength()
        {
            // Recomputes the mask from zero, so flags from earlier calls never linger. Each test
            // compares the string's character count with its slot width and ORs in one bit, from 1
            // for the first field doubling up to 8192 for the fourteenth; for example, an
            // ItakuCode of "12345" (5 < 10) sets 8. Fields longer than their slot set no bit.
            // Counts are characters, not encoded bytes, so double-byte text can pass yet encode
            // wider than its slot. A null field throws NullReferenceException.
            this.KetaError_ = 0;

            if (this.DataKubun_.Length < ITEM_01_LENGTH)
                this.KetaError_ = this.KetaError_ | 1;

            if (this.SyubetsuCode_.Length < ITEM_02_LENGTH)
                this.KetaError_ = this.KetaError_ | 2;

            if (this.CodeKubun_.Length < ITEM_03_LENGTH)
                this.KetaError_ = this.KetaError_ | 4;

            if (this.ItakuCode_.Length < ITEM_04_LENGTH)
                this.KetaError_ = this.KetaError_ | 8;

            if (this.ItakuYomi_.Length < ITEM_05_LENGTH)
                this.KetaError_ = this.KetaError_ | 16;

            if (this.HikiotoshiDay_.Length < ITEM_06_LENGTH)
                this.KetaError_ = this.KetaError_ | 32;

            if (this.KinyuBankCode_.Length < ITEM_07_LENGTH)
                this.KetaError_ = this.KetaError_ | 64;

            if (this.KinyuBankYomi_.Length < ITEM_08_LENGTH)
                this.KetaError_ = this.KetaError_ | 128;

            if (this.KinyuBranchCode_.Length < ITEM_09_LENGTH)
                this.KetaError_ = this.KetaError_ | 256;

            if (this.KinyuBranchYomi_.Length < ITEM_10_LENGTH)
                this.KetaError_ = this.KetaError_ | 512;

            if (this.KinyuYokinSyumoku_.Length < ITEM_11_LENGTH)
                this.KetaError_ = this.KetaError_ | 1024;

            if (this.KinyuKozaNo_.Length < ITEM_12_LENGTH)
                this.KetaError_ = this.KetaError_ | 2048;

            if (this.HikiotoshiDay2nd_.Length < ITEM_13_LENGTH)
                this.KetaError_ = this.KetaError_ | 4096;

            if (this.Dummy_.Length < ITEM_14_LENGTH)
                this.KetaError_ = this.KetaError_ | 8192;
        }

        /// <summary>
        /// Delegates to Clear, so a new header already carries the fixed codes and a blank Dummy.
        /// </summary>
        public ZenginFormatHeader()
        {
            this.Clear();
        }

        public void Clear()
        {
            // Resets to a header holding only the fixed codes "1", "91" and "0" and a 13-space
            // Dummy. The other ten fields become empty, and GetByteData writes empty fields as
            // zero bytes over their full widths. CheckLength is not run here, so KetaError reads 0
            // even though the empty fields would fail it.
            string spaces = "";
            this.DataKubun_ = DATA_KUBUN_HEADER;
            this.SyubetsuCode_ = SYUBETSU_CODE;
            this.CodeKubun_ = CODE_KUBUN_SHIFT_JIS;
            this.ItakuCode_ = "";
            this.ItakuYomi_ = "";
            this.HikiotoshiDay_ = "";
            this.KinyuBankCode_ = "";
            this.KinyuBankYomi_ = "";
            this.KinyuBranchCode_ = "";
            this.KinyuBranchYomi_ = "";
            this.KinyuYokinSyumoku_ = "";
            this.KinyuKozaNo_ = "";
            this.HikiotoshiDay2nd_ = "";
            this.Dummy_ = spaces.PadLeft(ITEM_14_LENGTH, ' ');
            this.KetaError_ = 0;
        }

        /// <summary>
        /// Overwrites every field, so earlier values never carry over. ItakuYomi, KinyuBankYomi and
        /// KinyuBranchYomi are right-padded with spaces and KinyuYokinSyumoku is left-padded, but
        /// PadRight and PadLeft never truncate, so longer input stays long. ItakuCode,
        /// HikiotoshiDay, KinyuBankCode, KinyuBranchCode and HikiotoshiDay2nd are stored as given.
        /// Any null argument throws NullReferenceException, either here or in CheckLength.
        /// </summary>
        public void add(string ItakuCodeArg, string ItakuYomiArg, string HikiotoshiDayArg,
            string KinyuBankCodeArg, string KinyuBankYomiArg, string KinyuBranchCodeArg, string KinyuBranchYomiArg,
            string KinyuYokinSyumokuArg, string KinyuKozaNoArg, string HikiotoshiDay2ndArg)
        {
            string spaces = "";
            this.DataKubun_ = DATA_KUBUN_HEADER;
            this.SyubetsuCode_ = SYUBETSU_CODE;
            this.CodeKubun_ = CODE_KUBUN_SHIFT_JIS;
            this.ItakuCode_ = ItakuCodeArg;
            this.ItakuYomi_ = ItakuYomiArg.PadRight(ITEM_05_LENGTH, ' ');
            this.HikiotoshiDay_ = HikiotoshiDayArg;
            this.KinyuBankCode_ = KinyuBankCodeArg;
            this.KinyuBankYomi_ = KinyuBankYomiArg.PadRight(ITEM_08_LENGTH, ' ');
            this.KinyuBranchCode_ = KinyuBranchCodeArg;
            this.KinyuBranchYomi_ = KinyuBranchYomiArg.PadRight(ITEM_10_LENGTH, ' ');
            this.KinyuYokinSyumoku_ = KinyuYokinSyumokuArg.PadLeft(ITEM_11_LENGTH, ' ');
            // The bank-code test is an exact string match with BANK_CODE_YUTYO, so a code with
            // surrounding spaces takes the first branch.
            if (this.KinyuBankCode_ != BANK_CODE_YUTYO)
            {
                // A non-blank number is zero-filled on the left to 7 characters, e.g. "1234"
                // becomes "0001234". A blank one is space-filled to 7 as passed, without trimming.
                if (KinyuKozaNoArg.Trim() != "")
                    this.KinyuKozaNo_ = KinyuKozaNoArg.PadLeft(ITEM_12_LENGTH, '0');
                else
                    this.KinyuKozaNo_ = KinyuKozaNoArg.PadLeft(ITEM_12_LENGTH, ' ');
            }
            else
            {
                // A non-blank number is zero-filled to 6, its first character is dropped, and the
                // rest is right-aligned in 7 with spaces. For example, "12345" becomes "012345",
                // then "12345", then "  12345"; "1234567" ends as " 234567". A blank number
                // becomes 7 spaces.
                if (KinyuKozaNoArg.Trim() != "")
                    this.KinyuKozaNo_ = KinyuKozaNoArg.PadLeft(6, '0').Substring(1).PadLeft(ITEM_12_LENGTH, ' ');
                else
                    this.KinyuKozaNo_ = KinyuKozaNoArg.Trim().PadLeft(ITEM_12_LENGTH, ' ');
            }
            this.HikiotoshiDay2nd_ = HikiotoshiDay2ndArg;
            this.Dummy_ = spaces.PadLeft(ITEM_14_LENGTH, ' ');
            this.KetaError_ = 0;
            // Runs after padding, so only the five fields stored as given can set bits: 8, 32, 64,
            // 256 or 4096.
            this.CheckLength();

        }

        /// <summary>
        /// Walks the buffer from offset 0, decoding each field over its slot width through
        /// ByteToStr and advancing rpos by that width, so the 120 bytes are read in the order
        /// GetByteData writes them. The buffer needs at least 120 bytes or Array.Copy throws; any
        /// line ending after byte 120 is left unread. NULs at field ends are trimmed but spaces
        /// stay, and KetaError is not recomputed.
        /// </summary>
        public void ByteToItem(byte[] buffer)
        {
            int rpos = 0;
            int itemLen;

            itemLen = ITEM_01_LENGTH;
            DataKubun_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_02_LENGTH;
            SyubetsuCode_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_03_LENGTH;
            CodeKubun_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_04_LENGTH;
            ItakuCode_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_05_LENGTH;
            ItakuYomi_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_06_LENGTH;
            HikiotoshiDay_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_07_LENGTH;
            KinyuBankCode_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_08_LENGTH;
            KinyuBankYomi_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_09_LENGTH;
            KinyuBranchCode_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_10_LENGTH;
            KinyuBranchYomi_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_11_LENGTH;
            KinyuYokinSyumoku_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_12_LENGTH;
            KinyuKozaNo_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_13_LENGTH;
            HikiotoshiDay2nd_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;

            itemLen = ITEM_14_LENGTH;
            Dummy_ = ByteToStr(buffer, rpos, itemLen);
            rpos = rpos + itemLen;
        }

        /// <summary>
        /// Allocates a zeroed buffer of 120, 121 or 122 bytes and writes each field in record order
        /// at wpos. A non-empty field advances wpos by its encoded byte count, not its slot width,
        /// so a short field shifts every later field left: an ItakuCode of "12345" puts ItakuYomi
        /// at offset 9 instead of 14. Only a null or empty field skips its full width, leaving zero
        /// bytes. If the fields together encode to more bytes than the buffer holds, Array.Copy
        /// throws.
        /// </summary>
        public byte[] GetByteData(int formatCrType)
        {
            int wpos = 0;
            int bufferLen = this.GetBufferLen(formatCrType);
            // Output is always Shift_JIS here, whatever CodeKubun_ holds, so the IBM290 branch of
            // GetEncoding does not apply.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            byte[] buffer = new byte[bufferLen];
            byte[] data;

            // Set to each field just before it is encoded, so the error message shows the value
            // whose copy failed.
            string testData = "";
            try
            {
                if ((this.DataKubun_ != null) && (!this.DataKubun_.Equals("")))
                {
                    testData = this.DataKubun_;
                    data = enc.GetBytes(this.DataKubun_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos++;


                if ((this.SyubetsuCode_ != null) && (!this.SyubetsuCode_.Equals("")))
                {
                    testData = this.SyubetsuCode_;
                    data = enc.GetBytes(this.SyubetsuCode_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_02_LENGTH;


                if ((this.CodeKubun_ != null) && (!this.CodeKubun_.Equals("")))
                {
                    testData = this.CodeKubun_;
                    data = enc.GetBytes(this.CodeKubun_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos++;


                if ((this.ItakuCode_ != null) && (!this.ItakuCode_.Equals("")))
                {
                    testData = this.ItakuCode_;
                    data = enc.GetBytes(this.ItakuCode_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_04_LENGTH;


                if ((this.ItakuYomi_ != null) && (!this.ItakuYomi_.Equals("")))
                {
                    testData = this.ItakuYomi_;
                    data = enc.GetBytes(this.ItakuYomi_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_05_LENGTH;


                if ((this.HikiotoshiDay_ != null) && (!this.HikiotoshiDay_.Equals("")))
                {
                    testData = this.HikiotoshiDay_;
                    data = enc.GetBytes(this.HikiotoshiDay_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_06_LENGTH;


                if ((this.KinyuBankCode_ != null) && (!this.KinyuBankCode_.Equals("")))
                {
                    testData = this.KinyuBankCode_;
                    data = enc.GetBytes(this.KinyuBankCode_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_07_LENGTH;


                if ((this.KinyuBankYomi_ != null) && (!this.KinyuBankYomi_.Equals("")))
                {
                    testData = this.KinyuBankYomi_;
                    data = enc.GetBytes(this.KinyuBankYomi_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_08_LENGTH;


                if ((this.KinyuBranchCode_ != null) && (!this.KinyuBranchCode_.Equals("")))
                {
                    testData = this.KinyuBranchCode_;
                    data = enc.GetBytes(this.KinyuBranchCode_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_09_LENGTH;


                if ((this.KinyuBranchYomi_ != null) && (!this.KinyuBranchYomi_.Equals("")))
                {
                    testData = this.KinyuBranchYomi_;
                    data = enc.GetBytes(this.KinyuBranchYomi_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_10_LENGTH;


                if ((this.KinyuYokinSyumoku_ != null) && (!this.KinyuYokinSyumoku_.Equals("")))
                {
                    testData = this.KinyuYokinSyumoku_;
                    data = enc.GetBytes(this.KinyuYokinSyumoku_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_11_LENGTH;


                if ((this.KinyuKozaNo_ != null) && (!this.KinyuKozaNo_.Equals("")))
                {
                    testData = this.KinyuKozaNo_;
                    data = enc.GetBytes(this.KinyuKozaNo_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_12_LENGTH;


                if ((this.HikiotoshiDay2nd_ != null) && (!this.HikiotoshiDay2nd_.Equals("")))
                {
                    testData = this.HikiotoshiDay2nd_;
                    data = enc.GetBytes(this.HikiotoshiDay2nd_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_13_LENGTH;


                if ((this.Dummy_ != null) && (!this.Dummy_.Equals("")))
                {
                    testData = this.Dummy_;
                    data = enc.GetBytes(this.Dummy_);
                    Array.Copy(data, 0, buffer, wpos, data.Length);
                    wpos = wpos + data.Length;
                }
                else
                    wpos = wpos + ITEM_14_LENGTH;

                // The line ending goes after byte 120, into the extra length reserved by
                // GetBufferLen. Other formatCrType values add nothing.
                switch (formatCrType)
                {
                    case (int)CrDefineData.CR_LF:
                        // In Shift_JIS, "\n" is one byte and "\r\n" is two, matching what
                        // GetBufferLen reserved.
                        data = enc.GetBytes("\n");
                        Array.Copy(data, 0, buffer, wpos, data.Length);
                        wpos = wpos + data.Length;
                        break;
                    case (int)CrDefineData.CRLF:
                        data = enc.GetBytes("\r\n");
                        Array.Copy(data, 0, buffer, wpos, data.Length);
                        wpos = wpos + data.Length;
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception, such as fields overrunning the buffer, is shown in a message box
                // and rethrown, so the partly written buffer is never saved.
                string s = testData + Environment.NewLine + e.ToString() + " " + e.StackTrace;
                System.Windows.Forms.MessageBox.Show(s, "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                throw;
            }
            // Returned only when every copy succeeded. Bytes past the last write stay zero; for
            // example, after Clear, bytes 4 to 106 are zero and bytes 107 to 119 are spaces.
            return buffer;
        }
    }
}
