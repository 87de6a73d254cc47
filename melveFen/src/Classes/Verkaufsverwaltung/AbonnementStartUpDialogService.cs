// Stand-in: the dialog of the due subscriptions; no file names the subscriptions' due dates (the subscription list's AbonnementRepository reads none), so it has nothing to show.
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge;

namespace melveFen.Classes.Verkaufsverwaltung
{
    /// <summary>
    /// The dialog of the subscriptions that are due, which the start-up hook <c>AbonnementsFaelligCheck</c> shows after
    /// the login.
    /// </summary>
    public class AbonnementStartUpDialogService : IAbonnementStartUpDialogService
    {
        // Stand-in: no file holds the subscriptions' due dates, so no subscription is shown as due.
        public void Show()
        {
        }
    }
}
