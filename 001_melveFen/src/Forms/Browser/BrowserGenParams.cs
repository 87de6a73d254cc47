// Stand-in: the settings of the picker for articles, customers and supplier articles; the first commit does not hold this screen.

namespace melveFen.Forms.Browser
{
    public class BrowserGenParams
    {
        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode, bool b1, bool b2, BrowserGen.jallaZaLagerAktiv eLagerAktiv, bool b3, bool b4, string c1, bool b5, bool b6, int n1, bool b7)
        {
            ReturnMode = eReturnMode;
        }

        public BrowserGen.jallaZaBrowserReturnMode ReturnMode { get; }
    }
}
