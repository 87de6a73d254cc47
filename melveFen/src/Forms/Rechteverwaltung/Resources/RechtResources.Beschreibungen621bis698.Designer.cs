namespace melveFen.Forms.Rechteverwaltung.Resources {

    public partial class RechtResources {

        public static string Recht_Description_621_Statussetzen {
            get {
                return ResourceManager.GetString("Recht_Description_621_Statussetzen", resourceCulture);
            }
        }
        
        public static string Recht_Description_622_Retoureloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_622_Retoureloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_623_KommentarExtern {
            get {
                return ResourceManager.GetString("Recht_Description_623_KommentarExtern", resourceCulture);
            }
        }
        
        public static string Recht_Description_624_Inventur {
            get {
                return ResourceManager.GetString("Recht_Description_624_Inventur", resourceCulture);
            }
        }
        
        public static string Recht_Description_625_Produktion {
            get {
                return ResourceManager.GetString("Recht_Description_625_Produktion", resourceCulture);
            }
        }
        
        public static string Recht_Description_626_ArtikelMigrieren {
            get {
                return ResourceManager.GetString("Recht_Description_626_ArtikelMigrieren", resourceCulture);
            }
        }
        
        public static string Recht_Description_627_ArtikelDetails {
            get {
                return ResourceManager.GetString("Recht_Description_627_ArtikelDetails", resourceCulture);
            }
        }
        
        public static string Recht_Description_628_Labelverwalten {
            get {
                return ResourceManager.GetString("Recht_Description_628_Labelverwalten", resourceCulture);
            }
        }
        
        public static string Recht_Description_629_TeilmengenVerwaltung {
            get {
                return ResourceManager.GetString("Recht_Description_629_TeilmengenVerwaltung", resourceCulture);
            }
        }
        
        public static string Recht_Description_63_Einstellungen {
            get {
                return ResourceManager.GetString("Recht_Description_63_Einstellungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_630_Beschaffung {
            get {
                return ResourceManager.GetString("Recht_Description_630_Beschaffung", resourceCulture);
            }
        }
        
        public static string Recht_Description_631_Startbereiche {
            get {
                return ResourceManager.GetString("Recht_Description_631_Startbereiche", resourceCulture);
            }
        }
        
        public static string Recht_Description_632_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_632_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Description_633_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_633_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Description_634_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_634_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_635_Zielbereiche {
            get {
                return ResourceManager.GetString("Recht_Description_635_Zielbereiche", resourceCulture);
            }
        }
        
        public static string Recht_Description_636_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_636_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Description_637_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_637_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Description_638_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_638_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_639_Mengeneingabeerlauben {
            get {
                return ResourceManager.GetString("Recht_Description_639_Mengeneingabeerlauben", resourceCulture);
            }
        }
        
        public static string Recht_Description_64_ELNENIX {
            get {
                return ResourceManager.GetString("Recht_Description_64_ELNENIX", resourceCulture);
            }
        }
        
        public static string Recht_Description_640_WAWIAPI {
            get {
                return ResourceManager.GetString("Recht_Description_640_WAWIAPI", resourceCulture);
            }
        }
        
        public static string Recht_Description_641_Ausgabe {
            get {
                return ResourceManager.GetString("Recht_Description_641_Ausgabe", resourceCulture);
            }
        }
        
        public static string Recht_Description_642_DruckeAngebot {
            get {
                return ResourceManager.GetString("Recht_Description_642_DruckeAngebot", resourceCulture);
            }
        }
        
        public static string Recht_Description_643_DruckeAuftrag {
            get {
                return ResourceManager.GetString("Recht_Description_643_DruckeAuftrag", resourceCulture);
            }
        }
        
        public static string Recht_Description_644_Korrekturbuchung {
            get {
                return ResourceManager.GetString("Recht_Description_644_Korrekturbuchung", resourceCulture);
            }
        }
        
        public static string Recht_Description_645_Version {
            get {
                return ResourceManager.GetString("Recht_Description_645_Version", resourceCulture);
            }
        }
        
        public static string Recht_Description_646_RechnungSpeichern {
            get {
                return ResourceManager.GetString("Recht_Description_646_RechnungSpeichern", resourceCulture);
            }
        }
        
        public static string Recht_Description_647_Artikel {
            get {
                return ResourceManager.GetString("Recht_Description_647_Artikel", resourceCulture);
            }
        }
        
        public static string Recht_Description_648_Anzeigen {
            get {
                return ResourceManager.GetString("Recht_Description_648_Anzeigen", resourceCulture);
            }
        }
        
        public static string Recht_Description_649_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_649_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Description_65_Boxenleeren {
            get {
                return ResourceManager.GetString("Recht_Description_65_Boxenleeren", resourceCulture);
            }
        }
        
        public static string Recht_Description_650_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_650_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Description_651_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_651_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_652_Kunden {
            get {
                return ResourceManager.GetString("Recht_Description_652_Kunden", resourceCulture);
            }
        }
        
        public static string Recht_Description_653_Anzeigen {
            get {
                return ResourceManager.GetString("Recht_Description_653_Anzeigen", resourceCulture);
            }
        }
        
        public static string Recht_Description_654_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_654_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Description_655_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_655_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Description_656_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_656_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_657_Boxenjederzeittauschen {
            get {
                return ResourceManager.GetString("Recht_Description_657_Boxenjederzeittauschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_658_Auftraege {
            get {
                return ResourceManager.GetString("Recht_Description_658_Auftraege", resourceCulture);
            }
        }
        
        public static string Recht_Description_659_Anzeigen {
            get {
                return ResourceManager.GetString("Recht_Description_659_Anzeigen", resourceCulture);
            }
        }
        
        public static string Recht_Description_66_Boxenleeren {
            get {
                return ResourceManager.GetString("Recht_Description_66_Boxenleeren", resourceCulture);
            }
        }
        
        public static string Recht_Description_660_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_660_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Description_661_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_661_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Description_662_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_662_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_663_Angebote {
            get {
                return ResourceManager.GetString("Recht_Description_663_Angebote", resourceCulture);
            }
        }
        
        public static string Recht_Description_664_Anzeigen {
            get {
                return ResourceManager.GetString("Recht_Description_664_Anzeigen", resourceCulture);
            }
        }
        
        public static string Recht_Description_665_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_665_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Description_666_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_666_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Description_667_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_667_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_668_CYLATRORepricerEinstellungen {
            get {
                return ResourceManager.GetString("Recht_Description_668_CYLATRORepricerEinstellungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_669_SCX {
            get {
                return ResourceManager.GetString("Recht_Description_669_SCX", resourceCulture);
            }
        }
        
        public static string Recht_Description_67_Auftragteilliefern {
            get {
                return ResourceManager.GetString("Recht_Description_67_Auftragteilliefern", resourceCulture);
            }
        }
        
        public static string Recht_Description_670_SCXAbgleich {
            get {
                return ResourceManager.GetString("Recht_Description_670_SCXAbgleich", resourceCulture);
            }
        }
        
        public static string Recht_Description_671_NachschubfuerProduktion {
            get {
                return ResourceManager.GetString("Recht_Description_671_NachschubfuerProduktion", resourceCulture);
            }
        }
        
        public static string Recht_Description_672_Retouren {
            get {
                return ResourceManager.GetString("Recht_Description_672_Retouren", resourceCulture);
            }
        }
        
        public static string Recht_Description_673_Korrekturbetragbearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_673_Korrekturbetragbearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Description_674_Statussetzen {
            get {
                return ResourceManager.GetString("Recht_Description_674_Statussetzen", resourceCulture);
            }
        }
        
        public static string Recht_Description_675_Retoureloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_675_Retoureloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_676_KommentarExtern {
            get {
                return ResourceManager.GetString("Recht_Description_676_KommentarExtern", resourceCulture);
            }
        }
        
        public static string Recht_Description_677_Rechnungenstornieren {
            get {
                return ResourceManager.GetString("Recht_Description_677_Rechnungenstornieren", resourceCulture);
            }
        }
        
        public static string Recht_Description_678_Stornorechnungenoeffnen {
            get {
                return ResourceManager.GetString("Recht_Description_678_Stornorechnungenoeffnen", resourceCulture);
            }
        }
        
        public static string Recht_Description_679_Rechnungskorrekturenstornieren {
            get {
                return ResourceManager.GetString("Recht_Description_679_Rechnungskorrekturenstornieren", resourceCulture);
            }
        }
        
        public static string Recht_Description_68_InventurohneReihenfolge {
            get {
                return ResourceManager.GetString("Recht_Description_68_InventurohneReihenfolge", resourceCulture);
            }
        }
        
        public static string Recht_Description_680_Stornorechnungskorrekturenoeffnen {
            get {
                return ResourceManager.GetString("Recht_Description_680_Stornorechnungskorrekturenoeffnen", resourceCulture);
            }
        }
        
        public static string Recht_Description_681_Workflows {
            get {
                return ResourceManager.GetString("Recht_Description_681_Workflows", resourceCulture);
            }
        }
        
        public static string Recht_Description_682_Ausfuehren {
            get {
                return ResourceManager.GetString("Recht_Description_682_Ausfuehren", resourceCulture);
            }
        }
        
        public static string Recht_Description_683_Picklisteloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_683_Picklisteloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_684_Picklisteloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_684_Picklisteloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_685_Picklisteloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_685_Picklisteloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_686_LaufendeInventur {
            get {
                return ResourceManager.GetString("Recht_Description_686_LaufendeInventur", resourceCulture);
            }
        }
        
        public static string Recht_Description_687_Inventurueberspringen {
            get {
                return ResourceManager.GetString("Recht_Description_687_Inventurueberspringen", resourceCulture);
            }
        }
        
        public static string Recht_Description_688_CYLATROTrackTrace {
            get {
                return ResourceManager.GetString("Recht_Description_688_CYLATROTrackTrace", resourceCulture);
            }
        }
        
        public static string Recht_Description_690_Kasseneinstellungen {
            get {
                return ResourceManager.GetString("Recht_Description_690_Kasseneinstellungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_691_Versandplattform {
            get {
                return ResourceManager.GetString("Recht_Description_691_Versandplattform", resourceCulture);
            }
        }
        
        public static string Recht_Description_692_FeatureFlagsFramework {
            get {
                return ResourceManager.GetString("Recht_Description_692_FeatureFlagsFramework", resourceCulture);
            }
        }

        public static string Recht_Description_694_Toolbar_Produktion {
            get {
                return ResourceManager.GetString("Recht_Description_694_Toolbar_Produktion", resourceCulture);
            }
        }

        public static string Recht_Description_695_Stammdaten {
            get {
                return ResourceManager.GetString("Recht_Description_695_Stammdaten", resourceCulture);
            }
        }

        public static string Recht_Description_696_Produktionsbetriebe {
            get {
                return ResourceManager.GetString("Recht_Description_696_Produktionsbetriebe", resourceCulture);
            }
        }

        public static string Recht_Description_697_ProduktionsbetriebeOeffnen {
            get {
                return ResourceManager.GetString("Recht_Description_697_ProduktionsbetriebeOeffnen", resourceCulture);
            }
        }

        public static string Recht_Description_698_Produktionsartikel {
            get {
                return ResourceManager.GetString("Recht_Description_698_Produktionsartikel", resourceCulture);
            }
        }
    }
}
