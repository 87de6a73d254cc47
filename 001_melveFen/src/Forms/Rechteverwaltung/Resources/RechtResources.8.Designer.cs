namespace melveFen.Forms.Rechteverwaltung.Resources {
    public partial class RechtResources {
        
        public static string Recht_Name_578_ExterneAuftraegebearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_578_ExterneAuftraegebearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_579_ExterneAbonnementsbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_579_ExterneAbonnementsbearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_58_Fehlbestandausbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_58_Fehlbestandausbuchen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_580_Verkaufspreisebearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_580_Verkaufspreisebearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_59_Mengenichtreservieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_59_Mengenichtreservieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_595_Inventuranlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_595_Inventuranlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_596_Inventurbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_596_Inventurbuchen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_597_Packtisch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_597_Packtisch", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_598_MobileAppverwenden {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_598_MobileAppverwenden", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_599_InfoDialog {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_599_InfoDialog", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_6_Picklisteanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_6_Picklisteanlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_60_Wareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_60_Wareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_600_Minusbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_600_Minusbuchung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_601_Plusbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_601_Plusbuchung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_602_Inventur {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_602_Inventur", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_603_Inventuranlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_603_Inventuranlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_604_Inventurbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_604_Inventurbuchen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_605_Einlagerung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_605_Einlagerung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_606_Wareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_606_Wareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_607_FreierWareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_607_FreierWareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_608_Sammelkommissionierung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_608_Sammelkommissionierung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_609_Fehlbestandausbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_609_Fehlbestandausbuchen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_61_Warenausgang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_61_Warenausgang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_610_Mengenichtreservieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_610_Mengenichtreservieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_611_Picklisteanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_611_Picklisteanlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_612_Boxenfuellen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_612_Boxenfuellen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_613_SammelUmlagerung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_613_SammelUmlagerung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_614_DirekteUmlagerunginanderesLager {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_614_DirekteUmlagerunginanderesLager", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_615_UmlagerunginanderesLagerueberStreckenlager {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_615_UmlagerunginanderesLagerueberStreckenlager", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_616_Artikelzustand {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_616_Artikelzustand", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_617_ManuelleWorkflows {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_617_ManuelleWorkflows", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_618_ZugriffsrechtefuerLabelverwalten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_618_ZugriffsrechtefuerLabelverwalten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_619_Retouren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_619_Retouren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_62_Intern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_62_Intern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_620_Korrekturbetragbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_620_Korrekturbetragbearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_621_Statussetzen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_621_Statussetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_622_Retoureloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_622_Retoureloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_623_KommentarExtern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_623_KommentarExtern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_624_Inventur {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_624_Inventur", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_625_Produktion {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_625_Produktion", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_626_ArtikelMigrieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_626_ArtikelMigrieren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_627_ArtikelDetails {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_627_ArtikelDetails", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_628_Labelverwalten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_628_Labelverwalten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_629_TeilmengenVerwaltung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_629_TeilmengenVerwaltung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_63_Einstellungen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_63_Einstellungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_630_Beschaffung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_630_Beschaffung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_631_Startbereiche {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_631_Startbereiche", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_632_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_632_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_633_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_633_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_634_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_634_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_635_Zielbereiche {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_635_Zielbereiche", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_636_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_636_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_637_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_637_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_638_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_638_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_639_Mengeneingabeerlauben {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_639_Mengeneingabeerlauben", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_64_ELNENIX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_64_ELNENIX", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_640_WAWIAPI {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_640_WAWIAPI", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_641_Ausgabe {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_641_Ausgabe", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_642_DruckeAngebot {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_642_DruckeAngebot", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_643_DruckeAuftrag {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_643_DruckeAuftrag", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_644_Korrekturbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_644_Korrekturbuchung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_645_Version {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_645_Version", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_646_RechnungSpeichern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_646_RechnungSpeichern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_647_Artikel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_647_Artikel", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_648_Anzeigen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_648_Anzeigen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_649_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_649_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_65_Boxenleeren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_65_Boxenleeren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_650_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_650_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_651_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_651_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_652_Kunden {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_652_Kunden", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_653_Anzeigen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_653_Anzeigen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_654_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_654_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_655_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_655_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_656_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_656_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_657_Boxenjederzeittauschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_657_Boxenjederzeittauschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_658_Auftraege {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_658_Auftraege", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_659_Anzeigen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_659_Anzeigen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_66_Boxenleeren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_66_Boxenleeren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_660_Anlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_660_Anlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_661_Bearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_661_Bearbeiten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_662_Loeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_662_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Name_663_Angebote {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Name_663_Angebote", JvKCQTPlCFL);
            }
        }
    }
}
