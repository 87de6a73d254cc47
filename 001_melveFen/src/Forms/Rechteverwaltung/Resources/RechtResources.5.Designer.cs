namespace melveFen.Forms.Rechteverwaltung.Resources {
    public partial class RechtResources {
        
        public static string Recht_Name_137_Beschreibung {
            get {
                return ResourceManager.GetString("Recht_Name_137_Beschreibung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_138_Sonstiges {
            get {
                return ResourceManager.GetString("Recht_Name_138_Sonstiges", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_14_Boxensperren {
            get {
                return ResourceManager.GetString("Recht_Name_14_Boxensperren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_140_Variationen {
            get {
                return ResourceManager.GetString("Recht_Name_140_Variationen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_141_Bilder {
            get {
                return ResourceManager.GetString("Recht_Name_141_Bilder", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_142_StuecklistenKonfigurator {
            get {
                return ResourceManager.GetString("Recht_Name_142_StuecklistenKonfigurator", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_144_Dateien {
            get {
                return ResourceManager.GetString("Recht_Name_144_Dateien", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_146_AttributeMerkmale {
            get {
                return ResourceManager.GetString("Recht_Name_146_AttributeMerkmale", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_148_Lieferanten {
            get {
                return ResourceManager.GetString("Recht_Name_148_Lieferanten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_149_Sonderpreise {
            get {
                return ResourceManager.GetString("Recht_Name_149_Sonderpreise", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_15_Boxenwechseln {
            get {
                return ResourceManager.GetString("Recht_Name_15_Boxenwechseln", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_150_Verkaufskanaele {
            get {
                return ResourceManager.GetString("Recht_Name_150_Verkaufskanaele", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_151_Varkombiserstellen {
            get {
                return ResourceManager.GetString("Recht_Name_151_Varkombiserstellen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_152_Kategoriedetails {
            get {
                return ResourceManager.GetString("Recht_Name_152_Kategoriedetails", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_153_Beschreibungen {
            get {
                return ResourceManager.GetString("Recht_Name_153_Beschreibungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_154_SichtbarkeitundRabatt {
            get {
                return ResourceManager.GetString("Recht_Name_154_SichtbarkeitundRabatt", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_155_Onlineshops {
            get {
                return ResourceManager.GetString("Recht_Name_155_Onlineshops", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_156_Attribute {
            get {
                return ResourceManager.GetString("Recht_Name_156_Attribute", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_157_EigeneFelder {
            get {
                return ResourceManager.GetString("Recht_Name_157_EigeneFelder", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_158_Bilder {
            get {
                return ResourceManager.GetString("Recht_Name_158_Bilder", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_159_Einkaufspreise {
            get {
                return ResourceManager.GetString("Recht_Name_159_Einkaufspreise", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_16_VorzeitigerDruck {
            get {
                return ResourceManager.GetString("Recht_Name_16_VorzeitigerDruck", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_160_Einsehen {
            get {
                return ResourceManager.GetString("Recht_Name_160_Einsehen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_161_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Name_161_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_162_Artikelaenderungen {
            get {
                return ResourceManager.GetString("Recht_Name_162_Artikelaenderungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_163_Wareneingang {
            get {
                return ResourceManager.GetString("Recht_Name_163_Wareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_164_Korrekturbuchung {
            get {
                return ResourceManager.GetString("Recht_Name_164_Korrekturbuchung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_165_Seriennummerneditieren {
            get {
                return ResourceManager.GetString("Recht_Name_165_Seriennummerneditieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_166_Seriennummernloeschen {
            get {
                return ResourceManager.GetString("Recht_Name_166_Seriennummernloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_167_Boxenfuellen {
            get {
                return ResourceManager.GetString("Recht_Name_167_Boxenfuellen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_168_Allgemein {
            get {
                return ResourceManager.GetString("Recht_Name_168_Allgemein", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_169_KategorienundArtikelverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_169_KategorienundArtikelverwalten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_17_Druckzuruecksetzen {
            get {
                return ResourceManager.GetString("Recht_Name_17_Druckzuruecksetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_170_Wareneingaengedurchfuehren {
            get {
                return ResourceManager.GetString("Recht_Name_170_Wareneingaengedurchfuehren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_171_Lieferantenverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_171_Lieferantenverwalten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_172_Kundenverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_172_Kundenverwalten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_176_Listenansichtenanpassen {
            get {
                return ResourceManager.GetString("Recht_Name_176_Listenansichtenanpassen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_177_EigeneListenansichtenanpassen {
            get {
                return ResourceManager.GetString("Recht_Name_177_EigeneListenansichtenanpassen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_178_InternetuebertragungAbgleich {
            get {
                return ResourceManager.GetString("Recht_Name_178_InternetuebertragungAbgleich", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_179_Datenbankimportierenexportieren {
            get {
                return ResourceManager.GetString("Recht_Name_179_Datenbankimportierenexportieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_18_Umlagern {
            get {
                return ResourceManager.GetString("Recht_Name_18_Umlagern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_180_eBayAbgleich {
            get {
                return ResourceManager.GetString("Recht_Name_180_eBayAbgleich", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_181_Lieferantenbestellungenfreigeben {
            get {
                return ResourceManager.GetString("Recht_Name_181_Lieferantenbestellungenfreigeben", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_182_Statistik {
            get {
                return ResourceManager.GetString("Recht_Name_182_Statistik", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_183_CalteLor {
            get {
                return ResourceManager.GetString("Recht_Name_183_CalteLor", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_185_ZahlungsetzenbeiEingangsrechnungen {
            get {
                return ResourceManager.GetString("Recht_Name_185_ZahlungsetzenbeiEingangsrechnungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_186_ListenexportierenumehralseineZeilekopieren {
            get {
                return ResourceManager.GetString("Recht_Name_186_ListenexportierenumehralseineZeilekopieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_187_Einstellungenverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_187_Einstellungenverwalten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_188_Dashboardverwalten {
            get {
                return ResourceManager.GetString("Recht_Name_188_Dashboardverwalten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_189_Lieferantenbestellungennachtraeglichbearbeiten {
            get {
                return ResourceManager.GetString("Recht_Name_189_Lieferantenbestellungennachtraeglichbearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_19_Pickpositionenbearbeiten {
            get {
                return ResourceManager.GetString("Recht_Name_19_Pickpositionenbearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_191_Artikelloeschen {
            get {
                return ResourceManager.GetString("Recht_Name_191_Artikelloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_192_Kategorieloeschen {
            get {
                return ResourceManager.GetString("Recht_Name_192_Kategorieloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_193_MobilerPacktisch {
            get {
                return ResourceManager.GetString("Recht_Name_193_MobilerPacktisch", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_194_Mahnwesen {
            get {
                return ResourceManager.GetString("Recht_Name_194_Mahnwesen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_195_Mahnstufenkonfigurieren {
            get {
                return ResourceManager.GetString("Recht_Name_195_Mahnstufenkonfigurieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_196_Mahnstoppsetzen {
            get {
                return ResourceManager.GetString("Recht_Name_196_Mahnstoppsetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_197_Mahnungenerstellen {
            get {
                return ResourceManager.GetString("Recht_Name_197_Mahnungenerstellen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_198_SammelUmlagerung {
            get {
                return ResourceManager.GetString("Recht_Name_198_SammelUmlagerung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_199_KomplettenPlatzumlagern {
            get {
                return ResourceManager.GetString("Recht_Name_199_KomplettenPlatzumlagern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_2_Wareneingang {
            get {
                return ResourceManager.GetString("Recht_Name_2_Wareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_20_Boxenverpacken {
            get {
                return ResourceManager.GetString("Recht_Name_20_Boxenverpacken", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_200_KomplettenUmlagerungswagenumlagern {
            get {
                return ResourceManager.GetString("Recht_Name_200_KomplettenUmlagerungswagenumlagern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_201_KomplettenPlatzumlagern {
            get {
                return ResourceManager.GetString("Recht_Name_201_KomplettenPlatzumlagern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_204_Menues {
            get {
                return ResourceManager.GetString("Recht_Name_204_Menues", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_205_QuadeDor {
            get {
                return ResourceManager.GetString("Recht_Name_205_QuadeDor", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_206_Datenbank {
            get {
                return ResourceManager.GetString("Recht_Name_206_Datenbank", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_207_CalteLor {
            get {
                return ResourceManager.GetString("Recht_Name_207_CalteLor", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_208_CYLATROPacktisch {
            get {
                return ResourceManager.GetString("Recht_Name_208_CYLATROPacktisch", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_209_Drucker {
            get {
                return ResourceManager.GetString("Recht_Name_209_Drucker", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_21_Pakethinzufuegen {
            get {
                return ResourceManager.GetString("Recht_Name_21_Pakethinzufuegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_210_Artikel {
            get {
                return ResourceManager.GetString("Recht_Name_210_Artikel", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_211_MindesthaltbarkeitsdatumMHD {
            get {
                return ResourceManager.GetString("Recht_Name_211_MindesthaltbarkeitsdatumMHD", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_212_Sonderpreise {
            get {
                return ResourceManager.GetString("Recht_Name_212_Sonderpreise", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_213_Bildgroeßen {
            get {
                return ResourceManager.GetString("Recht_Name_213_Bildgroeßen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_214_EAN {
            get {
                return ResourceManager.GetString("Recht_Name_214_EAN", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_215_Hersteller {
            get {
                return ResourceManager.GetString("Recht_Name_215_Hersteller", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_216_Warengruppen {
            get {
                return ResourceManager.GetString("Recht_Name_216_Warengruppen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_217_VerkaufsMaßeinheiten {
            get {
                return ResourceManager.GetString("Recht_Name_217_VerkaufsMaßeinheiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_218_Artikelzustaende {
            get {
                return ResourceManager.GetString("Recht_Name_218_Artikelzustaende", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_219_Lieferstatus {
            get {
                return ResourceManager.GetString("Recht_Name_219_Lieferstatus", JvKCQTPlCFL);
            }
        }
    }
}
