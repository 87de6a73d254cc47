namespace melveFen.Forms.Browser
{
    /// <summary>
    /// The settings of the picker (<see cref="BrowserGen"/>): what it looks up and hands back, the search it starts with,
    /// the supplier whose articles it lists, and whether bills of materials, inactive articles and several rows are offered.
    /// </summary>
    public class BrowserGenParams
    {
        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode)
        {
            ReturnMode = eReturnMode;
        }

        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode, bool bShowEumainPopup, bool bShowLieferantButton, BrowserGen.jallaZaLagerAktiv eLagerAktiv, bool bZeigeGesperrteArtikel, bool bShowAuswahlButton, string c1 = "", bool bShowAdhoc = false, bool bShowArtikelBilder = false, int n1 = -1, bool bShowConfigeditor = false, int n2 = 0)
        {
            ReturnMode = eReturnMode;
            ZeigeInaktiveArtikel = bZeigeGesperrteArtikel;
        }

        /// <summary>The settings set one by one.</summary>
        public BrowserGenParams()
        {
        }

        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode, bool bAllowMultiple, bool bIsDialog, BrowserGen.jallaZaLagerAktiv eLagerAktiv, bool bIsDisplayMode, bool bShowAllFilterMenus)
        {
            ReturnMode = eReturnMode;
            MultiSelect = bAllowMultiple;
        }

        public BrowserGen.jallaZaBrowserReturnMode ReturnMode { get; set; }

        /// <summary>The search the picker starts with.</summary>
        public string ArtNr { get; set; }

        /// <summary>The supplier whose supplier articles are listed (<see cref="BrowserGen.jallaZaBrowserReturnMode.LiefArtikel"/>).</summary>
        public int Lieferant { get; set; }

        public bool ZeigeKeineStuecklisten { get; set; }

        /// <summary>The chosen rows are gathered with their quantity before they are handed back.</summary>
        public bool WarenkorbAnzeigen { get; set; }

        public bool ShowAddButton { get; set; }

        public BrowserGen.jallaZaLagerAktiv EArtikelLagerAktiv { get; set; }

        public bool ZeigeInaktiveArtikel { get; set; }

        /// <summary>
        /// Customers marked inactive (their custom field "Inaktiv" set to 1, as the inactive customers' migration marks
        /// them) are listed too; else the picker leaves them out.
        /// </summary>
        public bool ZeigeAuchInaktiveKunden { get; set; }

        /// <summary>More than one row may be chosen.</summary>
        public bool MultiSelect { get; set; } = true;
    }
}
