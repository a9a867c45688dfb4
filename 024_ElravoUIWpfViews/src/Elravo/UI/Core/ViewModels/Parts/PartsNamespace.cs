namespace Elravo.UI.Core.ViewModels.Parts
{
    /// <summary>
    /// ScanResultView and SelectPhotoPoolView import this namespace; the view models it held are not in
    /// the repo and nothing names one. This type only makes the namespace exist.
    /// </summary>
    internal static class PartsNamespace
    {
    }
}
