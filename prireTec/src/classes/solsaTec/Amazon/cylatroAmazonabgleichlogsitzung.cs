/*
 * Maps a row of dbo.tAmazonabgleichLogsitzung onto typed properties. Each property reads its own
 * column through getInt, getDate or get and writes it back through set, so the record only names
 * columns and the base class cylatroObject holds the values. Log entries point back to a session
 * through its key.
 */
using System;

namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// Ein Datensatz aus dbo.tAmazonabgleichLogsitzung: ein Lauf des Amazon-Abgleichs (nTyp 3: die VCS-Selbstrechnung), mit
    /// Rechner, Benutzer, Start, Ende und dem Status seines schwersten Eintrags.
    /// </summary>
    public class cylatroAmazonabgleichlogsitzung : cylatroObject
    {
        /// <summary>
        /// Passes the table and its key column to the base; every property below names a column of
        /// that table.
        /// </summary>
        public cylatroAmazonabgleichlogsitzung()
            : base("dbo.tAmazonabgleichLogsitzung", "kAmazonabgleichLogsitzung")
        {
        }

        public int kAmazonabgleichLogsitzung
        {
            get { return getInt("kAmazonabgleichLogsitzung"); }
            set { set("kAmazonabgleichLogsitzung", value); }
        }

        public string cRechnername
        {
            get { return get("cRechnername", true); }
            set { set("cRechnername", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int nTyp
        {
            get { return getInt("nTyp"); }
            set { set("nTyp", value); }
        }

        /// <summary>UTC.</summary>
        public DateTime dStart
        {
            get { return getDate("dStart"); }
            set { set("dStart", value); }
        }

        /// <summary>UTC; leer, solange die Sitzung läuft.</summary>
        public DateTime dEnde
        {
            get { return getDate("dEnde"); }
            set { set("dEnde", value); }
        }

        /// <summary>
        /// Read and written as a plain number; nothing here maps it to a named status.
        /// </summary>
        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        public string cStatusMeldung
        {
            get { return get("cStatusMeldung", true); }
            set { set("cStatusMeldung", value); }
        }
    }
}
