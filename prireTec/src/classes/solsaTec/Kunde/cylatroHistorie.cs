using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace prireTec.classes.solsaTec.Kunde
{
    /// <summary>
    /// Ein Eintrag der Kundenhistorie (dbo.tHistorie): was mit einem Kunden geschah (kVorgang, ein <see cref="EHistoryJob"/>),
    /// der betroffene Datensatz (kKey), Texte und Betrag des Vorgangs und wann.
    /// </summary>
    [Table("tHistorie", Schema = "dbo")]
    public class cylatroHistorie
    {
        [Key]
        public int kHistorie { get; set; }

        public int kKunde { get; set; }

        public int kAuftrag { get; set; }

        public int kVorgang { get; set; }

        public int kKey { get; set; }

        public string cValue1 { get; set; }

        public string cValue2 { get; set; }

        public string cValue3 { get; set; }

        public double fValue1 { get; set; }

        public DateTime dErstellt { get; set; }
    }
}
