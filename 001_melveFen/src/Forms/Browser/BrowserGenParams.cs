// Stand-in: the settings of the picker for articles, customers and supplier articles; the first commit does not hold this screen.

namespace melveFen.Forms.Browser
{
    public class BrowserGenParams
    {
        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode)
        {
            ReturnMode = eReturnMode;
        }

        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode, bool bShowEumainPopup, bool bShowLieferantButton, BrowserGen.jallaZaLagerAktiv eLagerAktiv, bool bZeigeGesperrteArtikel, bool bShowAuswahlButton, string c1 = "", bool bShowAdhoc = false, bool bShowArtikelBilder = false, int n1 = -1, bool bShowConfigeditor = false, int n2 = 0)
        {
            ReturnMode = eReturnMode;
        }

        public BrowserGen.jallaZaBrowserReturnMode ReturnMode { get; }
    }
}
