using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftrag.
    /// </summary>
    public partial class cylatroAuftrag : cylatroAuftragBase
    {
        public cylatroAuftrag()
            : base("Verkauf.tAuftrag", "kAuftrag")
        {
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }

        /// <summary>Der Schlüssel des Auftrags für die Dienste des Verkaufs.</summary>
        public CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey AuftragKey => new CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey(kAuftrag);

        /// <summary>Die Rechnungen des Auftrags (Verkauf.tAuftragRechnung).</summary>
        public List<cylatroRechnung> Rechnungen
        {
            get
            {
                var lRechnungen = new cylatroObjectList<cylatroRechnung>();
                lRechnungen.fillListFromDB("SELECT tRechnung.* FROM tRechnung JOIN Verkauf.tAuftragRechnung ON tAuftragRechnung.kRechnung = tRechnung.kRechnung WHERE tAuftragRechnung.kAuftrag = @kAuftrag",
                    true, new pelriTix("@kAuftrag", kAuftrag));
                return (List<cylatroRechnung>)lRechnungen;
            }
        }

        /// <summary>Die zuletzt angelegte Rechnung des Auftrags; ohne Rechnung eine leere (kRechnung 0).</summary>
        public cylatroRechnung LetzteRechnung => Rechnungen.OrderByDescending(oRechnung => oRechnung.kRechnung).FirstOrDefault() ?? new cylatroRechnung();

        /// <summary>Lädt den Auftrag mit dem Schlüssel (derselbe wie der der Bestellung).</summary>
        public cylatroAuftrag(int kAuftrag)
            : this()
        {
            fillFromDB(kAuftrag);
        }

        /// <summary>Der Schlüssel der Bestellung: derselbe wie der des Auftrags (Verkauf.tAuftrag hat keine Spalte kBestellung).</summary>
        public int kBestellung
        {
            get { return kAuftrag; }
            set { kAuftrag = value; }
        }

        /// <summary>Die Firma, für die der Auftrag läuft.</summary>
        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        /// <summary>Die Lieferadresse des Auftrags (Verkauf.tAuftragAdresse, nTyp 0); leer, wenn er keine hat.</summary>
        public cylatroAuftragadresse Lieferadresse
        {
            get
            {
                var oAdresse = new cylatroAuftragadresse();
                oAdresse.fillFromDB(kAuftrag, (int)CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects.AdressTyp.Lieferadresse);
                return oAdresse;
            }
        }

        /// <summary>Das Zahlungsmodul des Shops, über das der Auftrag bezahlt wird (seine ID).</summary>
        public string cShopZahlungsmodul
        {
            get { return get("cShopZahlungsmodul", true); }
            set { set("cShopZahlungsmodul", value); }
        }
    }
}
