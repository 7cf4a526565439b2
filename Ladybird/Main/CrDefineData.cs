namespace Ladybird.Main
{
    /// <summary>
    /// 改行コードの種類
    /// </summary>
    public enum CrDefineData
    {
        /// <summary>
        /// LF or CR
        /// </summary>
        CR_LF = 1,
        /// <summary>
        /// CRLF
        /// </summary>
        CRLF = 2,
    }
}
