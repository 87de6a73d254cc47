/*
 * Dialog controller contract for combining two customers. LoadKundenDaten supplies the old and new
 * customer keys, and two dialog commands proceed or cancel.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Shared;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts
{
    public interface IKundeZusammenfuehrenDialogController : IController, ICloseAware, IDialogController
    {
        void LoadKundenDaten(KundeKey kundeAlt, KundeKey kundeNeu);

        /// <summary>
        /// Get-only, whereas Abbrechen can be replaced from outside.
        /// </summary>
        DialogCommandViewModel KundeZusammenFuehren { get; }

        DialogCommandViewModel Abbrechen { get; set; }
    }
}
