using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnungskorrektur;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The credit notes (invoice corrections) of the sales core.
    /// </summary>
    public interface IRechnungskorrekturService
    {
        /// <summary>
        /// Saves a new draft credit note (without a number) that corrects the whole invoice; its key, or null where there is
        /// no such invoice.
        /// </summary>
        GutschriftKey CreateRechnungskorrektur(RechnungKey rechnungKey);

        /// <summary>Gives each draft credit note (one without a number) its number.</summary>
        IFestschreibenResultset<IFestschreibenResult<GutschriftKey>, GutschriftKey> RechnungskorrekturenFestschreiben(IList<GutschriftKey> gutschriftKeys);

        /// <summary>Deletes the credit note when it can be deleted, logging <paramref name="logMessage" />.</summary>
        RechnungskorrekturDeleteTyp DeleteRechnungskorrektur(GutschriftKey gutschriftKey, string logMessage, bool positionenLoeschen, bool protokollieren);
    }
}
