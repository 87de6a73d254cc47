using System;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Umlagerung;

namespace melveFen.Forms.Umlagerung.Model
{
    /// <summary>
    /// A row of the FBA suggestions: an article with its sales-based demand for the Amazon warehouse, its stock there, on
    /// its way (the drop-ship warehouse between the two) and in the source warehouse, and the quantity to transfer (the
    /// columns' texts as the resource class names them: UmlagerungFBAVorschlaegeModel_ListView_Column_*). Written (in no file).
    /// </summary>
    internal class UmlagerungFBAVorschlaegeModel : IAmazonUmlagerungVorschlagResultEntity
    {
        public int kArtikel { get; set; }

        [ListViewColumn("Artikelnr")]
        public string ArtikelNr { get; set; }

        [ListViewColumn("Artikelname", FillsFreeSpace = true)]
        public string ArtikelName { get; set; }

        [ListViewColumn("EAN")]
        public string EAN { get; set; }

        [ListViewColumn("Kalkulierter Bedarf")]
        public decimal MengeBedarf { get; set; }

        [ListViewColumn("Verfügbar im Lager")]
        public decimal MengeVerfuegbarLager { get; set; }

        [ListViewColumn("Ware im Streckenlager")]
        public decimal MengeUmlauf { get; set; }

        [ListViewColumn("Verfügbar im Quelllager")]
        public decimal MengeVerfügbarQuelllager { get; set; }

        [ListViewColumn("Umzulagernde Menge", IsEditable = true)]
        public decimal MengeUmzulagernd { get; set; }

        /// <summary>The quantity taken over into the transfer.</summary>
        public decimal Menge => MengeUmzulagernd;

        /// <summary>
        /// The demand of <paramref name="kalkulationTage" /> days at the rate sold in <paramref name="zeitraumTage" /> days
        /// (whole pieces, rounded up); what the Amazon warehouse and the drop-ship warehouse do not hold is transferred, as far
        /// as the source warehouse has it.
        /// </summary>
        public void Berechne(decimal verkauft, int zeitraumTage, int kalkulationTage)
        {
            MengeBedarf = zeitraumTage > 0 ? Math.Ceiling(verkauft / zeitraumTage * kalkulationTage) : 0m;
            MengeUmzulagernd = Math.Max(0m, Math.Min(MengeBedarf - MengeVerfuegbarLager - MengeUmlauf, MengeVerfügbarQuelllager));
        }
    }
}
