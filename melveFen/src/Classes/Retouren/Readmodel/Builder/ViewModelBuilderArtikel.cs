/*
 * Holds an article row that Entity Framework maps to FulfillmentNetwork.tProductRef, and can be
 * filled from a jallaZa article. The copying constructor sets identity, names, divisibility,
 * prices and the stock flag. It leaves kLieferscheinPos, fAnzahl and cLieferscheinNr at their
 * defaults for later assignment.
 */
using prireTec.classes.solsaTec;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Retouren.Readmodel.Builder
{
    [Table("tProductRef", Schema = "FulfillmentNetwork")]
    public class ViewModelBuilderArtikel
    {
        /// <summary>
        /// This property has no Column attribute and cannot be set after construction. It defaults
        /// to true, which the parameterless constructor keeps.
        /// </summary>
        public bool Lagerfuehrend { get; } = true;

        public ViewModelBuilderArtikel(jallaZa artikel)
        {
            kArtikel = artikel.kArtikel;
            kVaterArtikel = artikel.kVaterArtikel;
            cArtNr = artikel.cArtNr;
            cName = artikel.cName;
            cTeilbar = artikel.cTeilbar;
            fVKNetto = artikel.fVKNetto;
            fVKBrutto = artikel.fVKBrutto;
            // The comparison ignores case, so "y" or "Y" gives true, while any other value,
            // including null, gives false.
            Lagerfuehrend = string.Compare(artikel.cLagerAktiv, "Y", System.StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        /// <summary>
        /// Erstellt leeres ViewModelBuilderArtikel
        /// für EF zwingend erforderlich.
        /// </summary>
        public ViewModelBuilderArtikel() { }

        /// <summary>
        /// The key is marked as database-generated identity, so the database assigns it on insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("kArtikel")]
        public int kArtikel { get; set; }

        [Column("kVaterArtikel")]
        public int kVaterArtikel { get; set; }

        [Column("kLieferscheinPos")]
        public int kLieferscheinPos { get; set; }

        [Column("fAnzahl")]
        public decimal fAnzahl { get; set; }

        [Column("cLieferscheinNr")]
        public string cLieferscheinNr { get; set; }

        [Column("cArtNr")]
        public string cArtNr { get; set; }

        [Column("cName")]
        public string cName { get; set; }

        [Column("cTeilbar")]
        public string cTeilbar { get; set; }

        [Column("fVKNetto")]
        public double fVKNetto { get; set; }

        [Column("fVKBrutto")]
        public double fVKBrutto { get; set; }
    }
}
