using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile aus dbo.tUniqueSession: die Sitzung, die einen Kontext (einen Abgleich, den Worker, …) datenbankweit
    /// belegt, solange ihr Inhaber <see cref="dLastCallback"/> auffrischt.
    /// </summary>
    [Table("tUniqueSession", Schema = "dbo")]
    public class cylatroUniquesession
    {
        [Key]
        public int kSession { get; set; }

        public string cContext { get; set; }

        public DateTime dLastCallback { get; set; }

        public string cInfo { get; set; }

        public string cRechnername { get; set; }
    }
}
