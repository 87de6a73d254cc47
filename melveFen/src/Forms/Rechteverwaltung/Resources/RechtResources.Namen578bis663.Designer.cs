namespace melveFen.Forms.Rechteverwaltung.Resources {
    public partial class RechtResources {
        
        public static string Recht_Name_578_ExterneAuftraegebearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_578_ExterneAuftraegebearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_579_ExterneAbonnementsbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_579_ExterneAbonnementsbearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_58_Fehlbestandausbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_58_Fehlbestandausbuchen", resourceCulture);
            }
        }
        
        public static string Recht_Name_580_Verkaufspreisebearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_580_Verkaufspreisebearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_59_Mengenichtreservieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_59_Mengenichtreservieren", resourceCulture);
            }
        }
        
        public static string Recht_Name_595_Inventuranlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_595_Inventuranlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_596_Inventurbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_596_Inventurbuchen", resourceCulture);
            }
        }
        
        public static string Recht_Name_597_Packtisch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_597_Packtisch", resourceCulture);
            }
        }
        
        public static string Recht_Name_598_MobileAppverwenden {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_598_MobileAppverwenden", resourceCulture);
            }
        }
        
        public static string Recht_Name_599_InfoDialog {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_599_InfoDialog", resourceCulture);
            }
        }
        
        public static string Recht_Name_6_Picklisteanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_6_Picklisteanlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_60_Wareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_60_Wareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Name_600_Minusbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_600_Minusbuchung", resourceCulture);
            }
        }
        
        public static string Recht_Name_601_Plusbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_601_Plusbuchung", resourceCulture);
            }
        }
        
        public static string Recht_Name_602_Inventur {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_602_Inventur", resourceCulture);
            }
        }
        
        public static string Recht_Name_603_Inventuranlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_603_Inventuranlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_604_Inventurbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_604_Inventurbuchen", resourceCulture);
            }
        }
        
        public static string Recht_Name_605_Einlagerung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_605_Einlagerung", resourceCulture);
            }
        }
        
        public static string Recht_Name_606_Wareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_606_Wareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Name_607_FreierWareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_607_FreierWareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Name_608_Sammelkommissionierung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_608_Sammelkommissionierung", resourceCulture);
            }
        }
        
        public static string Recht_Name_609_Fehlbestandausbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_609_Fehlbestandausbuchen", resourceCulture);
            }
        }
        
        public static string Recht_Name_61_Warenausgang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_61_Warenausgang", resourceCulture);
            }
        }
        
        public static string Recht_Name_610_Mengenichtreservieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_610_Mengenichtreservieren", resourceCulture);
            }
        }
        
        public static string Recht_Name_611_Picklisteanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_611_Picklisteanlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_612_Boxenfuellen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_612_Boxenfuellen", resourceCulture);
            }
        }
        
        public static string Recht_Name_613_SammelUmlagerung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_613_SammelUmlagerung", resourceCulture);
            }
        }
        
        public static string Recht_Name_614_DirekteUmlagerunginanderesLager {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_614_DirekteUmlagerunginanderesLager", resourceCulture);
            }
        }
        
        public static string Recht_Name_615_UmlagerunginanderesLagerueberStreckenlager {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_615_UmlagerunginanderesLagerueberStreckenlager", resourceCulture);
            }
        }
        
        public static string Recht_Name_616_Artikelzustand {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_616_Artikelzustand", resourceCulture);
            }
        }
        
        public static string Recht_Name_617_ManuelleWorkflows {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_617_ManuelleWorkflows", resourceCulture);
            }
        }
        
        public static string Recht_Name_618_ZugriffsrechtefuerLabelverwalten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_618_ZugriffsrechtefuerLabelverwalten", resourceCulture);
            }
        }
        
        public static string Recht_Name_619_Retouren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_619_Retouren", resourceCulture);
            }
        }
        
        public static string Recht_Name_62_Intern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_62_Intern", resourceCulture);
            }
        }
        
        public static string Recht_Name_620_Korrekturbetragbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_620_Korrekturbetragbearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_621_Statussetzen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_621_Statussetzen", resourceCulture);
            }
        }
        
        public static string Recht_Name_622_Retoureloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_622_Retoureloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_623_KommentarExtern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_623_KommentarExtern", resourceCulture);
            }
        }
        
        public static string Recht_Name_624_Inventur {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_624_Inventur", resourceCulture);
            }
        }
        
        public static string Recht_Name_625_Produktion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_625_Produktion", resourceCulture);
            }
        }
        
        public static string Recht_Name_626_ArtikelMigrieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_626_ArtikelMigrieren", resourceCulture);
            }
        }
        
        public static string Recht_Name_627_ArtikelDetails {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_627_ArtikelDetails", resourceCulture);
            }
        }
        
        public static string Recht_Name_628_Labelverwalten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_628_Labelverwalten", resourceCulture);
            }
        }
        
        public static string Recht_Name_629_TeilmengenVerwaltung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_629_TeilmengenVerwaltung", resourceCulture);
            }
        }
        
        public static string Recht_Name_63_Einstellungen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_63_Einstellungen", resourceCulture);
            }
        }
        
        public static string Recht_Name_630_Beschaffung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_630_Beschaffung", resourceCulture);
            }
        }
        
        public static string Recht_Name_631_Startbereiche {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_631_Startbereiche", resourceCulture);
            }
        }
        
        public static string Recht_Name_632_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_632_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_633_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_633_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_634_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_634_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_635_Zielbereiche {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_635_Zielbereiche", resourceCulture);
            }
        }
        
        public static string Recht_Name_636_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_636_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_637_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_637_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_638_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_638_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_639_Mengeneingabeerlauben {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_639_Mengeneingabeerlauben", resourceCulture);
            }
        }
        
        public static string Recht_Name_64_ELNENIX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_64_ELNENIX", resourceCulture);
            }
        }
        
        public static string Recht_Name_640_WAWIAPI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_640_WAWIAPI", resourceCulture);
            }
        }
        
        public static string Recht_Name_641_Ausgabe {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_641_Ausgabe", resourceCulture);
            }
        }
        
        public static string Recht_Name_642_DruckeAngebot {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_642_DruckeAngebot", resourceCulture);
            }
        }
        
        public static string Recht_Name_643_DruckeAuftrag {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_643_DruckeAuftrag", resourceCulture);
            }
        }
        
        public static string Recht_Name_644_Korrekturbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_644_Korrekturbuchung", resourceCulture);
            }
        }
        
        public static string Recht_Name_645_Version {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_645_Version", resourceCulture);
            }
        }
        
        public static string Recht_Name_646_RechnungSpeichern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_646_RechnungSpeichern", resourceCulture);
            }
        }
        
        public static string Recht_Name_647_Artikel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_647_Artikel", resourceCulture);
            }
        }
        
        public static string Recht_Name_648_Anzeigen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_648_Anzeigen", resourceCulture);
            }
        }
        
        public static string Recht_Name_649_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_649_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_65_Boxenleeren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_65_Boxenleeren", resourceCulture);
            }
        }
        
        public static string Recht_Name_650_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_650_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_651_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_651_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_652_Kunden {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_652_Kunden", resourceCulture);
            }
        }
        
        public static string Recht_Name_653_Anzeigen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_653_Anzeigen", resourceCulture);
            }
        }
        
        public static string Recht_Name_654_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_654_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_655_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_655_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_656_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_656_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_657_Boxenjederzeittauschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_657_Boxenjederzeittauschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_658_Auftraege {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_658_Auftraege", resourceCulture);
            }
        }
        
        public static string Recht_Name_659_Anzeigen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_659_Anzeigen", resourceCulture);
            }
        }
        
        public static string Recht_Name_66_Boxenleeren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_66_Boxenleeren", resourceCulture);
            }
        }
        
        public static string Recht_Name_660_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_660_Anlegen", resourceCulture);
            }
        }
        
        public static string Recht_Name_661_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_661_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Recht_Name_662_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_662_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Name_663_Angebote {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_663_Angebote", resourceCulture);
            }
        }
    }
}
