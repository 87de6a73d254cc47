using System;

namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragEckdaten: die Eckdaten eines Auftrags, wann er gedruckt und gemailt wurde (die
    /// Umlagerungen zeigen beides, 001 UmlagerungProxy).
    /// </summary>
    public class cylatroAuftrageckdaten : cylatroObject
    {
        public cylatroAuftrageckdaten()
            : base("Verkauf.tAuftragEckdaten", "kAuftrag")
        {
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }

        /// <summary>Wann der Auftrag zuletzt gedruckt wurde; null: nie.</summary>
        public DateTime? dGedruckt
        {
            get { return string.IsNullOrEmpty(get("dGedruckt", true)) ? (DateTime?)null : getDate("dGedruckt"); }
            set { set("dGedruckt", value); }
        }

        /// <summary>Wann der Auftrag zuletzt gemailt wurde; null: nie.</summary>
        public DateTime? dGemailt
        {
            get { return string.IsNullOrEmpty(get("dGemailt", true)) ? (DateTime?)null : getDate("dGemailt"); }
            set { set("dGemailt", value); }
        }

        /// <summary>Der Nettowert des Auftrags (die Spalte, die die Auftragsliste liest, AuftragRepository).</summary>
        public decimal fWertNetto
        {
            get { return GetDecimalOrDefault("fWertNetto"); }
            set { set("fWertNetto", value); }
        }
    }
}
