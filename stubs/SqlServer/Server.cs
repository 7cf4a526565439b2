// SQL Server の代用品 (stubs/SqlServer): Mono の System.Data.SqlClient が使う TDS 7.4 の一部
// (PRELOGIN, LOGIN7, SQL_BATCH, RPC sp_executesql) を受け、各文を SQLite で実行して結果を返す。
// データベースはデータフォルダの <名前>.db。起動: mono SqlServer.exe <ポート> <データフォルダ>
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    public class Server
    {
        private readonly TcpListener listener_;
        private readonly string folder_;

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono SqlServer.exe <port> <data folder>");
                Environment.Exit(2);
            }
            new Server(int.Parse(args[0]), args[1]);
            Console.WriteLine("SqlServer stand-in: 127.0.0.1," + args[0] + " data " + Path.GetFullPath(args[1]));
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>127.0.0.1:port で待ち受けを始める (接続ごとに別スレッド)。</summary>
        public Server(int port, string dataFolder)
        {
            folder_ = dataFolder;
            Directory.CreateDirectory(folder_);
            listener_ = new TcpListener(IPAddress.Loopback, port);
            listener_.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient c = listener_.AcceptTcpClient();
                        new Thread(() => new Session(c, folder_).Run()) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener_.Stop();
        }
    }

    class Session
    {
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private const int PacketSize = 4096;

        private readonly TcpClient client_;
        private readonly Stream io_;
        private readonly string folder_;
        private string database_;
        private SQLiteConnection db_;
        private readonly HashSet<string> attached_ = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public Session(TcpClient client, string folder)
        {
            client_ = client;
            io_ = client.GetStream();
            folder_ = folder;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = Receive(out type)) != null)
                {
                    if (type == 0x12)
                    {
                        // PRELOGIN: VERSION 15.0.2000, ENCRYPTION = NOT_SUP (TLS なし), INSTOPT, THREADID, MARS off
                        Send(new byte[] { 0x00, 0x00, 0x1a, 0x00, 0x06, 0x01, 0x00, 0x20, 0x00, 0x01, 0x02, 0x00, 0x21, 0x00, 0x01,
                            0x03, 0x00, 0x22, 0x00, 0x00, 0x04, 0x00, 0x22, 0x00, 0x01, 0xff, 0x0f, 0x00, 0x07, 0xd0, 0x00, 0x00, 0x02, 0x00, 0x00 });
                    }
                    else if (type == 0x10)
                    {
                        Login(msg);
                    }
                    else if (type == 0x01)
                    {
                        int headers = BitConverter.ToInt32(msg, 0);
                        Execute(Encoding.Unicode.GetString(msg, headers, msg.Length - headers), new List<KeyValuePair<string, object>>(), false);
                    }
                    else if (type == 0x03)
                    {
                        Rpc(msg);
                    }
                    else if (type == 0x06)
                    {
                        // ATTENTION: 取り消しの確認
                        var w = new BinaryWriter(new MemoryStream());
                        // The attention is acknowledged without cancelling anything, because each
                        // earlier message was run to the end before this one was read. SQL Server
                        // instead stops a batch that is still running.
                        Done(w, 0xFD, 0x0020, 0);
                        Send(w);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                if (db_ != null) db_.Dispose();
                client_.Close();
            }
        }

        // 一つのメッセージ (EOM までのパケット) を読む。切断なら null
        private byte[] Receive(out byte type)
        {
            var body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFully(header, 8)) return null;
                type = header[0];
                byte[] part = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(part, part.Length)) return null;
                body.Write(part, 0, part.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        private bool ReadFully(byte[] buf, int count)
        {
            for (int n = 0, r; n < count; n += r)
            {
                if ((r = io_.Read(buf, n, count - n)) == 0) return false;
            }
            return true;
        }

        // 応答 (型 0x04) をパケットに分けて送る
        private void Send(byte[] payload)
        {
            int packetId = 1;
            for (int pos = 0; pos < payload.Length || pos == 0; packetId++)
            {
                int n = Math.Min(PacketSize - 8, payload.Length - pos);
                bool last = pos + n >= payload.Length;
                io_.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)packetId, 0 }, 0, 8);
                io_.Write(payload, pos, n);
                pos += n;
                if (last) break;
            }
            io_.Flush();
        }

        private void Send(BinaryWriter w)
        {
            Send(((MemoryStream)w.BaseStream).ToArray());
        }

        // LOGIN7: Initial Catalog を今のデータベースにする (ファイルがなければ作る)
        private void Login(byte[] msg)
        {
            // Only the Initial Catalog is read from LOGIN7. The user name and password are
            // skipped, so this stub accepts any credentials, while SQL Server rejects a login it
            // cannot authenticate.
            database_ = Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, 68), BitConverter.ToUInt16(msg, 70) * 2);
            if (database_ == "") database_ = "master";
            // A database name with no file gets a new empty file when SQLite opens it. SQL Server
            // instead refuses a login to a database that does not exist.
            db_ = new SQLiteConnection("Data Source=" + DbPath(database_));
            db_.Open();

            var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            EnvChange(w, 1, BVarChar(database_), BVarChar("master"));
            EnvChange(w, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
            EnvChange(w, 2, BVarChar("us_english"), BVarChar(""));
            EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
            // LOGINACK always reports TDS 7.4 and version 15.0.2000, whatever is asked, while SQL
            // Server reports its own version.
            byte[] ack = new byte[] { 1, 0x74, 0, 0, 0x04 }.Concat(BVarChar("Microsoft SQL Server")).Concat(new byte[] { 15, 0, 0x07, 0xD0 }).ToArray();
            w.Write((byte)0xAD);
            w.Write((ushort)ack.Length);
            w.Write(ack);
            Done(w, 0xFD, 0, 0);
            Send(w);
        }

        private string DbPath(string name)
        {
            return Path.Combine(folder_, name + ".db");
        }

        // RPC: sp_executesql (第1引数 = 文, 第2引数 = 引数の宣言, 以降 = 名前付きの値)
        private void Rpc(byte[] msg)
        {
            var args = new List<KeyValuePair<string, object>>();
            try
            {
                int pos = BitConverter.ToInt32(msg, 0);
                int nameLen = BitConverter.ToUInt16(msg, pos);
                pos += 2;
                if (nameLen == 0xFFFF ? BitConverter.ToUInt16(msg, pos) != 10 : Encoding.Unicode.GetString(msg, pos, nameLen * 2) != "sp_executesql")
                {
                    throw new NotSupportedException("only sp_executesql is supported");
                }
                pos += (nameLen == 0xFFFF ? 2 : nameLen * 2) + 2;
                while (pos < msg.Length)
                {
                    string name = Encoding.Unicode.GetString(msg, pos + 1, msg[pos] * 2);
                    pos += 1 + msg[pos] * 2 + 1;
                    args.Add(new KeyValuePair<string, object>(name, ReadValue(msg, ref pos)));
                }
            }
            catch (Exception e)
            {
                Error(e.Message, true);
                return;
            }
            Execute((string)args[0].Value, args.Skip(2).ToList(), true);
        }

        // 引数の TYPE_INFO と値 (NVARCHAR, NCHAR, NTEXT, INTN, BITN, FLTN)
        private static object ReadValue(byte[] m, ref int pos)
        {
            byte type = m[pos++];
            if (type == 0xE7 || type == 0xEF)
            {
                int max = BitConverter.ToUInt16(m, pos);
                pos += 2 + 5;
                if (max != 0xFFFF)
                {
                    int len = BitConverter.ToUInt16(m, pos);
                    pos += 2;
                    if (len == 0xFFFF) return null;
                    pos += len;
                    return Encoding.Unicode.GetString(m, pos - len, len);
                }
                // PLP (nvarchar(max)): 全長 8 バイト、続いて長さ付きの塊、長さ 0 で終わり
                ulong total = BitConverter.ToUInt64(m, pos);
                pos += 8;
                if (total == ulong.MaxValue) return null;
                var s = new MemoryStream();
                for (int len; (len = BitConverter.ToInt32(m, pos)) != 0; pos += len)
                {
                    pos += 4;
                    s.Write(m, pos, len);
                }
                pos += 4;
                return Encoding.Unicode.GetString(s.ToArray());
            }
            if (type == 0x63)
            {
                // NTEXT (長い文): 最大長 4 バイト, 照合順序, 長さ 4 バイトと値
                int len = BitConverter.ToInt32(m, pos + 4 + 5);
                pos += 4 + 5 + 4 + Math.Max(len, 0);
                return len < 0 ? null : Encoding.Unicode.GetString(m, pos - len, len);
            }
            if (type == 0x26 || type == 0x68 || type == 0x6D)
            {
                int n = m[pos + 1];
                pos += 2 + n;
                if (n == 0) return null;
                if (type == 0x6D) return n == 4 ? BitConverter.ToSingle(m, pos - n) : BitConverter.ToDouble(m, pos - n);
                return n == 1 ? m[pos - 1] : n == 2 ? BitConverter.ToInt16(m, pos - n) : n == 4 ? BitConverter.ToInt32(m, pos - n) : (object)BitConverter.ToInt64(m, pos - n);
            }
            throw new NotSupportedException("parameter type 0x" + type.ToString("x2") + " is not supported");
        }

        // 文 (複数可) を SQLite で実行し、結果セットごとに COLMETADATA, ROW, DONE を返す
        private void Execute(string sql, List<KeyValuePair<string, object>> args, bool rpc)
        {
            var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            try
            {
                var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                // Statements are run by SQLite after the text is rewritten, so only the T-SQL that
                // TSql.ToSQLite rewrites behaves as in SQL Server. Anything else is passed to
                // SQLite as it stands and follows SQLite's rules or fails.
                string text = TSql.ToSQLite(sql, database_, names);
                Attach(names);
                using (var cmd = new SQLiteCommand(text, db_))
                {
                    foreach (var a in args) cmd.Parameters.AddWithValue(a.Key, a.Value);
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (r.FieldCount > 0) Done(w, rpc ? 0xFF : 0xFD, 0x0011, Result(w, r));
                        } while (r.NextResult());
                        if (!rpc) Done(w, 0xFD, r.RecordsAffected >= 0 ? 0x0010 : 0, Math.Max(r.RecordsAffected, 0));
                    }
                }
                if (rpc)
                {
                    w.Write((byte)0x79);
                    w.Write(0);
                    Done(w, 0xFE, 0, 0);
                }
                Send(w);
            }
            catch (Exception e)
            {
                Error(e.Message, rpc);
            }
        }

        // 文が使うデータベースだけを ATTACH しておく (SQLite の上限は 10)
        private void Attach(HashSet<string> names)
        {
            foreach (string name in attached_.Where(n => !names.Contains(n)).ToList())
            {
                new SQLiteCommand("detach database \"" + name + "\"", db_).ExecuteNonQuery();
                attached_.Remove(name);
            }
            foreach (string name in names.Where(n => !attached_.Contains(n)))
            {
                if (!File.Exists(DbPath(name))) throw new Exception("Database '" + name + "' does not exist.");
                var cmd = new SQLiteCommand("attach database @file as \"" + name + "\"", db_);
                cmd.Parameters.AddWithValue("@file", DbPath(name));
                cmd.ExecuteNonQuery();
                attached_.Add(name);
            }
        }

        // 一つの結果セット。列の型は値から決める (整数, 実数, 文字列。すべて null なら文字列)
        private static long Result(BinaryWriter w, SQLiteDataReader r)
        {
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    switch (r.GetFieldAffinity(i))
                    {
                        case TypeAffinity.Int64: row[i] = r.GetInt64(i); break;
                        case TypeAffinity.Double: row[i] = r.GetDouble(i); break;
                        case TypeAffinity.Null: row[i] = null; break;
                        default: row[i] = r.GetValue(i) is byte[] b ? Encoding.UTF8.GetString(b) : r.GetString(i); break;
                    }
                }
                rows.Add(row);
            }

            w.Write((byte)0x81);
            w.Write((ushort)r.FieldCount);
            var kinds = new char[r.FieldCount];
            for (int i = 0; i < kinds.Length; i++)
            {
                var values = rows.Select(x => x[i]).Where(v => v != null).ToList();
                kinds[i] = values.Any(v => v is string) ? (values.Any(v => Convert.ToString(v).Length > 4000) ? 'M' : 'S')
                    : values.Any(v => v is double) ? 'F'
                    : values.Count == 0 ? 'S'
                    : values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? 'I' : 'L';
                w.Write(0);
                w.Write((ushort)0x0009);
                switch (kinds[i])
                {
                    case 'I': w.Write(new byte[] { 0x26, 4 }); break;
                    case 'L': w.Write(new byte[] { 0x26, 8 }); break;
                    case 'F': w.Write(new byte[] { 0x6D, 8 }); break;
                    default:
                        w.Write((byte)0xE7);
                        w.Write((ushort)(kinds[i] == 'M' ? 0xFFFF : 8000));
                        w.Write(Collation);
                        break;
                }
                w.Write(BVarChar(r.GetName(i)));
            }

            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    object v = row[i];
                    if (kinds[i] == 'I' || kinds[i] == 'L' || kinds[i] == 'F')
                    {
                        byte[] b = v == null ? new byte[0] : kinds[i] == 'I' ? BitConverter.GetBytes((int)(long)v)
                            : kinds[i] == 'L' ? BitConverter.GetBytes((long)v) : BitConverter.GetBytes(Convert.ToDouble(v));
                        w.Write((byte)b.Length);
                        w.Write(b);
                        continue;
                    }
                    byte[] s = v == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    if (kinds[i] == 'S')
                    {
                        w.Write((ushort)(s == null ? 0xFFFF : s.Length));
                        if (s != null) w.Write(s);
                    }
                    else if (s == null)
                    {
                        w.Write(ulong.MaxValue);
                    }
                    else
                    {
                        w.Write((ulong)s.Length);
                        if (s.Length > 0)
                        {
                            w.Write(s.Length);
                            w.Write(s);
                        }
                        w.Write(0);
                    }
                }
            }
            return rows.Count;
        }

        // ERROR トークン (SqlClient は SqlException を投げる) とエラー付きの DONE
        private void Error(string message, bool rpc)
        {
            var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            var e = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            e.Write(50000);
            e.Write((byte)1);
            e.Write((byte)16);
            e.Write((ushort)message.Length);
            e.Write(Encoding.Unicode.GetBytes(message));
            e.Write(BVarChar("SqlServer"));
            e.Write(BVarChar(""));
            e.Write(1);
            byte[] token = ((MemoryStream)e.BaseStream).ToArray();
            w.Write((byte)0xAA);
            w.Write((ushort)token.Length);
            w.Write(token);
            Done(w, rpc ? 0xFE : 0xFD, 0x0002, 0);
            Send(w);
        }

        private static void Done(BinaryWriter w, int token, int status, long count)
        {
            w.Write((byte)token);
            w.Write((ushort)status);
            w.Write((ushort)0xC1);
            w.Write(count);
        }

        private static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        private static byte[] BVarChar(string s)
        {
            return new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();
        }
    }
}
