namespace melveFen.Forms.Rechteverwaltung.Resources {

    public partial class RechtResources {

        public static string Recht_Description_621_Statussetzen {
            get {
                return ResourceManager.GetString("Recht_Description_621_Statussetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_622_Retoureloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_622_Retoureloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_623_KommentarExtern {
            get {
                return ResourceManager.GetString("Recht_Description_623_KommentarExtern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_624_Inventur {
            get {
                return ResourceManager.GetString("Recht_Description_624_Inventur", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_625_Produktion {
            get {
                return ResourceManager.GetString("Recht_Description_625_Produktion", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_626_ArtikelMigrieren {
            get {
                return ResourceManager.GetString("Recht_Description_626_ArtikelMigrieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_627_ArtikelDetails {
            get {
                return ResourceManager.GetString("Recht_Description_627_ArtikelDetails", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_628_Labelverwalten {
            get {
                return ResourceManager.GetString("Recht_Description_628_Labelverwalten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_629_TeilmengenVerwaltung {
            get {
                return ResourceManager.GetString("Recht_Description_629_TeilmengenVerwaltung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_63_Einstellungen {
            get {
                return ResourceManager.GetString("Recht_Description_63_Einstellungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_630_Beschaffung {
            get {
                return ResourceManager.GetString("Recht_Description_630_Beschaffung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_631_Startbereiche {
            get {
                return ResourceManager.GetString("Recht_Description_631_Startbereiche", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_632_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_632_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_633_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_633_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_634_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_634_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_635_Zielbereiche {
            get {
                return ResourceManager.GetString("Recht_Description_635_Zielbereiche", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_636_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_636_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_637_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_637_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_638_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_638_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_639_Mengeneingabeerlauben {
            get {
                return ResourceManager.GetString("Recht_Description_639_Mengeneingabeerlauben", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_64_ELNENIX {
            get {
                return ResourceManager.GetString("Recht_Description_64_ELNENIX", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_640_WAWIAPI {
            get {
                return ResourceManager.GetString("Recht_Description_640_WAWIAPI", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_641_Ausgabe {
            get {
                return ResourceManager.GetString("Recht_Description_641_Ausgabe", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_642_DruckeAngebot {
            get {
                return ResourceManager.GetString("Recht_Description_642_DruckeAngebot", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_643_DruckeAuftrag {
            get {
                return ResourceManager.GetString("Recht_Description_643_DruckeAuftrag", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_644_Korrekturbuchung {
            get {
                return ResourceManager.GetString("Recht_Description_644_Korrekturbuchung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_645_Version {
            get {
                return ResourceManager.GetString("Recht_Description_645_Version", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_646_RechnungSpeichern {
            get {
                return ResourceManager.GetString("Recht_Description_646_RechnungSpeichern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_647_Artikel {
            get {
                return ResourceManager.GetString("Recht_Description_647_Artikel", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_648_Anzeigen {
            get {
                return ResourceManager.GetString("Recht_Description_648_Anzeigen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_649_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_649_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_65_Boxenleeren {
            get {
                return ResourceManager.GetString("Recht_Description_65_Boxenleeren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_650_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_650_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_651_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_651_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_652_Kunden {
            get {
                return ResourceManager.GetString("Recht_Description_652_Kunden", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_653_Anzeigen {
            get {
                return ResourceManager.GetString("Recht_Description_653_Anzeigen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_654_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_654_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_655_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_655_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_656_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_656_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_657_Boxenjederzeittauschen {
            get {
                return ResourceManager.GetString("Recht_Description_657_Boxenjederzeittauschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_658_Auftraege {
            get {
                return ResourceManager.GetString("Recht_Description_658_Auftraege", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_659_Anzeigen {
            get {
                return ResourceManager.GetString("Recht_Description_659_Anzeigen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_66_Boxenleeren {
            get {
                return ResourceManager.GetString("Recht_Description_66_Boxenleeren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_660_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_660_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_661_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_661_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_662_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_662_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_663_Angebote {
            get {
                return ResourceManager.GetString("Recht_Description_663_Angebote", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_664_Anzeigen {
            get {
                return ResourceManager.GetString("Recht_Description_664_Anzeigen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_665_Anlegen {
            get {
                return ResourceManager.GetString("Recht_Description_665_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_666_Bearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_666_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_667_Loeschen {
            get {
                return ResourceManager.GetString("Recht_Description_667_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_668_CYLATRORepricerEinstellungen {
            get {
                return ResourceManager.GetString("Recht_Description_668_CYLATRORepricerEinstellungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_669_SCX {
            get {
                return ResourceManager.GetString("Recht_Description_669_SCX", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_67_Auftragteilliefern {
            get {
                return ResourceManager.GetString("Recht_Description_67_Auftragteilliefern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_670_SCXAbgleich {
            get {
                return ResourceManager.GetString("Recht_Description_670_SCXAbgleich", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_671_NachschubfuerProduktion {
            get {
                return ResourceManager.GetString("Recht_Description_671_NachschubfuerProduktion", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_672_Retouren {
            get {
                return ResourceManager.GetString("Recht_Description_672_Retouren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_673_Korrekturbetragbearbeiten {
            get {
                return ResourceManager.GetString("Recht_Description_673_Korrekturbetragbearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_674_Statussetzen {
            get {
                return ResourceManager.GetString("Recht_Description_674_Statussetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_675_Retoureloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_675_Retoureloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_676_KommentarExtern {
            get {
                return ResourceManager.GetString("Recht_Description_676_KommentarExtern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_677_Rechnungenstornieren {
            get {
                return ResourceManager.GetString("Recht_Description_677_Rechnungenstornieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_678_Stornorechnungenoeffnen {
            get {
                return ResourceManager.GetString("Recht_Description_678_Stornorechnungenoeffnen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_679_Rechnungskorrekturenstornieren {
            get {
                return ResourceManager.GetString("Recht_Description_679_Rechnungskorrekturenstornieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_68_InventurohneReihenfolge {
            get {
                return ResourceManager.GetString("Recht_Description_68_InventurohneReihenfolge", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_680_Stornorechnungskorrekturenoeffnen {
            get {
                return ResourceManager.GetString("Recht_Description_680_Stornorechnungskorrekturenoeffnen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_681_Workflows {
            get {
                return ResourceManager.GetString("Recht_Description_681_Workflows", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_682_Ausfuehren {
            get {
                return ResourceManager.GetString("Recht_Description_682_Ausfuehren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_683_Picklisteloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_683_Picklisteloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_684_Picklisteloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_684_Picklisteloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_685_Picklisteloeschen {
            get {
                return ResourceManager.GetString("Recht_Description_685_Picklisteloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_686_LaufendeInventur {
            get {
                return ResourceManager.GetString("Recht_Description_686_LaufendeInventur", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_687_Inventurueberspringen {
            get {
                return ResourceManager.GetString("Recht_Description_687_Inventurueberspringen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_688_CYLATROTrackTrace {
            get {
                return ResourceManager.GetString("Recht_Description_688_CYLATROTrackTrace", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_690_Kasseneinstellungen {
            get {
                return ResourceManager.GetString("Recht_Description_690_Kasseneinstellungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_691_Versandplattform {
            get {
                return ResourceManager.GetString("Recht_Description_691_Versandplattform", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_692_FeatureFlagsFramework {
            get {
                return ResourceManager.GetString("Recht_Description_692_FeatureFlagsFramework", JvKCQTPlCFL);
            }
        }

        public static string Recht_Description_694_Toolbar_Produktion {
            get {
                return ResourceManager.GetString("Recht_Description_694_Toolbar_Produktion", JvKCQTPlCFL);
            }
        }

        public static string Recht_Description_695_Stammdaten {
            get {
                return ResourceManager.GetString("Recht_Description_695_Stammdaten", JvKCQTPlCFL);
            }
        }

        public static string Recht_Description_696_Produktionsbetriebe {
            get {
                return ResourceManager.GetString("Recht_Description_696_Produktionsbetriebe", JvKCQTPlCFL);
            }
        }

        public static string Recht_Description_697_ProduktionsbetriebeOeffnen {
            get {
                return ResourceManager.GetString("Recht_Description_697_ProduktionsbetriebeOeffnen", JvKCQTPlCFL);
            }
        }

        public static string Recht_Description_698_Produktionsartikel {
            get {
                return ResourceManager.GetString("Recht_Description_698_Produktionsartikel", JvKCQTPlCFL);
            }
        }
    }
}
