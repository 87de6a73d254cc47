/*
 * View model for one docked tab. A read-only ContentId identifies it, while its visibility and
 * enabled state can be set from outside.
 */
using DevExpress.Xpf.Docking;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.Mvvm.ViewModels;
using CYLATRO.Wawi.Mvvm.ViewModels.Common;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.TabContainer
{
    public interface ITabContentViewModel : IMVVMDockingProperties, IDeprecatedViewModel, IHasDisplayTitle
    {
        bool IsEnabled { get; set; }

        string ContentId { get; }

        bool IsVisible { get; set; }
    }
}
