using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile aus dbo.tZahlungsabgleichLogsitzung: ein Lauf des Zahlungsabgleichs (nTyp 0) oder der Zahlungsausgänge
    /// (nTyp 1), mit Rechner, Benutzer, Start, Ende und dem Status seines schwersten Eintrags.
    /// </summary>
    [Table("tZahlungsabgleichLogsitzung", Schema = "dbo")]
    public class cylatroZahlungsabgleichlogsitzung
    {
        [Key]
        public int kZahlungsabgleichLogsitzung { get; set; }

        public string cRechnername { get; set; }

        public int kBenutzer { get; set; }

        public int nTyp { get; set; }

        /// <summary>UTC.</summary>
        public DateTime dStart { get; set; }

        /// <summary>UTC; leer, solange die Sitzung läuft.</summary>
        public DateTime? dEnde { get; set; }

        public int nStatus { get; set; }

        public string cStatusMeldung { get; set; }

        /// <summary>
        /// Schreibt Ende, Status und Meldung der Sitzung zurück.
        /// </summary>
        public void updateInDB()
        {
            using (var oConnection = DB.DatabaseConnection())
            {
                oConnection.Update(new[] { this });
            }
        }
    }
}
