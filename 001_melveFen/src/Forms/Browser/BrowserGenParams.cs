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

        // Stand-in: the settings set one by one, as the manual supplier order sets them.
        public BrowserGenParams()
        {
        }

        // Stand-in: the settings by name, as the manual supplier order's customer choice passes them.
        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode, bool bAllowMultiple, bool bIsDialog, BrowserGen.jallaZaLagerAktiv eLagerAktiv, bool bIsDisplayMode, bool bShowAllFilterMenus)
        {
            ReturnMode = eReturnMode;
            MultiSelect = bAllowMultiple;
        }

        public BrowserGen.jallaZaBrowserReturnMode ReturnMode { get; set; }

        public string ArtNr { get; set; }

        public int Lieferant { get; set; }

        public bool ZeigeKeineStuecklisten { get; set; }

        public bool WarenkorbAnzeigen { get; set; }

        public bool ShowAddButton { get; set; }

        public BrowserGen.jallaZaLagerAktiv EArtikelLagerAktiv { get; set; }

        public bool ZeigeInaktiveArtikel { get; set; }

        public bool MultiSelect { get; set; }
    }
}
