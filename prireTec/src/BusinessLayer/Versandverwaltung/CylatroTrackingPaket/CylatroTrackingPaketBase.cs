using System;
using System.Collections.Generic;
using CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;

namespace prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket
{
    /// <summary>
    /// Ein Paket der Sendungsverfolgung (Shipping.tPackage mit seinem dbo.tVersand): Sendungsnummer, Status und wann es
    /// registriert wurde, mit Lieferschein, Auftrag, Versandart, Firma und den Adressen des Auftrags (Verkauf.tAuftragAdresse),
    /// dazu die weiteren Spalten einer eigenen Abfrage des Benutzers.
    /// </summary>
    public class CylatroTrackingPaketBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>Die weiteren Spalten der eigenen Abfrage, nach Namen, in der Reihenfolge der Abfrage.</summary>
        public IDictionary<string, object> Zusatzspalten { get; } = new Dictionary<string, object>();

        public IEnumerable<string> GetOverfillPropertyNames()
        {
            return Zusatzspalten.Keys;
        }

        public object GetValue(string name)
        {
            return Zusatzspalten.TryGetValue(name, out var value) ? value : null;
        }

        public int kVersand { get; set; }

        public int kLieferschein { get; set; }

        public int kBestellung { get; set; }

        public int kKunde { get; set; }

        public string TrackingId { get; set; }

        public DateTime? ErstelltAm { get; set; }

        /// <summary>Der gespeicherte Status (Shipping.tPackage.nTrackingStatus); null, wenn das Paket keinen hat.</summary>
        public int? TrackingStatus { get; set; }

        public DateTime? RegisteredAt { get; set; }

        public DateTime? NextUpdateAttempt { get; set; }

        public string Lieferscheinnummer { get; set; }

        public string Auftragsnummer { get; set; }

        public TrackAndTraceProvider TrackingServiceProvider { get; set; }

        public string Versandart { get; set; }

        /// <summary>Der Status des Pakets beim Versand (dbo.tVersand.nStatus).</summary>
        public int VersandStatus { get; set; }

        public string Firma { get; set; }

        public string LieferadresseTitel { get; set; }
        public string LieferadresseFirma { get; set; }
        public string LieferadresseNachname { get; set; }
        public string LieferadresseVorname { get; set; }
        public string LieferadresseZusatz { get; set; }
        public string LieferadresseStrasse { get; set; }
        public string LieferadressePlz { get; set; }
        public string LieferadresseOrt { get; set; }
        public string LieferadresseBundesland { get; set; }
        public string LieferadresseLand { get; set; }
        public string LieferadresseMail { get; set; }
        public string LieferadresseTelefon { get; set; }
        public string LieferadresseAnrede { get; set; }
        public string LieferadresseAdressZusatz { get; set; }
        public string LieferadresseFax { get; set; }

        public string RechnungsadresseTitel { get; set; }
        public string RechnungsadresseFirma { get; set; }
        public string RechnungsadresseVorname { get; set; }
        public string RechnungsadresseNachname { get; set; }
        public string RechnungsadresseZusatz { get; set; }
        public string RechnungsadresseAdressZusatz { get; set; }
        public string RechnungsadresseStrasse { get; set; }
        public string RechnungsadressePlz { get; set; }
        public string RechnungsadresseOrt { get; set; }
        public string RechnungsadresseLand { get; set; }
        public string RechnungsadresseMail { get; set; }
        public string RechnungsadresseTelefon { get; set; }
        public string RechnungsadresseFax { get; set; }
    }
}
