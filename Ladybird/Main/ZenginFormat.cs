/*
 * Builds, reads and writes a fixed-length Zengin transfer file: a header record, data records, a
 * trailer record and an end record, each optionally followed by a line break, with an optional
 * end-of-file byte after them all. Records come in through addHeader and add, and add keeps the
 * trailer's running count and total amount current. SaveToFile writes the sections in that order
 * with one shared break style. LoadFromFile detects the break from the header and reads every
 * later record with the same stride, dispatching on its first character. CheckFileSakusei and
 * CheckFileTeisyutu inspect the header, then load the whole file and classify it by the trailer's
 * result fields.
 */
using System;
using System.Text;

namespace Ladybird.Main
{
    /// <summary>
    /// 全国銀行協会集中決済システム（全銀EDI）
    /// </summary>
    public class ZenginFormat : ZenginFormatBase
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        public const string ZENGIN_FILE_NAME = "502001910000.txt";

        /// <summary>
        /// ヘッダ
        /// </summary>
        private ZenginFormatHeader Header_;
        /// <summary>
        /// データ
        /// </summary>
        private ZenginFormatDataList DataLst_;
        /// <summary>
        /// トレーラ
        /// </summary>
        private ZenginFormatTrailer Trailer_;
        /// <summary>
        /// エンド
        /// </summary>
        private ZenginFormatEnd End_;
        /// <summary>
        /// 改行コードを挿入するかどうかのフラグ
        /// </summary>
        private bool FormatCr_;
        /// <summary>
        /// 終端文字を出力するかどうか
        /// </summary>
        private bool FormatEof_;
        /// <summary>
        /// 改行コードの種類
        /// <para>0=なし、1=LF or CR、2=CRLf</para>
        /// </summary>
        private int FormatCrType_;

        /// <summary>
        /// 改行コードを挿入するかどうかのフラグ
        /// </summary>
        public bool FormatCr
        {
            get { return this.FormatCr_; }
            set
            {
                this.FormatCr_ = value;
                // Turning the flag off zeroes the type, and turning it on forces CRLF, so any type
                // set earlier is overwritten. Assign FormatCrType after FormatCr when another type
                // is wanted.
                if (!value)
                {
                    this.FormatCrType = 0;
                }
                else
                {
                    this.FormatCrType = (int)CrDefineData.CRLF;
                }
            }
        }
        /// <summary>
        /// 終端文字を出力するかどうかのフラグ
        /// </summary>
        public bool FormatEof
        {
            get { return this.FormatEof_; }
            set { this.FormatEof_ = value; }
        }
        /// <summary>
        /// 改行コードの種類
        /// <para>0=なし、1=LF or CR、2=CRLf</para>
        /// </summary>
        public int FormatCrType
        {
            get { return this.FormatCrType_; }
            set { this.FormatCrType_ = value; }
        }

        /// <summary>
        /// データクラスへの参照
        /// </summary>
        public ZenginFormatDataList DataList
        {
            get { return DataLst_; }
        }

        public ZenginFormatHeader Header
        {
            get { return Header_; }
        }

        public ZenginFormatTrailer Trailer
        {
            get { return Trailer_; }
        }

