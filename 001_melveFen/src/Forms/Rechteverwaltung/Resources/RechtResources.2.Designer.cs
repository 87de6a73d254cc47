namespace melveFen.Forms.Rechteverwaltung.Resources {
    public partial class RechtResources {
        
        public static string Recht_Description_403_Rechnungskorrekturenloeschen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_403_Rechnungskorrekturenloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_404_ManuellenWorkflowausfuehren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_404_ManuellenWorkflowausfuehren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_405_AufEinkaufslistesetzen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_405_AufEinkaufslistesetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_406_AufEinkaufslistesetzen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_406_AufEinkaufslistesetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_407_AufEinkaufslistesetzen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_407_AufEinkaufslistesetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_408_AufEinkaufslistesetzen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_408_AufEinkaufslistesetzen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_409_Lieferscheine {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_409_Lieferscheine", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_41_Lagereinstellungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_41_Lagereinstellungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_410_ErstellenVersenden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_410_ErstellenVersenden", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_411_Loeschen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_411_Loeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_412_Auftragoeffnen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_412_Auftragoeffnen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_413_VersandstatusanShopeBayAmazonsenden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_413_VersandstatusanShopeBayAmazonsenden", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_414_Versandmail {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_414_Versandmail", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_415_ManuellenWorkflowausfuehren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_415_ManuellenWorkflowausfuehren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_416_Artikelzustand {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_416_Artikelzustand", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_417_BestaendeaufNull {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_417_BestaendeaufNull", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_418_Ausgaengeeinsehen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_418_Ausgaengeeinsehen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_419_Artikelzustandaendern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_419_Artikelzustandaendern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_42_LagerplatzAssistent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_42_LagerplatzAssistent", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_420_Versandverwaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_420_Versandverwaltung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_421_Einstellungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_421_Einstellungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_422_Versandverwaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_422_Versandverwaltung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_423_Wareneingang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_423_Wareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_424_Wareneingang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_424_Wareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_425_FreierWareneingang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_425_FreierWareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_426_Dashboard {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_426_Dashboard", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_427_StatusderBoxenLagerplaetze {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_427_StatusderBoxenLagerplaetze", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_428_VersendeteBestelungenPakete {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_428_VersendeteBestelungenPakete", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_429_AktuelleAuftragssituation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_429_AktuelleAuftragssituation", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_43_Lagerplatzanlegen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_43_Lagerplatzanlegen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_430_MoeglicheProblemfaelle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_430_MoeglicheProblemfaelle", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_431_Retoureloeschen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_431_Retoureloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_432_KommentarExtern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_432_KommentarExtern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_433_Retoureloeschen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_433_Retoureloeschen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_434_KommentarExtern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_434_KommentarExtern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_44_Boxenverwaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_44_Boxenverwaltung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_45_Vorlagenverwaltung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_45_Vorlagenverwaltung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_46_MobileAppverwenden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_46_MobileAppverwenden", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_47_InfoDialog {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_47_InfoDialog", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_48_Minusbuchung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_48_Minusbuchung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_49_Plusbuchung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_49_Plusbuchung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_5_Picklisten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_5_Picklisten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_50_Umlagerung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_50_Umlagerung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_500_Statistik {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_500_Statistik", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_501_Module {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_501_Module", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_502_Verkauf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_502_Verkauf", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_503_Auftraege {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_503_Auftraege", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_504_Rechnungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_504_Rechnungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_505_Rechnungskorrekturen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_505_Rechnungskorrekturen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_506_Zahlungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_506_Zahlungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_507_OffenePosten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_507_OffenePosten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_508_Retouren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_508_Retouren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_509_Retouren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_509_Retouren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_51_Inventur {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_51_Inventur", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_510_Beschaffung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_510_Beschaffung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_511_Bestellungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_511_Bestellungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_512_Eingangsrechnungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_512_Eingangsrechnungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_513_Formel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_513_Formel", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_514_Anzahl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_514_Anzahl", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_515_Summe {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_515_Summe", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_516_Menge {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_516_Menge", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_517_Gewinn {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_517_Gewinn", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_518_WeitereRechte {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_518_WeitereRechte", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_519_Einkaufspreise {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_519_Einkaufspreise", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_52_Einlagerung {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_52_Einlagerung", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_520_Rechnungskorrekturenbeachten {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_520_Rechnungskorrekturenbeachten", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_521_FilterGruppierungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_521_FilterGruppierungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_522_Anschriften {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_522_Anschriften", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_523_Artikel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_523_Artikel", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_524_Kunden {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_524_Kunden", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_525_Amazon {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_525_Amazon", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_526_eBay {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_526_eBay", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_527_Plattform {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_527_Plattform", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_528_Shop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_528_Shop", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_529_Zahlungen {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_529_Zahlungen", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_53_Wareneingang {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_53_Wareneingang", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_530_Benutzer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_530_Benutzer", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_531_Versandart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_531_Versandart", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_532_Firma {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_532_Firma", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_533_Steuern {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_533_Steuern", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_534_Retouren {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_534_Retouren", JvKCQTPlCFL);
            }
        }
        
        public static string Recht_Description_535_Lager {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("Recht_Description_535_Lager", JvKCQTPlCFL);
            }
        }
    }
}
