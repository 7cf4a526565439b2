// SQL Server の代用品 (stubs/SqlServer): プログラムの文が使う T-SQL だけを SQLite の SQL に書き換える。
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SqlServer
{
    public static class TSql
    {
        /// <summary>
        /// sql を SQLite の SQL にする。db.dbo.table は "db".table (今のデータベースなら main.table) になり、
        /// 使われたデータベース名は databases に入る。
        /// </summary>
        public static string ToSQLite(string sql, string current, ISet<string> databases)
        {
            // 文字列リテラルを \u0001番号\u0001 に置き換えてから書き換え、最後に戻す
            var literals = new List<string>();
            string s = Regex.Replace(sql, "'(?:[^']|'')*'", m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0001"; });

            s = Regex.Replace(s, @"\b(\w+)\.dbo\.", m =>
            {
                string db = m.Groups[1].Value;
                if (string.Equals(db, current, StringComparison.OrdinalIgnoreCase)) return "main.";
                databases.Add(db);
                return "\"" + db + "\".";
            }, RegexOptions.IgnoreCase);
            // 文字列の連結: リテラルと隣り合う + を || に
            s = Regex.Replace(s, @"(\u0001\d+\u0001)\s*\+", "$1 ||");
            s = Regex.Replace(s, @"\+(\s*\u0001\d+\u0001)", "||$1");
            s = Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bsubstring\s*\(", "substr(", RegexOptions.IgnoreCase);
            // len(x) は末尾の空白を数えない: length(rtrim(x))
            s = Wrap(s, @"\blen\s*\(", "length(rtrim(", "))");
            s = Wrap(s, @"\bconvert\s*\(\s*int\s*,", "cast(", " as integer)");
            // select top n ... → その select の終わり (閉じ括弧か ; か文末) に limit n
            Match t;
            while ((t = Regex.Match(s, @"\bselect\s+top\s+(\d+)\s", RegexOptions.IgnoreCase)).Success)
            {
                int end = End(s, t.Index + t.Length, false);
                s = s.Substring(0, end) + " limit " + t.Groups[1].Value + " " + s.Substring(end);
                s = s.Remove(t.Index, t.Length).Insert(t.Index, "select ");
            }
            return Regex.Replace(s, @"\u0001(\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        // pattern で始まる呼び出しを head ... tail に置き換える (tail は対応する閉じ括弧の代わり)
        static string Wrap(string s, string pattern, string head, string tail)
        {
            Match m;
            while ((m = Regex.Match(s, pattern, RegexOptions.IgnoreCase)).Success)
            {
                int close = End(s, m.Index + m.Length, true);
                s = s.Substring(0, m.Index) + head + s.Substring(m.Index + m.Length, close - m.Index - m.Length) + tail + s.Substring(close + 1);
            }
            return s;
        }

        // from から見て外側の括弧が閉じる位置 (paren が false なら ; か文末でも止まる)
        static int End(string s, int from, bool paren)
        {
            int depth = 0;
            for (int i = from; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && depth-- == 0) return i;
                else if (s[i] == ';' && depth == 0 && !paren) return i;
            }
            if (paren) throw new FormatException("Incorrect syntax: missing ')'");
            return s.Length;
        }
    }
}
