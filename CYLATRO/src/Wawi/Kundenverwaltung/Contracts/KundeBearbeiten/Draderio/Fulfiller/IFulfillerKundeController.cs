/*
 * A saveable tab edit controller that also hands out the view model of its tab content.
 */
using CYLATRO.Infrastructure.Shared;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.TabContainer;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten.Draderio.Fulfiller
{
    public interface IFulfillerKundeController : ISaveableTabbableEditController
    {
        ITabContentViewModel GetViewModel();
    }
}
