namespace melveFen.Forms.Marktplatzverwaltung.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MarktplatzOnlineshopResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MarktplatzOnlineshopResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzOnlineshopResources", typeof(MarktplatzOnlineshopResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string DataListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("DataListView_EmptyListMessage", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Anzahl {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Anzahl", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Artikelnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Artikelnummer", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Beschreibung {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Beschreibung", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Bestellnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Bestellnummer", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Bruttokosten {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Bruttokosten", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Einheit {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Einheit", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Erstelldatum {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Erstelldatum", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Fax {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Fax", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Firma {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Firma", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Land {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Land", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Mail {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Mail", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Name", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Ort {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Ort", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_PLZ {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_PLZ", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Strasse {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Strasse", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Telefonnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Telefonnummer", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Vorname {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Vorname", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Hinweis {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Hinweis", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Interne_Nummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Interne_Nummer", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Kommentar {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Kommentar", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_Firma {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_Firma", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_Land {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_Land", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_Mail {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_Mail", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_Nachname {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_Nachname", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_Ort {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_Ort", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_PLZ {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_PLZ", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_Strasse {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_Strasse", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_Telefonnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_Telefonnummer", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Lieferung_Vorname {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Lieferung_Vorname", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_MwSt {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_MwSt", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Benutzername {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Benutzername", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Fax {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Fax", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Firma {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Firma", resourceCulture);
            }
        }

        public static string ListViewColumn_DisplayAttribute_Neukunde_Kundengruppe {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Kundengruppe", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Land {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Land", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Mail {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Mail", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Name", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Ort {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Ort", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_PLZ {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_PLZ", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Strasse {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Strasse", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Telefonnummer {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Telefonnummer", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_Neukunde_Vorname {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Neukunde_Vorname", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_UstId {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_UstId", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_VK_brutto {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_VK_brutto", resourceCulture);
            }
        }
        
        public static string ListViewColumn_DisplayAttribute_VK_netto {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_VK_netto", resourceCulture);
            }
        }
        
        public static string Onlineshop_Neukunden_Suchtextbox_BenutzernameMail {
            get {
                return ResourceManager.GetString("Onlineshop_Neukunden_Suchtextbox_BenutzernameMail", resourceCulture);
            }
        }
        
        public static string Onlineshop_Neukunden_Suchtextbox_NameVorname {
            get {
                return ResourceManager.GetString("Onlineshop_Neukunden_Suchtextbox_NameVorname", resourceCulture);
            }
        }
        
        public static string Onlineshop_Neukunden_Suchtextbox_StrasseeOrt {
            get {
                return ResourceManager.GetString("Onlineshop_Neukunden_Suchtextbox_StrasseeOrt", resourceCulture);
            }
        }

        public static string OnlineshopFehlerhafteBestellungenControl_Button_Loeschen {
            get {
                return ResourceManager.GetString("OnlineshopFehlerhafteBestellungenControl_Button_Loeschen", resourceCulture);
            }
        }

        public static string OnlineshopFehlerhafteBestellungenControl_Button_Uebernehmen {
            get {
                return ResourceManager.GetString("OnlineshopFehlerhafteBestellungenControl_Button_Uebernehmen", resourceCulture);
            }
        }

        public static string OnlineshopFehlerhafteBestellungenControl_Button_Wawi {
            get {
                return ResourceManager.GetString("OnlineshopFehlerhafteBestellungenControl_Button_Wawi", resourceCulture);
            }
        }

        public static string OnlineshopFehlerhafteBestellungenControl_Button_WawiUndShop {
            get {
                return ResourceManager.GetString("OnlineshopFehlerhafteBestellungenControl_Button_WawiUndShop", resourceCulture);
            }
        }
        
        public static string OnlineshopKundenControl_Button_Aktivieren {
            get {
                return ResourceManager.GetString("OnlineshopKundenControl_Button_Aktivieren", resourceCulture);
            }
        }
        
        public static string OnlineshopKundenControl_Button_Loeschen {
            get {
                return ResourceManager.GetString("OnlineshopKundenControl_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string OnlineshopKundenControl_Checkbox_Automatisch_zuordnen {
            get {
                return ResourceManager.GetString("OnlineshopKundenControl_Checkbox_Automatisch_zuordnen", resourceCulture);
            }
        }
        
        public static string OnlineshopKundenControl_Checkbox_Mail_Matching_After_Reset {
            get {
                return ResourceManager.GetString("OnlineshopKundenControl_Checkbox_Mail_Matching_After_Reset", resourceCulture);
            }
        }

        public static string OnlineshopKundenControl_Checkbox_Sofort_Uebernehmen {
            get {
                return ResourceManager.GetString("OnlineshopKundenControl_Checkbox_Sofort_Uebernehmen", resourceCulture);
            }
        }
        
        public static string OnlineshopKundenControl_Tooltip_Automatisch_zuordnen {
            get {
                return ResourceManager.GetString("OnlineshopKundenControl_Tooltip_Automatisch_zuordnen", resourceCulture);
            }
        }
    }
}
