// SAP Crystal Reports の代用品 (CrystalDecisions.Shared)。Ladybird が名前を使う型だけを持つ
namespace CrystalDecisions.Shared
{
    /// <summary>
    /// 出力の設定。CachedReport_ZenginFormatList のツールボックス画像の型としてだけ使われる
    /// </summary>
    public class ExportOptions
    {
    }

    /// <summary>
    /// キャッシュ キーを決めるときの要求
    /// </summary>
    public class RequestContext
    {
    }
}
