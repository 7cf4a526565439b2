/*
 * Formats dates in the Japanese era calendar, parses era-formatted text back into dates, returns
 * the number of days in a month and finds the application folder. A static constructor prepares a
 * ja-JP culture whose calendar is the Japanese calendar. Each formatting and parsing method passes
 * that culture, so "gg" yields the era name and "yy" the year within the era. The string overloads
 * split yyyyMMdd text into year, month and day and pass the date to the matching DateTime
 * overload.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace GarleLix
{
    /// <summary>
    /// ユーティリティークラス
    /// </summary>
    public class Utility
    {
        private static Calendar calendar_ = null;
        private static CultureInfo culture_ = null;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static Utility()
        {
            calendar_ = new JapaneseCalendar();
            culture_ = new CultureInfo("ja-JP", true);
            // Without this assignment the culture formats with the Gregorian calendar and no era
            // name appears.
            culture_.DateTimeFormat.Calendar = new JapaneseCalendar();
        }

        /// <summary>
        /// 日時文字列を和暦に変換する。
        /// </summary>
        /// <param name="yyyyMMdd">yyyyMMdd形式の日付文字列</param>
        /// <param name="format">書式</param>
        /// <returns>和暦の文字列（8桁でない場合は空）</returns>
        public static string ConvertJpDateTime(string yyyyMMdd, string format)
        {
            // Only the length is checked: int.Parse throws on non-digits and the DateTime
            // constructor throws on impossible values such as month 13. Any other length returns
            // an empty string.
            if (yyyyMMdd.Length == 8)
            {
                return ConvertJpDateTime(new DateTime(
                    int.Parse(yyyyMMdd.Substring(0, 4)),
                    int.Parse(yyyyMMdd.Substring(4, 2)),
                    int.Parse(yyyyMMdd.Substring(6, 2))
                ), format);
            }
            else
            {
                return "";
            }
        }
        public static string ConvertJpDateTime2(string yyyyMMdd)
        {
            if (yyyyMMdd.Length == 8)
            {
                return ConvertJpDateTime2(new DateTime(
                    int.Parse(yyyyMMdd.Substring(0, 4)),
                    int.Parse(yyyyMMdd.Substring(4, 2)),
                    int.Parse(yyyyMMdd.Substring(6, 2))
                ));
            }
            else
            {
                return "";
            }
        }

        public static string ConvertJpDateTime(DateTime dt, string format)
        {
            return dt.ToString(format, culture_);
        }
        public static string ConvertJpDateTime2(DateTime dt)
        {
            // The leading space in the format string is kept in the result.
            string ggyy = dt.ToString(" ggyy年", culture_);
            string mm = dt.ToString("MM", culture_);
            string dd = dt.ToString("dd", culture_);

            // A leading zero is replaced by a space to keep a fixed width: "03" becomes " 3",
            // while "12" is unchanged.
            if (mm[0] == '0')
            {
                mm = " " + mm[1];
            }
            if (dd[0] == '0')
            {
                dd = " " + dd[1];
            }

            return ggyy + mm + "月" + dd + "日";
        }

        public static string ConvertJpDateTime3(DateTime dt)
        {
            // Same as ConvertJpDateTime2 without the leading space and without the day part.
            string ggyy = dt.ToString("ggyy年", culture_);
            string mm = dt.ToString("MM", culture_);

            if (mm[0] == '0')
            {
                mm = " " + mm[1];
            }


            return ggyy + mm + "月";
        }

        /* *********************                      *********************
         *                                      *
         * 和暦から日付型への変換
         *                              
         * *********************           *********************/
        public static DateTime ConvertDateTime(string jpDt, string format)
        {
            // The text must match the format exactly, with the year read as an era year; otherwise
            // FormatException is thrown.
            return DateTime.ParseExact(jpDt, format, culture_);
        }


        /* *********************                      *********************
         *                                      *
         * 月末取得
         *                              
         * *********************           *********************/

        public static int GetGetumatsu(int year, int month)
        {
            // DaysInMonth gives 28 to 31, so the round trip through text returns that count
            // unchanged; a month outside 1 to 12 throws ArgumentOutOfRangeException.
            return int.Parse(DateTime.DaysInMonth(year, month).ToString().TrimStart('0'));
        }





        /// <summary>
        /// Relative file paths used afterwards resolve against the executable's folder instead of
        /// the folder the process was started from.
        /// </summary>
        public static void SetCurrentDirectory()
        {
            //カレントディエクトリをEXE格納ディレクトリに設定
            Directory.SetCurrentDirectory(GetAppPath());

        }






        /* *********************                      *********************
         *                                      *
         *  アプリケーション格納フォルダ
         *                              
         * *********************           *********************/
        public static string GetAppPath()
        {
            // GetDirectoryName strips the file name from the started executable's full path.
            return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        }
    }
}
