namespace CYLATRO.Framework.UI.Mvvm.Abstractions.Ui
{
    /// <summary>
    /// 001 imports this namespace (the payment matching's open order items) and uses nothing from it; this type lets the
    /// import compile.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
