using System;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf.ExternerBeleg;

namespace prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste
{
    /// <summary>
    /// Ein externer Beleg (eine Rechnung, die ein anderes System erstellt hat) in der Liste der externen Rechnungen der
    /// Verkaufsverwaltung.
    /// </summary>
    public class ExternerBelegBase : BusinessBase<int>
    {
        public DateTime BelegdatumUtc { get; set; }

        public string Belegnummer { get; set; }

        public decimal SummeBrutto { get; set; }

        public string WaehrungIso { get; set; }

        public int PlattformId { get; set; }

        public int FirmaId { get; set; }

        public ExternerBelegFehlercode Fehlercode { get; set; }
    }
}
