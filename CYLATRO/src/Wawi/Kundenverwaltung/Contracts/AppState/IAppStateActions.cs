/*
 * Offers the single action that sets the customer the widget shows.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;

public interface IAppStateActions
{
    void ActivateKundeInWidget(KundeKey kundeKey);
}
