/*
 * Wraps a list of article labels as an output element for the article-label template sets. The
 * base class keeps the given labels as its business objects and takes kArtikel from each as the
 * key.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>Article labels (the article with the label's values), keyed by kArtikel, as an output element.</summary>
    public class ArtikeletikettAusgabeElement : AusgabeVaterElementList<jallaZaetikett, int>
    {
        public ArtikeletikettAusgabeElement(jallaZaetikettListe lEtiketten) : base(lEtiketten)
        {
        }

        public override string Name => "Artikeletikett";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Artikeletikett;

        protected override int GetKey(jallaZaetikett oVorgang)
        {
            return oVorgang.kArtikel;
        }

        protected override IEnumerable<jallaZaetikett> GetVorgänge()
        {
            // Builds new labels from the article keys alone, all with the same fixed parameters,
            // so values the given labels held are not carried over.
            return Keys.Select(kArtikel => new jallaZaetikett(new sArtikeletikettParams(kArtikel, 1, 0, "", "", "")));
        }
    }
}
