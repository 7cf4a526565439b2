using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;

namespace Ladybird.Tests
{
    /// <summary>
    /// テスト用の「exe のフォルダ」。GarleLix.Utility.GetAppPath は GetEntryAssembly の場所を返すが、
    /// dotnet test の中では GetEntryAssembly が null になる。空の Main だけの exe を一時フォルダに作って
    /// この AppDomain で実行すると、それが入口アセンブリになる (バージョンは Ladybird と同じ)。
    /// 本体と同じく、カレントディレクトリもそのフォルダにする。
    /// </summary>
    public static class TestApp
    {
        public static readonly string Dir = Create();

        /// <summary>設定ファイル DB/configdb.db (Path_ConfigDBFile の既定値の場所)</summary>
        public static readonly string ConfigDb = Path.Combine(Dir, "DB", "configdb.db");

        static string Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ladybird-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "DB"));
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(dir, true);

            AssemblyName name = new AssemblyName("LadybirdTestApp") { Version = typeof(Config.DataAccess).Assembly.GetName().Version };
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, dir);
            TypeBuilder tb = ab.DefineDynamicModule("LadybirdTestApp.exe", "LadybirdTestApp.exe").DefineType("Ladybird.TestApp");
            MethodBuilder main = tb.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static);
            main.GetILGenerator().Emit(OpCodes.Ret);
            tb.CreateType();
            ab.SetEntryPoint(main);
            ab.Save("LadybirdTestApp.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, "LadybirdTestApp.exe"));

            GarleLix.Utility.SetCurrentDirectory();
            return dir;
        }

        /// <summary>
        /// 設定ファイルを出荷時の DB/configdb.db (または source) で置き換え、バックアップと
        /// servicetype.xml を消す。Config.DataAccess はこのファイルを使う。
        /// </summary>
        public static void ResetConfigDb(string source = null)
        {
            File.Copy(source ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB", "configdb.db"), ConfigDb, true);
            foreach (string f in Directory.GetFiles(Path.Combine(Dir, "DB"), "*.bak")) File.Delete(f);
            File.Delete(Path.Combine(Dir, "servicetype.xml"));
        }
    }
}
