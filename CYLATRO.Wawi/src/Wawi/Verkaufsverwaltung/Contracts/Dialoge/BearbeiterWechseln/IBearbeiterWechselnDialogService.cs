using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.BearbeiterWechseln
{
    /// <summary>
    /// Opens the dialog that gives orders, offers or subscriptions another handling user.
    /// </summary>
    public interface IBearbeiterWechselnDialogService
    {
        /// <summary>Whether the user changed the handling user.</summary>
        bool OpenDialog(IEnumerable<VerkaufAuftragKey> auftraege);
    }
}
