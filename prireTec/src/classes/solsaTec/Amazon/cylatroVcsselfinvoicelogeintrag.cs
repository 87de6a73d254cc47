/*
 * Maps one log entry of the VCS self-invoice onto typed properties, each reading and writing its
 * own column of dbo.tVcsSelfInvoiceLogeintrag.
 */
using System;

namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// Ein Datensatz aus dbo.tVcsSelfInvoiceLogeintrag: ein Eintrag einer Logsitzung der VCS-Selbstrechnung
    /// (<see cref="cylatroAmazonabgleichlogsitzung"/>) mit Amazon-Konto, Zeitpunkt (UTC), Schweregrad und Meldung.
    /// </summary>
    public class cylatroVcsselfinvoicelogeintrag : cylatroObject
    {
        public cylatroVcsselfinvoicelogeintrag()
            : base("dbo.tVcsSelfInvoiceLogeintrag", "kVcsSelfInvoiceLogeintrag")
        {
        }

        /// <summary>
        /// Links the entry to its session by that session's key column; nothing here checks that
        /// the session exists.
        /// </summary>
        public int kAmazonabgleichLogsitzung
        {
            get { return getInt("kAmazonabgleichLogsitzung"); }
            set { set("kAmazonabgleichLogsitzung", value); }
        }

        /// <summary>
        /// Named kUser here, while the session uses kBenutzer for its user column.
        /// </summary>
        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        public DateTime dZeitpunkt
        {
            get { return getDate("dZeitpunkt"); }
            set { set("dZeitpunkt", value); }
        }

        public string cMeldung
        {
            get { return get("cMeldung", true); }
            set { set("cMeldung", value); }
        }

        /// <summary>
        /// Read as a plain number, with no named levels defined here.
        /// </summary>
        public int nSchweregrad
        {
            get { return getInt("nSchweregrad"); }
            set { set("nSchweregrad", value); }
        }
    }
}
