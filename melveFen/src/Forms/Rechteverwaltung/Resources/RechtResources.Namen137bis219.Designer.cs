namespace melveFen.Forms.Rechteverwaltung.Resources {
    public partial class RechtResources {
        
        public static string Recht_Name_137_Beschreibung {
            get {
                return ResourceManager.GetString("Recht_Name_137_Beschreibung", resourceCulture);
            }
        }
        
        public static string Recht_Name_138_Sonstiges {
            get {
                return ResourceManager.GetString("Recht_Name_138_Sonstiges", resourceCulture);
            }
        }
        
        public static string Recht_Name_14_Boxensperren {
            get {
                return ResourceManager.GetString("Recht_Name_14_Boxensperren", resourceCulture);
            }
        }
        
        public static string Recht_Name_140_Variationen {
            get {
                return ResourceManager.GetString("Recht_Name_140_Variationen", resourceCulture);
            }
        }
        
        public static string Recht_Name_141_Bilder {
            get {
                return ResourceManager.GetString("Recht_Name_141_Bilder", resourceCulture);
            }
        }
        
        public static string Recht_Name_142_StuecklistenKonfigurator {
            get {
                return ResourceManager.GetString("Recht_Name_142_StuecklistenKonfigurator", resourceCulture);
            }
        }
        
        public static string Recht_Name_144_Dateien {
            get {
                return ResourceManager.GetString("Recht_Name_144_Dateien", resourceCulture);
            }
        }
        
        public static string Recht_Name_146_AttributeMerkmale {
            get {
                return ResourceManager.GetString("Recht_Name_146_AttributeMerkmale", resourceCulture);
            }
        }
        
        public static string Recht_Name_148_Lieferanten {
            get {
                return ResourceManager.GetString("Recht_Name_148_Lieferanten", resourceCulture);
            }
        }
        
        public static string Recht_Name_149_Sonderpreise {
            get {
                return ResourceManager.GetString("Recht_Name_149_Sonderpreise", resourceCulture);
            }
        }
        
        public static string Recht_Name_15_Boxenwechseln {
            get {
                return ResourceManager.GetString("Recht_Name_15_Boxenwechseln", resourceCulture);
            }
        }
        
        public static string Recht_Name_150_Verkaufskanaele {
            get {
                return ResourceManager.GetString("Recht_Name_150_Verkaufskanaele", resourceCulture);
            }
        }
        
        public static string Recht_Name_151_Varkombiserstellen {
            get {
                return ResourceManager.GetString("Recht_Name_151_Varkombiserstellen", resourceCulture);
            }
        }
        
        public static string Recht_Name_152_Kategoriedetails {
            get {
                return ResourceManager.GetString("Recht_Name_152_Kategoriedetails", resourceCulture);
            }
        }
        
        public static string Recht_Name_153_Beschreibungen {
            get {
                return ResourceManager.GetString("Recht_Name_153_Beschreibungen", resourceCulture);
            }
        }
        
        public static string Recht_Name_154_SichtbarkeitundRabatt {
            get {
                return ResourceManager.GetString("Recht_Name_154_SichtbarkeitundRabatt", resourceCulture);
            }
        }
        
        public static string Recht_Name_155_Onlineshops {
            get {
                return ResourceManager.GetString("Recht_Name_155_Onlineshops", resourceCulture);
            }
        }
        
        public static string Recht_Name_156_Attribute {
            get {
                return ResourceManager.GetString("Recht_Name_156_Attribute", resourceCulture);
            }
        }
        
        public static string Recht_Name_157_EigeneFelder {
            get {
                return ResourceManager.GetString("Recht_Name_157_EigeneFelder", resourceCulture);
            }
        }
        
        public static string Recht_Name_158_Bilder {
            get {
                return ResourceManager.GetString("Recht_Name_158_Bilder", resourceCulture);
            }
        }
        
        public static string Recht_Name_159_Einkaufspreise {
            get {
                return ResourceManager.GetString("Recht_Name_159_Einkaufspreise", resourceCulture);
            }
        }
        
        public static string Recht_Name_16_VorzeitigerDruck {
            get {
                return ResourceManager.GetString("Recht_Name_16_VorzeitigerDruck", resourceCulture);
            }
        }
        
        public static string Recht_Name_160_Einsehen {
            get {
                return ResourceManager.GetString("Recht_Name_160_Einsehen", resourceCulture);
            }
        }
        
        public static string Recht_Name_161_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Name_161_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_162_Artikelaenderungen {
            get {
                return ResourceManager.GetString("Recht_Name_162_Artikelaenderungen", resourceCulture);
            }
        }
        
        public static string Recht_Name_163_Wareneingang {
            get {
                return ResourceManager.GetString("Recht_Name_163_Wareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Name_164_Korrekturbuchung {
            get {
                return ResourceManager.GetString("Recht_Name_164_Korrekturbuchung", resourceCulture);
            }
        }
        
        public static string Recht_Name_165_Seriennummerneditieren {
            get {
                return ResourceManager.GetString("Recht_Name_165_Seriennummerneditieren", resourceCulture);
            }
        }
        
        public static string Recht_Name_166_Seriennummernloeschen {
            get {
                return ResourceManager.GetString("Recht_Name_166_Seriennummernloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_167_Boxenfuellen {
            get {
                return ResourceManager.GetString("Recht_Name_167_Boxenfuellen", resourceCulture);
            }
        }
        
        public static string Recht_Name_168_Allgemein {
            get {
                return ResourceManager.GetString("Recht_Name_168_Allgemein", resourceCulture);
            }
        }
        
        public static string Recht_Name_169_KategorienundArtikelverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_169_KategorienundArtikelverwalten", resourceCulture);
            }
        }
        
        public static string Recht_Name_17_Druckzuruecksetzen {
            get {
                return ResourceManager.GetString("Recht_Name_17_Druckzuruecksetzen", resourceCulture);
            }
        }
        
        public static string Recht_Name_170_Wareneingaengedurchfuehren {
            get {
                return ResourceManager.GetString("Recht_Name_170_Wareneingaengedurchfuehren", resourceCulture);
            }
        }
        
        public static string Recht_Name_171_Lieferantenverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_171_Lieferantenverwalten", resourceCulture);
            }
        }
        
        public static string Recht_Name_172_Kundenverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_172_Kundenverwalten", resourceCulture);
            }
        }
        
        public static string Recht_Name_176_Listenansichtenanpassen {
            get {
                return ResourceManager.GetString("Recht_Name_176_Listenansichtenanpassen", resourceCulture);
            }
        }
        
        public static string Recht_Name_177_EigeneListenansichtenanpassen {
            get {
                return ResourceManager.GetString("Recht_Name_177_EigeneListenansichtenanpassen", resourceCulture);
            }
        }
        
        public static string Recht_Name_178_InternetuebertragungAbgleich {
            get {
                return ResourceManager.GetString("Recht_Name_178_InternetuebertragungAbgleich", resourceCulture);
            }
        }
        
        public static string Recht_Name_179_Datenbankimportierenexportieren {
            get {
                return ResourceManager.GetString("Recht_Name_179_Datenbankimportierenexportieren", resourceCulture);
            }
        }
        
        public static string Recht_Name_18_Umlagern {
            get {
                return ResourceManager.GetString("Recht_Name_18_Umlagern", resourceCulture);
            }
        }
        
        public static string Recht_Name_180_eBayAbgleich {
            get {
                return ResourceManager.GetString("Recht_Name_180_eBayAbgleich", resourceCulture);
            }
        }
        
        public static string Recht_Name_181_Lieferantenbestellungenfreigeben {
            get {
                return ResourceManager.GetString("Recht_Name_181_Lieferantenbestellungenfreigeben", resourceCulture);
            }
        }
        
        public static string Recht_Name_182_Statistik {
            get {
                return ResourceManager.GetString("Recht_Name_182_Statistik", resourceCulture);
            }
        }
        
        public static string Recht_Name_183_CalteLor {
            get {
                return ResourceManager.GetString("Recht_Name_183_CalteLor", resourceCulture);
            }
        }
        
        public static string Recht_Name_185_ZahlungsetzenbeiEingangsrechnungen {
            get {
                return ResourceManager.GetString("Recht_Name_185_ZahlungsetzenbeiEingangsrechnungen", resourceCulture);
            }
        }
        
        public static string Recht_Name_186_ListenexportierenumehralseineZeilekopieren {
            get {
                return ResourceManager.GetString("Recht_Name_186_ListenexportierenumehralseineZeilekopieren", resourceCulture);
            }
        }
        
        public static string Recht_Name_187_Einstellungenverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_187_Einstellungenverwalten", resourceCulture);
            }
        }
        
        public static string Recht_Name_188_Dashboardverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_188_Dashboardverwalten", resourceCulture);
            }
        }
        
        public static string Recht_Name_189_Lieferantenbestellungennachtraeglichbearbeiten {
            get {
                return ResourceManager.GetString("Recht_Name_189_Lieferantenbestellungennachtraeglichbearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_19_Pickpositionenbearbeiten {
            get {
                return ResourceManager.GetString("Recht_Name_19_Pickpositionenbearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_191_Artikelloeschen {
            get {
                return ResourceManager.GetString("Recht_Name_191_Artikelloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_192_Kategorieloeschen {
            get {
                return ResourceManager.GetString("Recht_Name_192_Kategorieloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_193_MobilerPacktisch {
            get {
                return ResourceManager.GetString("Recht_Name_193_MobilerPacktisch", resourceCulture);
            }
        }
        
        public static string Recht_Name_194_Mahnwesen {
            get {
                return ResourceManager.GetString("Recht_Name_194_Mahnwesen", resourceCulture);
            }
        }
        
        public static string Recht_Name_195_Mahnstufenkonfigurieren {
            get {
                return ResourceManager.GetString("Recht_Name_195_Mahnstufenkonfigurieren", resourceCulture);
            }
        }
        
        public static string Recht_Name_196_Mahnstoppsetzen {
            get {
                return ResourceManager.GetString("Recht_Name_196_Mahnstoppsetzen", resourceCulture);
            }
        }
        
        public static string Recht_Name_197_Mahnungenerstellen {
            get {
                return ResourceManager.GetString("Recht_Name_197_Mahnungenerstellen", resourceCulture);
            }
        }
        
        public static string Recht_Name_198_SammelUmlagerung {
            get {
                return ResourceManager.GetString("Recht_Name_198_SammelUmlagerung", resourceCulture);
            }
        }
        
        public static string Recht_Name_199_KomplettenPlatzumlagern {
            get {
                return ResourceManager.GetString("Recht_Name_199_KomplettenPlatzumlagern", resourceCulture);
            }
        }
        
        public static string Recht_Name_2_Wareneingang {
            get {
                return ResourceManager.GetString("Recht_Name_2_Wareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Name_20_Boxenverpacken {
            get {
                return ResourceManager.GetString("Recht_Name_20_Boxenverpacken", resourceCulture);
            }
        }
        
        public static string Recht_Name_200_KomplettenUmlagerungswagenumlagern {
            get {
                return ResourceManager.GetString("Recht_Name_200_KomplettenUmlagerungswagenumlagern", resourceCulture);
            }
        }
        
        public static string Recht_Name_201_KomplettenPlatzumlagern {
            get {
                return ResourceManager.GetString("Recht_Name_201_KomplettenPlatzumlagern", resourceCulture);
            }
        }
        
        public static string Recht_Name_204_Menues {
            get {
                return ResourceManager.GetString("Recht_Name_204_Menues", resourceCulture);
            }
        }
        
        public static string Recht_Name_205_QuadeDor {
            get {
                return ResourceManager.GetString("Recht_Name_205_QuadeDor", resourceCulture);
            }
        }
        
        public static string Recht_Name_206_Datenbank {
            get {
                return ResourceManager.GetString("Recht_Name_206_Datenbank", resourceCulture);
            }
        }
        
        public static string Recht_Name_207_CalteLor {
            get {
                return ResourceManager.GetString("Recht_Name_207_CalteLor", resourceCulture);
            }
        }
        
        public static string Recht_Name_208_CYLATROPacktisch {
            get {
                return ResourceManager.GetString("Recht_Name_208_CYLATROPacktisch", resourceCulture);
            }
        }
        
        public static string Recht_Name_209_Drucker {
            get {
                return ResourceManager.GetString("Recht_Name_209_Drucker", resourceCulture);
            }
        }
        
        public static string Recht_Name_21_Pakethinzufuegen {
            get {
                return ResourceManager.GetString("Recht_Name_21_Pakethinzufuegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_210_Artikel {
            get {
                return ResourceManager.GetString("Recht_Name_210_Artikel", resourceCulture);
            }
        }
        
        public static string Recht_Name_211_MindesthaltbarkeitsdatumMHD {
            get {
                return ResourceManager.GetString("Recht_Name_211_MindesthaltbarkeitsdatumMHD", resourceCulture);
            }
        }
        
        public static string Recht_Name_212_Sonderpreise {
            get {
                return ResourceManager.GetString("Recht_Name_212_Sonderpreise", resourceCulture);
            }
        }
        
        public static string Recht_Name_213_Bildgroeßen {
            get {
                return ResourceManager.GetString("Recht_Name_213_Bildgroeßen", resourceCulture);
            }
        }
        
        public static string Recht_Name_214_EAN {
            get {
                return ResourceManager.GetString("Recht_Name_214_EAN", resourceCulture);
            }
        }
        
        public static string Recht_Name_215_Hersteller {
            get {
                return ResourceManager.GetString("Recht_Name_215_Hersteller", resourceCulture);
            }
        }
        
        public static string Recht_Name_216_Warengruppen {
            get {
                return ResourceManager.GetString("Recht_Name_216_Warengruppen", resourceCulture);
            }
        }
        
        public static string Recht_Name_217_VerkaufsMaßeinheiten {
            get {
                return ResourceManager.GetString("Recht_Name_217_VerkaufsMaßeinheiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_218_Artikelzustaende {
            get {
                return ResourceManager.GetString("Recht_Name_218_Artikelzustaende", resourceCulture);
            }
        }
        
        public static string Recht_Name_219_Lieferstatus {
            get {
                return ResourceManager.GetString("Recht_Name_219_Lieferstatus", resourceCulture);
            }
        }
    }
}
