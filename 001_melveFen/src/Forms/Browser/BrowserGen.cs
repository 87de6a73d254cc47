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
            LiefArtikel
        }

        public enum jallaZaLagerAktiv
        {
            Alle
        }

        public BrowserGen(BrowserGenParams oParameter)
        {
            Text = nameof(BrowserGen);
        }

        public cylatroObjectList<jallaZa> SelectedArtikel { get; } = new cylatroObjectList<jallaZa>();

        public cylatroObjectList<cylatroKunde> SelectedKunden { get; } = new cylatroObjectList<cylatroKunde>();
    }
}
