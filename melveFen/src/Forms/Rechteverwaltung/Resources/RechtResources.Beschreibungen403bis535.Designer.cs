namespace melveFen.Forms.Rechteverwaltung.Resources {
    public partial class RechtResources {
        
        public static string Recht_Description_403_Rechnungskorrekturenloeschen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_403_Rechnungskorrekturenloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_404_ManuellenWorkflowausfuehren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_404_ManuellenWorkflowausfuehren", resourceCulture);
            }
        }
        
        public static string Recht_Description_405_AufEinkaufslistesetzen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_405_AufEinkaufslistesetzen", resourceCulture);
            }
        }
        
        public static string Recht_Description_406_AufEinkaufslistesetzen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_406_AufEinkaufslistesetzen", resourceCulture);
            }
        }
        
        public static string Recht_Description_407_AufEinkaufslistesetzen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_407_AufEinkaufslistesetzen", resourceCulture);
            }
        }
        
        public static string Recht_Description_408_AufEinkaufslistesetzen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_408_AufEinkaufslistesetzen", resourceCulture);
            }
        }
        
        public static string Recht_Description_409_Lieferscheine {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_409_Lieferscheine", resourceCulture);
            }
        }
        
        public static string Recht_Description_41_Lagereinstellungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_41_Lagereinstellungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_410_ErstellenVersenden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_410_ErstellenVersenden", resourceCulture);
            }
        }
        
        public static string Recht_Description_411_Loeschen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_411_Loeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_412_Auftragoeffnen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_412_Auftragoeffnen", resourceCulture);
            }
        }
        
        public static string Recht_Description_413_VersandstatusanShopeBayAmazonsenden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_413_VersandstatusanShopeBayAmazonsenden", resourceCulture);
            }
        }
        
        public static string Recht_Description_414_Versandmail {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_414_Versandmail", resourceCulture);
            }
        }
        
        public static string Recht_Description_415_ManuellenWorkflowausfuehren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_415_ManuellenWorkflowausfuehren", resourceCulture);
            }
        }
        
        public static string Recht_Description_416_Artikelzustand {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_416_Artikelzustand", resourceCulture);
            }
        }
        
        public static string Recht_Description_417_BestaendeaufNull {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_417_BestaendeaufNull", resourceCulture);
            }
        }
        
        public static string Recht_Description_418_Ausgaengeeinsehen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_418_Ausgaengeeinsehen", resourceCulture);
            }
        }
        
        public static string Recht_Description_419_Artikelzustandaendern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_419_Artikelzustandaendern", resourceCulture);
            }
        }
        
        public static string Recht_Description_42_LagerplatzAssistent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_42_LagerplatzAssistent", resourceCulture);
            }
        }
        
        public static string Recht_Description_420_Versandverwaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_420_Versandverwaltung", resourceCulture);
            }
        }
        
        public static string Recht_Description_421_Einstellungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_421_Einstellungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_422_Versandverwaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_422_Versandverwaltung", resourceCulture);
            }
        }
        
        public static string Recht_Description_423_Wareneingang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_423_Wareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Description_424_Wareneingang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_424_Wareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Description_425_FreierWareneingang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_425_FreierWareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Description_426_Dashboard {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_426_Dashboard", resourceCulture);
            }
        }
        
        public static string Recht_Description_427_StatusderBoxenLagerplaetze {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_427_StatusderBoxenLagerplaetze", resourceCulture);
            }
        }
        
        public static string Recht_Description_428_VersendeteBestelungenPakete {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_428_VersendeteBestelungenPakete", resourceCulture);
            }
        }
        
        public static string Recht_Description_429_AktuelleAuftragssituation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_429_AktuelleAuftragssituation", resourceCulture);
            }
        }
        
        public static string Recht_Description_43_Lagerplatzanlegen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_43_Lagerplatzanlegen", resourceCulture);
            }
        }
        
        public static string Recht_Description_430_MoeglicheProblemfaelle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_430_MoeglicheProblemfaelle", resourceCulture);
            }
        }
        
        public static string Recht_Description_431_Retoureloeschen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_431_Retoureloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_432_KommentarExtern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_432_KommentarExtern", resourceCulture);
            }
        }
        
        public static string Recht_Description_433_Retoureloeschen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_433_Retoureloeschen", resourceCulture);
            }
        }
        
        public static string Recht_Description_434_KommentarExtern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_434_KommentarExtern", resourceCulture);
            }
        }
        
        public static string Recht_Description_44_Boxenverwaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_44_Boxenverwaltung", resourceCulture);
            }
        }
        
        public static string Recht_Description_45_Vorlagenverwaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_45_Vorlagenverwaltung", resourceCulture);
            }
        }
        
        public static string Recht_Description_46_MobileAppverwenden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_46_MobileAppverwenden", resourceCulture);
            }
        }
        
        public static string Recht_Description_47_InfoDialog {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_47_InfoDialog", resourceCulture);
            }
        }
        
        public static string Recht_Description_48_Minusbuchung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_48_Minusbuchung", resourceCulture);
            }
        }
        
        public static string Recht_Description_49_Plusbuchung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_49_Plusbuchung", resourceCulture);
            }
        }
        
        public static string Recht_Description_5_Picklisten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_5_Picklisten", resourceCulture);
            }
        }
        
        public static string Recht_Description_50_Umlagerung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_50_Umlagerung", resourceCulture);
            }
        }
        
        public static string Recht_Description_500_Statistik {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_500_Statistik", resourceCulture);
            }
        }
        
        public static string Recht_Description_501_Module {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_501_Module", resourceCulture);
            }
        }
        
        public static string Recht_Description_502_Verkauf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_502_Verkauf", resourceCulture);
            }
        }
        
        public static string Recht_Description_503_Auftraege {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_503_Auftraege", resourceCulture);
            }
        }
        
        public static string Recht_Description_504_Rechnungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_504_Rechnungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_505_Rechnungskorrekturen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_505_Rechnungskorrekturen", resourceCulture);
            }
        }
        
        public static string Recht_Description_506_Zahlungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_506_Zahlungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_507_OffenePosten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_507_OffenePosten", resourceCulture);
            }
        }
        
        public static string Recht_Description_508_Retouren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_508_Retouren", resourceCulture);
            }
        }
        
        public static string Recht_Description_509_Retouren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_509_Retouren", resourceCulture);
            }
        }
        
        public static string Recht_Description_51_Inventur {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_51_Inventur", resourceCulture);
            }
        }
        
        public static string Recht_Description_510_Beschaffung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_510_Beschaffung", resourceCulture);
            }
        }
        
        public static string Recht_Description_511_Bestellungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_511_Bestellungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_512_Eingangsrechnungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_512_Eingangsrechnungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_513_Formel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_513_Formel", resourceCulture);
            }
        }
        
        public static string Recht_Description_514_Anzahl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_514_Anzahl", resourceCulture);
            }
        }
        
        public static string Recht_Description_515_Summe {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_515_Summe", resourceCulture);
            }
        }
        
        public static string Recht_Description_516_Menge {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_516_Menge", resourceCulture);
            }
        }
        
        public static string Recht_Description_517_Gewinn {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_517_Gewinn", resourceCulture);
            }
        }
        
        public static string Recht_Description_518_WeitereRechte {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_518_WeitereRechte", resourceCulture);
            }
        }
        
        public static string Recht_Description_519_Einkaufspreise {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_519_Einkaufspreise", resourceCulture);
            }
        }
        
        public static string Recht_Description_52_Einlagerung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_52_Einlagerung", resourceCulture);
            }
        }
        
        public static string Recht_Description_520_Rechnungskorrekturenbeachten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_520_Rechnungskorrekturenbeachten", resourceCulture);
            }
        }
        
        public static string Recht_Description_521_FilterGruppierungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_521_FilterGruppierungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_522_Anschriften {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_522_Anschriften", resourceCulture);
            }
        }
        
        public static string Recht_Description_523_Artikel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_523_Artikel", resourceCulture);
            }
        }
        
        public static string Recht_Description_524_Kunden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_524_Kunden", resourceCulture);
            }
        }
        
        public static string Recht_Description_525_Amazon {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_525_Amazon", resourceCulture);
            }
        }
        
        public static string Recht_Description_526_eBay {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_526_eBay", resourceCulture);
            }
        }
        
        public static string Recht_Description_527_Plattform {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_527_Plattform", resourceCulture);
            }
        }
        
        public static string Recht_Description_528_Shop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_528_Shop", resourceCulture);
            }
        }
        
        public static string Recht_Description_529_Zahlungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_529_Zahlungen", resourceCulture);
            }
        }
        
        public static string Recht_Description_53_Wareneingang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_53_Wareneingang", resourceCulture);
            }
        }
        
        public static string Recht_Description_530_Benutzer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_530_Benutzer", resourceCulture);
            }
        }
        
        public static string Recht_Description_531_Versandart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_531_Versandart", resourceCulture);
            }
        }
        
        public static string Recht_Description_532_Firma {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_532_Firma", resourceCulture);
            }
        }
        
        public static string Recht_Description_533_Steuern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_533_Steuern", resourceCulture);
            }
        }
        
        public static string Recht_Description_534_Retouren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_534_Retouren", resourceCulture);
            }
        }
        
        public static string Recht_Description_535_Lager {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_535_Lager", resourceCulture);
            }
        }
    }
}
