using System;
using CYLATRO.Framework.Core.Tools.Logging;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// An entry of an outgoing payment log session (dbo.tZahlungsausgangLogeintrag) as the log viewer lists it, with the
    /// customer's number, the credit note's number and the names of the users who created and booked the payment.
    /// </summary>
    public class ZahlungsausgangLogeintrag
    {
        public int Id { get; set; }

        /// <summary>UTC.</summary>
        public DateTime Zeitpunkt { get; set; }

        public LogeintragSchweregrad Schweregrad { get; set; }

        public string Meldung { get; set; }

        public string KundenNr { get; set; }

        public string GutschriftNr { get; set; }

        public decimal Betrag { get; set; }

        public string AnlagebenutzerName { get; set; }

        /// <summary>UTC.</summary>
        public DateTime Anlagedatum { get; set; }

        public string BuchungsbenutzerName { get; set; }

        /// <summary>UTC.</summary>
        public DateTime Buchungsdatum { get; set; }
    }
}
