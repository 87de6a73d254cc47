using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.UI
{
    /// <summary>
    /// The offer-mapping dialog, shown in its fixed window size.
    /// </summary>
    public interface IAngebotsmappingDialogController : IDialogController
    {
        WindowSettings DefaultWindowSettings { get; }
    }
}
