// Stand-in: the picker for articles, customers and supplier articles; the first commit does not hold this screen.
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Browser
{
    public class BrowserGen : System.Windows.Forms.Form
    {
        public enum jallaZaBrowserReturnMode
        {
            Artikel,
            Kunden,
            LiefArtikel,
            Lieferanten
        }

        public enum jallaZaLagerAktiv
        {
            Alle
        }

        public BrowserGen(BrowserGenParams oParameter)
        {
            Text = nameof(BrowserGen);
        }

        // Stand-in: the card of the record with the key, as the warehouse list opens it.
        public BrowserGen(int kSchluessel)
        {
            Text = nameof(BrowserGen);
        }

        // Stand-in: the picker opened with its parameters one by one, as the article details pass them.
        public BrowserGen(jallaZaBrowserReturnMode eReturnMode, bool isMergeButtonVisible, bool isMergeButtonEnabled, jallaZaLagerAktiv eLagerAktiv, bool treeViewVisible, bool overviewVisible, string c1, bool b5)
            : this(new BrowserGenParams(eReturnMode, isMergeButtonVisible, isMergeButtonEnabled, eLagerAktiv, treeViewVisible, overviewVisible, c1, b5))
        {
        }

        public cylatroObjectList<jallaZa> SelectedArtikel { get; } = new cylatroObjectList<jallaZa>();

        public cylatroObjectList<cylatroKunde> SelectedKunden { get; } = new cylatroObjectList<cylatroKunde>();

        public cylatroLieferantList SelectedLieferanten { get; } = new cylatroLieferantList();

        public cylatroObjectList<cylatroLiefartikel> SelectedLiefartikel { get; } = new cylatroObjectList<cylatroLiefartikel>();
    }
}
