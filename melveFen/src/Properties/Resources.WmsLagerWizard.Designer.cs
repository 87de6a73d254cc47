namespace melveFen.Properties {
    public partial class Resources {
        
        public static string WMS_LagerWizard_Text_Bereich {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Bereich", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Beschreibung {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Beschreibung", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Beschriftungsart {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Beschriftungsart", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_BeschriftungsartWählen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_BeschriftungsartWählen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_BeschriftungsartWählenDim2 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_BeschriftungsartWählenDim2", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_BeschriftungsartWählenDim3 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_BeschriftungsartWählenDim3", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_BeschriftungsartWählenDim4 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_BeschriftungsartWählenDim4", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_BeschriftungsartWählenDim5 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_BeschriftungsartWählenDim5", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_BoxenFüllenMehrereArtikelAufEinmal {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_BoxenFüllenMehrereArtikelAufEinmal", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_ChargenProzesseAktivieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_ChargenProzesseAktivieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_DargestellteDetails {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_DargestellteDetails", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_DimensionslängenNichtAlleVergeben2 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_DimensionslängenNichtAlleVergeben2", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_DimensionslängenNichtVergeben {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_DimensionslängenNichtVergeben", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_DimensionslängenNichtVergebenDim3 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_DimensionslängenNichtVergebenDim3", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_DimensionslängenNichtVergebenDim4 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_DimensionslängenNichtVergebenDim4", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_DimensionslängenNichtVergebenDim5 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_DimensionslängenNichtVergebenDim5", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_EazyShipping {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_EazyShipping", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_EazyShippingKonfigurieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_EazyShippingKonfigurieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_EazyShippingProzess {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_EazyShippingProzess", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_EazyShippingProzessBeschreibung {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_EazyShippingProzessBeschreibung", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_EazyShippingProzessStandardEinstellungen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_EazyShippingProzessStandardEinstellungen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Ergebnis {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Ergebnis", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_FächerBoxenBelabeln {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_FächerBoxenBelabeln", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_FreienWareneingangDürfenArtikelAngelegtWerden {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_FreienWareneingangDürfenArtikelAngelegtWerden", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_GrundstrukturLagerDefinieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_GrundstrukturLagerDefinieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_HelpTextChange {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_HelpTextChange", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_HilfeZumEinheitenmigrationsassistenten {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_HilfeZumEinheitenmigrationsassistenten", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_InformationenInWiki {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_InformationenInWiki", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_InWMSKommissionierwagen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_InWMSKommissionierwagen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_KategorieWählen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_KategorieWählen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_KeineLizenz {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_KeineLizenz", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_KonfigurationErfolgreichDurchgeführt {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_KonfigurationErfolgreichDurchgeführt", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_KuerzelExistiert {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_KuerzelExistiert", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Kürzel {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Kürzel", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_KürzelFürWarenlager {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_KürzelFürWarenlager", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_LagerdimensionenFestlegen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_LagerdimensionenFestlegen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Länge {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Länge", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_LeereBoxenFüllen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_LeereBoxenFüllen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_MaxAnzahlAufträgePickliste {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_MaxAnzahlAufträgePickliste", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_MengeneingabeMöglich {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_MengeneingabeMöglich", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_MHDProzesseAktivieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_MHDProzesseAktivieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_MobileApp {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_MobileApp", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_ModulMHDChargenText {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_ModulMHDChargenText", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Name {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Name", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_NameExistiert {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_NameExistiert", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_NameKommissionierungswagen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_NameKommissionierungswagen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_NamenFürWarenlager {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_NamenFürWarenlager", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_NurLeereBoxenWennAlleArtikelImZulauf {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_NurLeereBoxenWennAlleArtikelImZulauf", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_OrtEintragen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_OrtEintragen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_PicklisteFürBoxen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_PicklisteFürBoxen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_PicklistenvorlageKonfigurieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_PicklistenvorlageKonfigurieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_PostleitzahlEintragen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_PostleitzahlEintragen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_RoKoProzess {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_RoKoProzess", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_RoKoProzessText {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_RoKoProzessText", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_RoKoProzessText_GuideURL {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_RoKoProzessText_GuideURL", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_RollendeKommi {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_RollendeKommi", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_RollendeKommissionierungKonfigurieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_RollendeKommissionierungKonfigurieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_RollendeKommissionierungKonfigurierenText {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_RollendeKommissionierungKonfigurierenText", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SchrittAllgemeineEinstellungen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SchrittAllgemeineEinstellungen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SchrittEazyshipping {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SchrittEazyshipping", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SchrittEinrichtungAbschließen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SchrittEinrichtungAbschließen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SchrittLagerdimensionen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SchrittLagerdimensionen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SchrittRoKo {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SchrittRoKo", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SchrittVersandboxen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SchrittVersandboxen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SchrittWareneingang {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SchrittWareneingang", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SpalteneinstellungenArtikeldetails {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SpalteneinstellungenArtikeldetails", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_SpalteneinstellungenAuftragsdetails {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_SpalteneinstellungenAuftragsdetails", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_StrasseEintragen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_StrasseEintragen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_StrassePostleitzahl {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_StrassePostleitzahl", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Trennzeichen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Trennzeichen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_TrennzeichenUngültig {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_TrennzeichenUngültig", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_TrennzeichenUngültigDim2 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_TrennzeichenUngültigDim2", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_TrennzeichenUngültigDim3 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_TrennzeichenUngültigDim3", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_TrennzeichenUngültigDim4 {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_TrennzeichenUngültigDim4", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Überlieferungen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Überlieferungen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_ÜberlieferungenMitNachfrageZulassen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_ÜberlieferungenMitNachfrageZulassen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_ÜberlieferungenNichtZulassen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_ÜberlieferungenNichtZulassen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_ÜberlieferungenZulassen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_ÜberlieferungenZulassen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_VerpackenAufDemWEAktivieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_VerpackenAufDemWEAktivieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_VerpackenMitScanAktivieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_VerpackenMitScanAktivieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_VersandboxenDirektAusWE {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_VersandboxenDirektAusWE", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_VersandboxenProzess {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_VersandboxenProzess", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_VersandboxenProzessText {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_VersandboxenProzessText", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_VersandboxenProzessText_GuideUrl {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_VersandboxenProzessText_GuideUrl", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Versandprozesse {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Versandprozesse", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_VersandprozessWählen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_VersandprozessWählen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Vorschau {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Vorschau", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_WareneingangKonfigurieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_WareneingangKonfigurieren", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_WarenlagerEinrichten {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_WarenlagerEinrichten", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_Wiki {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_Wiki", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_WMSAnmelden {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_WMSAnmelden", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Text_WMSWarenlagerEinrichtungAbschließen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Text_WMSWarenlagerEinrichtungAbschließen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_AllgemeineEinstellungen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_AllgemeineEinstellungen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_AllgemeineInformationen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_AllgemeineInformationen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_EazyShipping {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_EazyShipping", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_EinrichtungAbschließen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_EinrichtungAbschließen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_EinrichtungWMSWarenlager {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_EinrichtungWMSWarenlager", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_Lagerdimensionen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_Lagerdimensionen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_MigrationEinheiten {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_MigrationEinheiten", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_RoKo {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_RoKo", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_Versandboxen {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_Versandboxen", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_Versandprozess {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_Versandprozess", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_Wareneingang {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_Wareneingang", resourceCulture);
            }
        }
        
        public static string WMS_LagerWizard_Title_WarenlagerEinrichten {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_Title_WarenlagerEinrichten", resourceCulture);
            }
        }

        public static string WMS_LagerWizard_VersandboxenProzessKonfigurieren {
            get {
                return ResourceManager.GetString("WMS_LagerWizard_VersandboxenProzessKonfigurieren", resourceCulture);
            }
        }
        
        public static string WMS_NachschubKonfiguration_ToolTip_AnhandletzterTage {
            get {
                return ResourceManager.GetString("WMS_NachschubKonfiguration_ToolTip_AnhandletzterTage", resourceCulture);
            }
        }
        
        public static string WMS_NachschubKonfiguration_ToolTip_btBerechnen {
            get {
                return ResourceManager.GetString("WMS_NachschubKonfiguration_ToolTip_btBerechnen", resourceCulture);
            }
        }
        
        public static string WMS_NachschubKonfiguration_ToolTip_Puffer {
            get {
                return ResourceManager.GetString("WMS_NachschubKonfiguration_ToolTip_Puffer", resourceCulture);
            }
        }
        
        public static string WMS_NachschubKonfiguration_ToolTip_VerkaufTage {
            get {
                return ResourceManager.GetString("WMS_NachschubKonfiguration_ToolTip_VerkaufTage", resourceCulture);
            }
        }
        
        public static string WMS_NachschubKonfiguration_ToolTip_VerschlagTage {
            get {
                return ResourceManager.GetString("WMS_NachschubKonfiguration_ToolTip_VerschlagTage", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_AuftragUmlag_Filter_AlleAufträge {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_AuftragUmlag_Filter_AlleAufträge", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_AuftragUmlag_Filter_NurUmlagerungen {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_AuftragUmlag_Filter_NurUmlagerungen", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_AuftragUmlag_Filter_OhneUmlagerungen {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_AuftragUmlag_Filter_OhneUmlagerungen", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_btAbort {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_btAbort", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Description_VorlageAnlegenBearbeiten {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Description_VorlageAnlegenBearbeiten", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Description_VorlageAnlegenBearbeitenEazyshipping {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Description_VorlageAnlegenBearbeitenEazyshipping", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_EigeneFelder_FilterBool_Ja {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_EigeneFelder_FilterBool_Ja", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_EigeneFelder_FilterBool_Nein {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_EigeneFelder_FilterBool_Nein", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Error_DRADERIOError_EmptyPickliste {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Error_DRADERIOError_EmptyPickliste", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Error_KeineAufträgeGefunden {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Error_KeineAufträgeGefunden", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Error_MinAuftraegeError {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Error_MinAuftraegeError", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Error_NamenFürPicklistenvorlageVergeben {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Error_NamenFürPicklistenvorlageVergeben", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Error_NameVergeben {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Error_NameVergeben", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Error_PicklisteMitProblemenAngelegt {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Error_PicklisteMitProblemenAngelegt", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Error_ProblemBeiReservierung {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Error_ProblemBeiReservierung", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_BenutzerName {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_BenutzerName", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_BoxID {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_BoxID", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Description {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Description", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_EigenesFeld {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_EigenesFeld", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Firma {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Firma", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Kennzeichnung {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Kennzeichnung", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Kundengruppe {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Kundengruppe", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Lieferland {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Lieferland", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Name {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Name", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_PicklisteErstellen {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_PicklisteErstellen", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Plattform {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Plattform", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Priorität {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Priorität", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Versandart {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Versandart", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Versandklasse {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Versandklasse", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_VorlageAnlegenBearbeiten {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_VorlageAnlegenBearbeiten", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_VorlageAnlegenBearbeitenEazyShipping {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_VorlageAnlegenBearbeitenEazyShipping", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Warengruppe {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Warengruppe", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Wert {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Wert", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Zahlungsart {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Zahlungsart", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Header_Zustand {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Header_Zustand", resourceCulture);
            }
        }
        
        public static string WMS_PicklisteVorlage_Hint_PicklisteErfolgreichAngelegt {
            get {
                return ResourceManager.GetString("WMS_PicklisteVorlage_Hint_PicklisteErfolgreichAngelegt", resourceCulture);
            }
        }
    }
}
