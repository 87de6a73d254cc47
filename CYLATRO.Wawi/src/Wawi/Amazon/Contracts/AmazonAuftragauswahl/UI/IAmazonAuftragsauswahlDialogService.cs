using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Amazon.Contracts.Domain;

namespace CYLATRO.Wawi.Amazon.Contracts.AmazonAuftragauswahl.UI
{
    /// <summary>
    /// Lässt den Benutzer einen der Aufträge wählen, die zu einer Amazon-Buchung passen.
    /// </summary>
    public interface IAmazonAuftragsauswahlDialogService
    {
        /// <summary>Zeigt die Aufträge; wahr, wenn der Benutzer einen gewählt und bestätigt hat.</summary>
        bool ShowDialog(IEnumerable<IAmazonAuftragauswahlEntity> auftraege);

        /// <summary>Der zuletzt gewählte Auftrag.</summary>
        VerkaufAuftragKey GetSelectedAuftragKey();
    }
}
