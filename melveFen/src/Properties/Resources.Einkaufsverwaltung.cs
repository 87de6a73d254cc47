/*
 * Exposes named message texts for the purchasing window's order and price request lists as static
 * properties of the shared Resources class. Each getter passes its key literal and the class's
 * resourceCulture to ResourceManager.GetString and returns the result unchanged. Nothing is
 * cached, so the culture in effect at each read decides the text. The properties hold no state of
 * their own and can be read in any order. A key missing from a resource set that does exist comes
 * back as null, not as an exception, so callers then receive null text.
 */
namespace melveFen.Properties {
    
    
    // The texts of the purchasing window's order list (Forms/Einkaufsverwaltung/Bestellungsliste/BestellungslisteController) and
    // price request list (Preisanfragenliste/Forms/PreisanfragenlisteControl); the first commit holds neither them nor their keys
    // in a resource file, and no comment gives a text: each value is its key.
    public partial class Resources {
        
        /// <summary>
        /// The lookup uses the string literal, not the property name. Renaming the property is
        /// harmless, but editing the literal needs the same change to the resource entry.
        /// </summary>
        public static string BestellungListe_ActionCode_Cant_be_carried_out {
            get {
                return ResourceManager.GetString("BestellungListe_ActionCode_Cant_be_carried_out", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing underscore is part of the key. Lookups match names exactly and
        /// case-sensitively, so dropping it would make this getter return null.
        /// </summary>
        public static string Bestellung_Eingangsrechnung_bereits_in_mindestens_einer_Eingangsrechnung_aufgefuehrt_ {
            get {
                return ResourceManager.GetString("Bestellung_Eingangsrechnung_bereits_in_mindestens_einer_Eingangsrechnung_aufgefuehrt_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The double underscore in the middle of this key is also part of the exact name and must
        /// be kept in the resource entry.
        /// </summary>
        public static string BestellungsListeController_ActionBestellmengeReduzierenOnRun_Setze_Artikel_inkl__aller_Varianten_auf_nicht_bestellbar {
            get {
                return ResourceManager.GetString("BestellungsListeController_ActionBestellmengeReduzierenOnRun_Setze_Artikel_inkl__aller_Varianten_auf_nicht_bestellbar", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only in their last words. They are separate entries, and
        /// each needs its own line in the resource file.
        /// </summary>
        public static string BestellungsListeController_ActionBestellungAbschliessenOnRun_Bitte_waehlen_Sie_eine_Bestellung_aus_ {
            get {
                return ResourceManager.GetString("BestellungsListeController_ActionBestellungAbschliessenOnRun_Bitte_waehlen_Sie_eine_Bestellung_aus_", resourceCulture);
            }
        }
        
        public static string BestellungsListeController_ActionBestellungAbschliessenOnRun_Bitte_waehlen_Sie_einen_Eintrag_aus_ {
            get {
                return ResourceManager.GetString("BestellungsListeController_ActionBestellungAbschliessenOnRun_Bitte_waehlen_Sie_einen_Eintrag_aus_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys share the ActionBestellungLagerAendern part and each resolves on its own, so
        /// one missing entry leaves only its own getter returning null.
        /// </summary>
        public static string BestellungsListeController_ActionBestellungLagerAendern_Bitte_waehlen_Sie_eine_Bestellung_aus_ {
            get {
                return ResourceManager.GetString("BestellungsListeController_ActionBestellungLagerAendern_Bitte_waehlen_Sie_eine_Bestellung_aus_", resourceCulture);
            }
        }
        
        public static string BestellungsListeController_ActionBestellungLagerAendern_Lager_kann_nur_bei_nicht_freigegebenen_Bestellungen_geaendert_werden_ {
            get {
                return ResourceManager.GetString("BestellungsListeController_ActionBestellungLagerAendern_Lager_kann_nur_bei_nicht_freigegebenen_Bestellungen_geaendert_werden_", resourceCulture);
            }
        }
        
        public static string BestellungsListeController_ActionBestellungLagerAendern_Lagerwechsel_von_freigegebenen_Bestellungen_nicht_moeglich_ {
            get {
                return ResourceManager.GetString("BestellungsListeController_ActionBestellungLagerAendern_Lagerwechsel_von_freigegebenen_Bestellungen_nicht_moeglich_", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the prefix is BestellungslisteController with a lower-case l, while the keys
        /// above use BestellungsListeController. Names are matched case-sensitively, so the two
        /// spellings are different keys and must stay as written.
        /// </summary>
        public static string BestellungslisteController_ActionBestellungLoeschenOnRun_Artikel_nicht_gefunden {
            get {
                return ResourceManager.GetString("BestellungslisteController_ActionBestellungLoeschenOnRun_Artikel_nicht_gefunden", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the similar Wareneingang key further down, this one ends in an underscore; both
        /// endings are kept exactly.
        /// </summary>
        public static string BestellungslisteController_ActionBestellungLoeschenOnRun_Es_darf_genau_eine_Bestellung_gewaehlt_werden_ {
            get {
                return ResourceManager.GetString("BestellungslisteController_ActionBestellungLoeschenOnRun_Es_darf_genau_eine_Bestellung_gewaehlt_werden_", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_ActionBestellungLoeschen_Bitte_waehlen_Sie_eine_Bestellung_aus_ {
            get {
                return ResourceManager.GetString("BestellungslisteController_ActionBestellungLoeschen_Bitte_waehlen_Sie_eine_Bestellung_aus_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the die_ausgewaehlte key below differ in case and in their last letter, so
        /// they name two separate entries.
        /// </summary>
        public static string BestellungslisteController_ActionEingangsrechnung_Die_ausgewaehlten {
            get {
                return ResourceManager.GetString("BestellungslisteController_ActionEingangsrechnung_Die_ausgewaehlten", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_ActionEingangsrechnung_Nur_Bestellungen_des_gleichen_Lieferanten_ {
            get {
                return ResourceManager.GetString("BestellungslisteController_ActionEingangsrechnung_Nur_Bestellungen_des_gleichen_Lieferanten_", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_ActionEingangsrechnung_die_ausgewaehlte {
            get {
                return ResourceManager.GetString("BestellungslisteController_ActionEingangsrechnung_die_ausgewaehlte", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_ActionWareneingang_Es_darf_genau_eine_Bestellung_gewaehlt_werden {
            get {
                return ResourceManager.GetString("BestellungslisteController_ActionWareneingang_Es_darf_genau_eine_Bestellung_gewaehlt_werden", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_Bestellung_loeschen_fragen {
            get {
                return ResourceManager.GetString("BestellungslisteController_Bestellung_loeschen_fragen", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_Bestellungen_abschliessen {
            get {
                return ResourceManager.GetString("BestellungslisteController_Bestellungen_abschliessen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _empty suffix is plain key text; the getter treats it like any other name.
        /// </summary>
        public static string BestellungslisteController_Rueckstandserinnerung_empty {
            get {
                return ResourceManager.GetString("BestellungslisteController_Rueckstandserinnerung_empty", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is a prefix of the next one. ResourceManager matches whole names, never
        /// prefixes, so both need their own entries.
        /// </summary>
        public static string BestellungslisteController_umgewandelt_ {
            get {
                return ResourceManager.GetString("BestellungslisteController_umgewandelt_", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_umgewandelt_Bestellungen {
            get {
                return ResourceManager.GetString("BestellungslisteController_umgewandelt_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Dropshipping keys share the class's single ResourceManager and resourceCulture with
        /// every other property, so they follow the same culture fallback.
        /// </summary>
        public static string Dropshipping_ActionBestellungLoeschenOnRun_Bitte_waehlen_Sie_eine_Bestellung_aus_ {
            get {
                return ResourceManager.GetString("Dropshipping_ActionBestellungLoeschenOnRun_Bitte_waehlen_Sie_eine_Bestellung_aus_", resourceCulture);
            }
        }
        
        public static string Dropshipping_Bestellkunden_nicht_gefunden_ {
            get {
                return ResourceManager.GetString("Dropshipping_Bestellkunden_nicht_gefunden_", resourceCulture);
            }
        }
        
        public static string Dropshipping_Bestellung_Bestellung_Status_falsch {
            get {
                return ResourceManager.GetString("Dropshipping_Bestellung_Bestellung_Status_falsch", resourceCulture);
            }
        }
        
        public static string Dropshipping_Bestellung_Lieferschein_loeschen {
            get {
                return ResourceManager.GetString("Dropshipping_Bestellung_Lieferschein_loeschen", resourceCulture);
            }
        }
        
        public static string Dropshipping_Bestellung_Versenden_fragen {
            get {
                return ResourceManager.GetString("Dropshipping_Bestellung_Versenden_fragen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same Uebersicht_Tab_Positionen and Uebersicht_Tab_CustomerSql endings appear with a
        /// Marktplatzverwaltung prefix in this partial class. Those are distinct keys, and changing
        /// one pair leaves the other untouched.
        /// </summary>
        public static string Einkaufsverwaltung_Uebersicht_Tab_CustomerSql {
            get {
                return ResourceManager.GetString("Einkaufsverwaltung_Uebersicht_Tab_CustomerSql", resourceCulture);
            }
        }
        
        public static string Einkaufsverwaltung_Uebersicht_Tab_Positionen {
            get {
                return ResourceManager.GetString("Einkaufsverwaltung_Uebersicht_Tab_Positionen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DRADERIO part of this key and the next is used as written. The Message and Title
        /// entries are looked up separately, so one may resolve while the other yields null.
        /// </summary>
        public static string LieferantenBestellung_DRADERIO_Delete_Error_Message {
            get {
                return ResourceManager.GetString("LieferantenBestellung_DRADERIO_Delete_Error_Message", resourceCulture);
            }
        }
        
        public static string LieferantenBestellung_DRADERIO_Delete_Error_Title {
            get {
                return ResourceManager.GetString("LieferantenBestellung_DRADERIO_Delete_Error_Title", resourceCulture);
            }
        }
    }
}