        /// <summary>
        /// エラーチェック結果
        /// </summary>
        public bool Error
        {
            get
            {
                // Only the data records' check result is reported; the header and trailer are not
                // examined here.
                return DataList.Error;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ZenginFormat()
        {
            // The four section objects are created once and reused; Clear empties them instead of
            // replacing them.
            this.Header_ = new ZenginFormatHeader();
            this.DataLst_ = new ZenginFormatDataList();
            this.Trailer_ = new ZenginFormatTrailer();
            this.End_ = new ZenginFormatEnd();
            this.FormatCr = false;
            this.FormatEof = false;
            // Order matters here: FormatCr false zeroes the type, and this line then sets CRLF
            // while FormatCr stays false. The save methods pass only FormatCrType to GetByteData,
            // so a fresh instance saves with the CRLF type.
            this.FormatCrType = (int)CrDefineData.CRLF;
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // Empties all four sections; the three format settings are left unchanged.
            this.Header_.Clear();
            this.DataLst_.Clear();
            this.Trailer_.Clear();
            this.End_.Clear();
        }

        /// <summary>
        /// ヘッダ追加関数
        /// </summary>
        /// <param name="ItakuCode">依頼者コード</param>
        /// <param name="ItakuYomi">依頼者名称</param>
        /// <param name="HikiotoshiTuki">引落し日（月）</param>
        /// <param name="HikiotoshiHi">引落し日（日）</param>
        /// <param name="KinyuBankCode">被仕向銀行コード</param>
        /// <param name="KinyuBankYomi">被仕向銀行名</param>
        /// <param name="KinyuBranchCode">被仕向支店代号</param>
        /// <param name="KinyuBranchYomi">被仕向支店名</param>
        /// <param name="KinyuYokinSyumoku">預金科目</param>
        /// <param name="KinyuKozaNo">口座番号</param>
        /// <param name="SaiHikiotoshiTuki">再振替日（月）</param>
        /// <param name="SaiHikiotoshiHi">再振替日（日）</param>
        public void addHeader(string ItakuCode, string ItakuYomi,
                                string HikiotoshiTuki, string HikiotoshiHi,
                                string KinyuBankCode, string KinyuBankYomi,
                                string KinyuBranchCode, string KinyuBranchYomi,
                                string KinyuYokinSyumoku, string KinyuKozaNo,
                                string SaiHikiotoshiTuki, string SaiHikiotoshiHi)
        {
            // Month and day are zero-padded to two digits and joined, so "4" and "5" give "0405".
            string hikiotoshiDay = HikiotoshiTuki.PadLeft(2, '0') + HikiotoshiHi.PadLeft(2, '0');

            string hikiotoshiDay2nd;
            // A second withdrawal date is filled in only for BANK_CODE_YUTYO, and only when both
            // its month and day are non-empty. Every other case puts four spaces in its place, so
            // the field width stays fixed.
            if (KinyuBankCode != BANK_CODE_YUTYO)
            {
                //ゆうちょ銀行以外
                hikiotoshiDay2nd = "";
                hikiotoshiDay2nd = hikiotoshiDay2nd.PadLeft(4, ' ');
            }
            else
            {
                //ゆうちょ銀行の場合
                if (SaiHikiotoshiTuki == "" || SaiHikiotoshiHi == "")
                {
                    //再振替日なし
                    hikiotoshiDay2nd = "";
                    hikiotoshiDay2nd = hikiotoshiDay2nd.PadLeft(4, ' ');
                }
                else
                {
                    //再振替日あり
                    hikiotoshiDay2nd = SaiHikiotoshiTuki.PadLeft(2, '0') + SaiHikiotoshiHi.PadLeft(2, '0');
                }
            }

            // The header receives the two joined date strings; all other arguments are passed
            // through unchanged.
            this.Header_.add(ItakuCode, ItakuYomi,
                                hikiotoshiDay, KinyuBankCode, KinyuBankYomi,
                                KinyuBranchCode, KinyuBranchYomi,
                                KinyuYokinSyumoku, KinyuKozaNo, hikiotoshiDay2nd);
        }

        /// <summary>
        /// データ追加関数
        /// </summary>
        /// <param name="item">抽出データ</param>
        public void add(ZenginFormatData item)
        {
            // The record is stored before the totals are updated. Adding straight through DataList
            // skips CalPrice, so the trailer totals would then leave that record out.
            DataLst_.Add(item);
            CalPrice(item);
        }

        /// <summary>
        /// 金額計算
        /// </summary>
        /// <param name="item"></param>
        private void CalPrice(ZenginFormatData item)
        {
            // Reads the trailer's current count and amount back from their zero-padded strings,
            // adds one record and this item's amount, and stores both through SetPrice. For
            // example, count "0003", amount "0001500" and item "0000200" give 4 and 1700.
            int count = 1;
            int price = 0;
            int sumCount = 0;
            int sumPrice = 0;

            //引落し金額
            if (item.HikiotoshiKingaku.TrimStart(new char[] { '0' }) != "")
            {
                // An all-zero string trims to empty and counts as 0, because int.Parse would
                // reject the empty string.
                price = int.Parse(item.HikiotoshiKingaku.TrimStart(new char[] { '0' }));
            }
            //合計件数（総件数）
            if (this.Trailer_.GoukeiKensuu.TrimStart(new char[] { '0' }) != "")
            {
                sumCount = int.Parse(this.Trailer_.GoukeiKensuu.TrimStart(new char[] { '0' }));
            }
            //引落し金額
            if (this.Trailer_.GoukeiKingaku.TrimStart(new char[] { '0' }) != "")
            {
                sumPrice = int.Parse(this.Trailer_.GoukeiKingaku.TrimStart(new char[] { '0' }));
            }

            sumCount += count;  //件数　1固定
            sumPrice += price;  //金額

            this.Trailer_.SetPrice(sumCount, sumPrice);
        }

        /// <summary>
        /// ファイルからの読み込み
        /// </summary>
        /// <param name="FilePathName"></param>
        /// <returns>0=OK、-1 on error</returns>
        public int LoadFromFile(string FilePathName)
        {
            // Returns -1 when the file is missing, -2 when ReadHeader or ReadData reports a
            // failure, -3 when an exception reaches this method, and 0 otherwise.
            int result = 0;

            // Clear runs first, so earlier content is dropped even when the load then fails.
            Clear();

            if (!System.IO.File.Exists(FilePathName))
            {
                //ファイルが存在しない
                result = -1;
            }
            else
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(FilePathName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    try
                    {
                        long fileSize = fs.Length;
                        // The loop budget starts at the full file length, and each pass subtracts
                        // one stride. The stride is the value ReadHeader returned: the header
                        // record's length plus its line break.
                        long reading = fileSize;
                        int read;
                        long readlen = 0;
                        if ((read = this.ReadHeader(fs)) < 0)
                        {
                            result = -2;
                        }
                        else
                        {
                            while (reading > 0)
                            {
                                // read is passed back in unchanged, so every later record is read
                                // with the header's stride; ReadData returns that same length on
                                // success.
                                if ((read = this.ReadData(fs, read)) < 0)
                                {
                                    result = -2;
                                    break;
                                }

                                readlen += read;
                                reading -= read;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The message box reports the failure here, so the caller receives only
                        // the -3 code.
                        System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        result = -3;
                    }
                    finally
                    {
                        fs.Close();
                    }
                }
            }

            return (result);
        }

        /// <summary>
        /// ヘッダ読み込み
        /// </summary>
        /// <param name="fs"></param>
        /// <returns>読み込んだ長さ、0未満をエラー</returns>
        private int ReadHeader(System.IO.FileStream fs)
        {
            // Starts from RECORD_LENGTH and adds the bytes of any line break found after the
            // header; the sum becomes the stride for all later records.
            int result = RECORD_LENGTH;

            // Resets the break setting before detection; its setter also zeroes FormatCrType.
            this.FormatCr = false;

            byte[] data = new byte[RECORD_LENGTH];
            byte[] cr = new byte[2];

            try
            {
                // Two bytes beyond the record are read ahead to look for a line break; those that
                // are not part of a break are given back below by moving Position.
                fs.Read(data, 0, data.Length);
                fs.Read(cr, 0, 2);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                result = -1;
            }

            if (result >= 0)
            {
                this.FormatCrType = 0;
                // CR LF is tested first, so a lone CR or LF is type 1 and CR LF is type 2.
                if (cr[0] == 0x0D && cr[1] == 0x0A)
                {
                    this.FormatCrType = (int)CrDefineData.CRLF;
                    this.FormatCr = true;
                }
                else if (cr[0] == 0x0A || cr[0] == 0x0D)
                {
                    this.FormatCrType = (int)CrDefineData.CR_LF;
                    this.FormatCr = true;
                }

                if (this.FormatCrType == 0)
                {
                    // Without a line break, both extra bytes belong to the next record, so they
                    // are handed back and the stride stays at the bare record length.
                    fs.Position -= 2;   //ファイルポインタを2byte戻す
                }
                else if (this.FormatCrType == (int)CrDefineData.CR_LF)
                {
                    fs.Position -= 1;   //ファイルポインタを1byte戻す
                    result += 1;
                    this.FormatCr = true;
                }
                else if (this.FormatCrType == (int)CrDefineData.CRLF)
                {
                    // The two break bytes stay consumed and are added to the stride.
                    result += 2;
                    this.FormatCr = true;
                }

                // The header is parsed from the record bytes alone; the break bytes are never part
                // of it.
                this.Header_.ByteToItem(data);
            }

            return (result);
        }

        /// <summary>
        /// データ読み込み
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="readSize">ヘッダで読み込んだ長さ</param>
        /// <returns>読み込んだ長さ、0未満をエラー</returns>
        private int ReadData(System.IO.FileStream fs, int readSize)
        {
            // readSize includes any line break, so each read takes one record plus its trailing
            // break, and the break ends up at the end of data.
            int result = readSize;
            byte[] data = new byte[readSize];

            try
            {
                fs.Read(data, 0, data.Length);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                result = -1;
            }

            if (result >= 0)
            {
                // The first byte gives the record's kind. Kinds other than data, trailer and end,
                // including the header kind, are skipped without error, while their length still
                // counts against the loop budget.
                string Kubun = ByteToStr(data, 0, 1);
                switch (Kubun)
                {
                    case DATA_KUBUN_DATA:
                        // Data records go straight into the list, not through ZenginFormat.add, so
                        // CalPrice does not run; the trailer read from the file supplies the
                        // totals.
                        this.DataLst_.add(data);
                        break;
                    case DATA_KUBUN_TRAILER:
                        this.Trailer_.ByteToItem(data);
                        break;
                    case DATA_KUBUN_END:
                        this.End_.ByteToItem(data);
                        break;
                }
            }

            return (result);
        }

        /// <summary>
        /// ファイルへの出力
        /// </summary>
        /// <param name="FilePathName"></param>
        /// <returns>0=OK、-1 on error</returns>
        public int SaveToFile(string FilePathName)
        {
            int result = 0;

            // FileMode.Create replaces an existing file. Opening the file is outside every try
            // block, so a failure to open propagates to the caller.
            using (System.IO.FileStream fs = new System.IO.FileStream(FilePathName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                // Sections are written in file order, and the chain stops at the first failing
                // one, leaving a partial file on disk; every failure maps to -1.
                if (this.SaveHeader(fs) < 0)
                {
                    result = -1;
                }
                else if (this.SaveData(fs) <0)
                {
                    result = -1;
                }
                else if (this.SaveTrailer(fs) < 0)
                {
                    result = -1;
                }
                else if (this.SaveEnd(fs) < 0)
                {
                    result = -1;
                }
                else if (this.SaveEof(fs) < 0)
                {
                    result = -1;
                }

                fs.Close();
            }

            return (result);
        }

        /// <summary>
        /// ヘッダ、ファイルストリームに出力
        /// </summary>
        /// <param name="fs"></param>
        /// <returns>0=OK、-1 on error</returns>
        private int SaveHeader(System.IO.FileStream fs)
        {
            int result = 0;

            try
            {
                // Every section is serialized with the same FormatCrType, so all records in one
                // file share a single break style.
                byte[] data = this.Header_.GetByteData(this.FormatCrType);
                fs.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                result = -1;
            }

            return (result);
        }

        /// <summary>
        /// データ、ファイルストリームに出力
        /// </summary>
        /// <param name="fs"></param>
        /// <returns>0=OK、-1 on error</returns>
        private int SaveData(System.IO.FileStream fs)
        {
            int result = 0;

            // Writing stops at the first record that fails; records already written stay in the
            // stream.
            foreach (ZenginFormatData i in this.DataLst_)
            {
                try
                {
                    byte[] data = i.GetByteData(this.FormatCrType);
                    fs.Write(data, 0, data.Length);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    result = -1;
                    break;
                }
            }

            return (result);
        }

        /// <summary>
        /// トレーラ、ファイルストリームに出力
        /// </summary>
        /// <param name="fs"></param>
        /// <returns>0=OK、-1 on error</returns>
        private int SaveTrailer(System.IO.FileStream fs)
        {
            int result = 0;

            try
            {
                byte[] data = this.Trailer_.GetByteData(this.FormatCrType);
                fs.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                result = -1;
            }

            return (result);
        }

        /// <summary>
        /// エンド、ファイルストリームに出力
        /// </summary>
        /// <param name="fs"></param>
        /// <returns>-1 on error</returns>
        private int SaveEnd(System.IO.FileStream fs)
        {
            int result = 0;

            try
            {
                byte[] data = this.End_.GetByteData(this.FormatCrType);
                fs.Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                result  = -1;
            }

            return (result);
        }

        /// <summary>
        /// 終端文字、ファイルストリームに出力
        /// </summary>
        /// <param name="fs"></param>
        /// <returns>0=OK、-1 on error</returns>
        private int SaveEof(System.IO.FileStream fs)
        {
            int result = 0;

            // The end marker is written only when FormatEof is set; otherwise the method succeeds
            // without writing anything.
            if (this.FormatEof)
            {
                try
                {
                    Encoding enc = Encoding.GetEncoding("Shift_JIS");

                    // The 0x1A control character encodes to that single byte in Shift_JIS, so
                    // exactly one byte is appended after the end record.
                    byte[] data = enc.GetBytes(((char)0x1A).ToString());
                    fs.Write(data, 0, data.Length);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    result = -1;
                }
            }

            return (result);
        }

        /// <summary>
        /// 依頼書作成ファイル取込みファイルのチェック
        /// <para></para>
        /// <para>1:指定されたファイルは処理済ファイルです</para>
        /// <para>2:指定されたファイルは作成可能なファイルです</para>
        /// </summary>
        /// <param name="FilePathName"></param>
        /// <returns>0以下をエラー</returns>
        public int CheckFileSakusei(string FilePathName)
        {
            // Returns -1 for a missing file and -2 when the header cannot be read. It returns 1
            // for a file under 480 bytes, a first record that is not a header, or a different type
            // code, and -4 when the full load fails. It returns -3 on an exception, 2 when any
            // trailer result field is non-zero, and 0 when the load succeeds but every result
            // field is zero.
            int result = 0;

            Clear();

            if (!System.IO.File.Exists(FilePathName))
            {
                //ファイルが存在しない

                result = -1;
            }
            else
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(FilePathName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    try
                    {
                        //ファイルの長さ
                        long fileSize = fs.Length;
                        //ファイル読込
                        int hdrRead;

                        // Only the header is read through this stream; the full load later opens
                        // the same file a second time for reading.
                        if ((hdrRead = this.ReadHeader(fs)) < 0)
                        {
                            result = -2;
                        }
                        else
                        {
                            if (hdrRead < RECORD_LENGTH)
                            {
                                //ヘッダのデータがない

                                result = 1;
                            }
                            else if (fileSize < 480)
                            {
                                //データがない

                                result = 1;
                            }
                            else
                            {
                                // The first character must be the header kind and the type code
                                // must equal SYUBETSU_CODE; any other file is reported as 1
                                // without being loaded.
                                if (this.Header_.DataKubun != DATA_KUBUN_HEADER)
                                {
                                    //1:旧口座登録データ

                                    result = 1;
                                }
                                else if (this.Header_.SyubetsuCode != ZenginFormatBase.SYUBETSU_CODE)
                                {
                                    //92:統合ファイル
                                    //94:入出力データが混合ファイル（再振替不能対象分）
                                    //生成済み
                                    //2:再振替依頼書受信データ
                                    //4:再振替不能データ

                                    result = 1;
                                }
                                else
                                {
                                    this.Header.Clear();
                                    // The 0 returned by a successful load stays in result unless
                                    // the trailer test below changes it.
                                    if ((result = this.LoadFromFile(FilePathName)) < 0)
                                    {
                                        result = -4;
                                    }
                                    else
                                    {
                                        //振替不能件数，金額，振替済件数，金額が有る

                                        if (this.Trailer_.FurikaeFunouKensuu.TrimStart(new char[] { '0' }).Trim() != ""
                                            || this.Trailer_.FurikaeFunouKingaku.TrimStart(new char[] { '0' }).Trim() != ""
                                            || this.Trailer_.FurikaeZumiKensuu.TrimStart(new char[] { '0' }).Trim() != ""
                                            || this.Trailer_.FurikaeZumiKingaku.TrimStart(new char[] { '0' }).Trim() != "")
                                        {

                                            // TrimStart followed by Trim turns all-zero and
                                            // all-space fields into empty, so "000000" and "
                                            // " count as empty while "000120" becomes "120"; any
                                            // non-empty field gives 2.
                                            result = 2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Exceptions raised inside the nested LoadFromFile are caught there, so
                        // this handler sees only failures from this method's own steps.
                        System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        result = -3;
                    }
                    finally
                    {
                        fs.Close();
                    }
                }
            }

            return (result);
        }

        /// <summary>
        /// 依頼書作成ファイル取込みファイルのチェック
        /// <para></para>
        /// <para>1:指定されたファイルは処理済ファイルです</para>
        /// <para>2:指定されたファイルは作成可能なファイルです</para>
        /// </summary>
        /// <param name="FilePathName"></param>
        /// <returns>0以下をエラー</returns>
        public int CheckFileTeisyutu(string FilePathName)
        {
            // Same steps and return codes as CheckFileSakusei; only the final trailer test is
            // reversed.
            int result = 0;

            Clear();

            if (!System.IO.File.Exists(FilePathName))
            {
                //ファイルが存在しない

                result = -1;
            }
            else
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(FilePathName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    try
                    {
                        //ファイルの長さ
                        long fileSize = fs.Length;
                        //ファイル読込
                        int hdrRead;

                        if ((hdrRead = this.ReadHeader(fs)) < 0)
                        {
                            result = -2;
                        }
                        else
                        {
                            if (hdrRead < RECORD_LENGTH)
                            {
                                //ヘッダのデータがない

                                result = 1;
                            }
                            else if (fileSize < 480)
                            {
                                //データがない

                                result = 1;
                            }
                            else
                            {
                                if (this.Header_.DataKubun != DATA_KUBUN_HEADER)
                                {
                                    //1:旧口座登録データ

                                    result = 1;
                                }
                                else if (this.Header_.SyubetsuCode != ZenginFormatBase.SYUBETSU_CODE)
                                {
                                    //92:統合ファイル
                                    //94:入出力データが混合ファイル（再振替不能対象分）
                                    //生成済み
                                    //2:再振替依頼書受信データ
                                    //4:再振替不能データ

                                    result = 1;
                                }
                                else
                                {
                                    this.Header.Clear();
                                    if ((result = this.LoadFromFile(FilePathName)) < 0)
                                    {
                                        result = -4;
                                    }
                                    else
                                    {
                                        //振替不能件数，金額，振替済件数，金額が無い

                                        if (this.Trailer_.FurikaeFunouKensuu.TrimStart(new char[] { '0' }).Trim() == ""
                                            && this.Trailer_.FurikaeFunouKingaku.TrimStart(new char[] { '0' }).Trim() == ""
                                            && this.Trailer_.FurikaeZumiKensuu.TrimStart(new char[] { '0' }).Trim() == ""
                                            && this.Trailer_.FurikaeZumiKingaku.TrimStart(new char[] { '0' }).Trim() == "")
                                        {

                                            // Here 2 requires all four trailer result fields to be
                                            // zero or blank; a file with any result recorded stays
                                            // at 0.
                                            result = 2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message, "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        result = -3;
                    }
                    finally
                    {
                        fs.Close();
                    }
                }
            }

            return (result);
        }

        /// <summary>
        /// 全銀：振替結果コードの変換
        /// </summary>
        /// <param name="FurikaeKekkaCode"></param>
        /// <returns></returns>
        public static string CvZenginFurikaeKekkaCode(string FurikaeKekkaCode)
        {
            // Maps a one-character code to its labelled text; any other value, including null or a
            // padded one such as " 1", gives the empty string.
            string result = "";
            if (FurikaeKekkaCode == "0")
            {
                result = "0:振替済";
            }
            else if (FurikaeKekkaCode == "1")
            {
                result = "1:資金不足";
            }
            else if (FurikaeKekkaCode == "2")
            {
                result = "2:取引なし";
            }
            else if (FurikaeKekkaCode == "3")
            {
                result = "3:振替停止";
            }
            else if (FurikaeKekkaCode == "4")
            {
                result = "4:依頼書無";
            }
            else if (FurikaeKekkaCode == "8")
            {
                result = "8:振替停止";
            }
            else if (FurikaeKekkaCode == "9")
            {
                result = "9:その他";
            }
            return (result);
        }

        /// <summary>
        /// ゆうちょ：振替結果コードの変換
        /// </summary>
        /// <param name="FurikaeKekkaCode"></param>
        /// <returns></returns>
        public static string CvYuchoFurikaeKekkaCode(string FurikaeKekkaCode)
        {
            // Uses its own table: codes 4 and above differ from the general mapping, and code 9
            // has no entry, so it gives the empty string.
            string result = "";
            if (FurikaeKekkaCode == "0")
            {
                result = "0:振替済";
            }
            else if (FurikaeKekkaCode == "1")
            {
                result = "1:資金不足";
            }
            else if (FurikaeKekkaCode == "2")
            {
                result = "2:取引なし";
            }
            else if (FurikaeKekkaCode == "3")
            {
                result = "3:振替停止";
            }
            else if (FurikaeKekkaCode == "4")
            {
                result = "4:預金取消";
            }
            else if (FurikaeKekkaCode == "5")
            {
                result = "5:契約無";
            }
            else if (FurikaeKekkaCode == "6")
            {
                result = "6:照合事故";
            }
            else if (FurikaeKekkaCode == "7")
            {
                result = "7:事業取消";
            }
            else if (FurikaeKekkaCode == "8")
            {
                result = "8:その他";
            }
            return (result);
        }
    }
}
