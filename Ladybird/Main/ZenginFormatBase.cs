/*
 * Holds the layout constants shared by the 120-byte fixed-width records, plus the helpers
 * subclasses use to size, decode and choose an encoding for them. KetaError exposes the
 * length-error bits that a subclass sets.
 */
using System;
using System.Text;

namespace Ladybird.Main
{
    public class ZenginFormatBase
    {
        protected const int RECORD_LENGTH = 120;
        protected const string DATA_KUBUN_HEADER = "1";
        protected const string DATA_KUBUN_DATA = "2";
        protected const string DATA_KUBUN_TRAILER = "8";
        protected const string DATA_KUBUN_END = "9";
        protected const string SYUBETSU_CODE = "91";
        protected const string CODE_KUBUN_SHIFT_JIS = "0";
        protected const string CODE_KUBUN_EBCDIC = "1";
        protected int KetaError_;

        public int KetaError
        {
            get
            {
                return this.KetaError_;
            }
        }

        public static string BANK_CODE_YUTYO = "9900";

        /// <summary>
        /// Copies itemLen bytes from rpos into a zeroed 120-byte array and decodes the whole array
        /// as code page 932. Trimming NUL characters then strips the unused tail while spaces
        /// inside the field are kept. If itemLen is over 120, or the slice runs past the buffer's
        /// end, Array.Copy throws.
        /// </summary>
        public string ByteToStr(byte[] buffer, int rpos, int itemLen)
        {
            char[] trimChars = { '\0' };
            byte[] tbData = new byte[RECORD_LENGTH];
            Array.Clear(tbData, 0, tbData.Length);
            Array.Copy(buffer, rpos, tbData, 0, itemLen);

            return Encoding.GetEncoding(932).GetString(tbData).Trim(trimChars);
        }

        public int GetBufferLen(int formatCrType)
        {
            int bufferLen = RECORD_LENGTH;
            // formatCrType 1 reserves one byte for LF and 2 reserves two for CRLF, giving 121 and 122.
            // Any other value gives the bare 120.
            switch (formatCrType)
            {
                case (int)CrDefineData.CR_LF:
                    bufferLen = bufferLen + 1;
                    break;
                case (int)CrDefineData.CRLF:
                    bufferLen = bufferLen + 2;
                    break;
            }
            return bufferLen;
        }

        public Encoding GetEncoding(string codeKubun)
        {
            // Only "0" selects Shift_JIS; "1", null and every other value fall through to IBM290.
            if (codeKubun == CODE_KUBUN_SHIFT_JIS)
            {
                return Encoding.GetEncoding("Shift_JIS");
            }
            else
            {
                return Encoding.GetEncoding("IBM290");
            }
        }
    }
}
