/*
 * Decrypts an encrypted password by calling a function in a native library loaded at run time. The
 * permission text and the encrypted text are turned into zero-terminated code page 932 byte
 * arrays, the function pointer is wrapped in a delegate, and the decrypted bytes are read back
 * from a 255-byte buffer. Empty input, a library or function that cannot be found, and a negative
 * return all yield an empty string instead of an exception.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace GarleLix
{
    /// <summary>
    /// パスワードに関するメソッドを集めたクラスです。
    /// </summary>
    public class Password
    {
        // DLL呼び出し関連
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi)]
        static extern int LoadLibrary(string lpLibFileName);
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi)]
        static extern bool FreeLibrary(int hLibModule);
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Ansi)]
        static extern int GetProcAddress(int hModule, string lpProcName);

        [DllImport("Kernel32.dll")]
        static extern bool SetEnvironmentVariable(string name, StringBuilder sb);

        [DllImport("Kernel32.dll")]
        static extern uint GetEnvironmentVariable(string name, StringBuilder sb, uint sbLen);

        /// <summary>
        /// DLL内の関数を呼び出すためのデリゲート
        /// </summary>
        /// <param name="pszKyokaPassword">許可パスワード</param>
        /// <param name="pszEncDBPassword">暗号化されたパスワード</param>
        /// <param name="pszOutputDecPassword">解読したパスワードの格納領域</param>
        /// <param name="iOuputMemSize">格納領域のサイズ</param>
        /// <returns>0未満の場合はエラー</returns>
        public delegate int EncPasswordFunction(byte[] pszKyokaPassword, byte[] pszEncDBPassword, byte[] pszOutputDecPassword, int iOuputMemSize);

        public Password()
        {
        }

        /// <summary>
        /// パスワード解読関数
        /// </summary>
        /// <param name="text">（解読すべき）暗号化されたパスワード文字列</param>
        /// <returns>解読結果</returns>
        public string DiscryPassWord(string text)
        {
            //解読すべきものが空の場合は、空を返却
            if (text ==  "")
            {
                // Empty input returns at once, without loading the library.
                return "";
            }

            //返却値
            string retStr = "";

            // A zero is appended so the native function can read the text as a C string.
            string kyoka = "<DECRYPTION_PERMISSION_KEY>" + '\0';
            // Code page 932 is the Japanese Shift-JIS encoding; the native side receives these raw
            // bytes.
            byte[] bytKyoka = System.Text.Encoding.GetEncoding(932).GetBytes(kyoka);

            //暗号化されたパスワード予備処理
            string kagokaText = text + '\0';
            // The encrypted text is terminated and encoded the same way as the permission text.
            byte[] bytKagokaText = System.Text.Encoding.GetEncoding(932).GetBytes(kagokaText);

            // 解読したパスワードを受け取る領域
            byte[] bytAns = new byte[255];

            // DLLを使用する
            IntPtr pDll = (IntPtr)LoadLibrary("FlowersKihon20.bpl" + '\0'+ '\0');
            // A failed load gives the same empty string that empty input gives.
            if (pDll == (IntPtr)0)
            {
                retStr = "";
            }
            else
            {
                // 呼び出す関数のアドレスを取得
                IntPtr pEncDec = (IntPtr)GetProcAddress((int)pDll, "CntlDBPasswordDecrypt" + '\0');
                // A missing export also yields an empty string; the library is still freed below.
                if (pEncDec == (IntPtr)0)
                {
                    retStr = "";
                }
                else
                {
                    //関数をデリゲートにセット
                    EncPasswordFunction FncEnc = (EncPasswordFunction)Marshal.GetDelegateForFunctionPointer(pEncDec, typeof(EncPasswordFunction));

                    //関数実行
                    int iRetCnt = FncEnc(bytKyoka, bytKagokaText, bytAns, 255);
                    // A negative return means the native call failed, which again gives an empty
                    // string.
                    if (iRetCnt < 0)
                    {
                        retStr = "";
                    }
                    else
                    {
                        // Copies bytes up to the first zero or to the end of the buffer, each byte
                        // becoming a char of the same numeric value: 0x61 0x62 0x00 gives "ab".
                        for (int i = 0; i < 255; i++)
                        {
                            if (bytAns[i] == 0x00)
                            {
                                break;
                            }
                            retStr += (char)bytAns[i];
                        }
                    }
                }
                // Freed only after the call returns, because the delegate points into the loaded
                // library.
                FreeLibrary((int)pDll);
            }

            bytKyoka = null;
            bytKagokaText = null;
            bytAns = null;
            return retStr;


        }

    }
}
