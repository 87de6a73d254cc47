namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BestellungslisteResources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BestellungslisteResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Resources.BestellungslisteRes" +
                            "ources", typeof(BestellungslisteResources).Assembly);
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
        
        public static string BestellungslisteControl_AbfrageDropshippingLieferschein_Zu_den_ausgewählten_Dropshipping_Bestellungen_wurden_offene_Lieferscheine_ermittelt__Sollen_diese_Lieferscheine_als_versendet_markiert_werden_ {
            get {
                return ResourceManager.GetString("BestellungslisteControl_AbfrageDropshippingLieferschein_Zu_den_ausgewähl" +
                        "ten_Dropshipping_Bestellungen_wurden_offene_Lieferscheine_ermittelt__Sollen_d" +
                        "iese_Lieferscheine_als_versendet_markiert_werden_", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations__In_Bearbeitung__setzen {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations__In_Bearbeitung__setzen" +
                        "", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Abschliessen {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Abschliessen", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Anlegen {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Anlegen", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Ausgabe {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Ausgabe", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Bearbeiten {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Bearbeiten", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Duplizieren {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Duplizieren", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Eingangsrechnung {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Eingangsrechnung", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Freigeben {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Freigeben", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Lieferavis {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Lieferavis", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Löschen {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Löschen", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Rückerstandserinnerung {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Rückerstandserinnerung", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Wareneingang {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Wareneingang", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_InitializeLocalizations_Workflow_Ereignis_auslösen {
            get {
                return ResourceManager.GetString("BestellungslisteControl_InitializeLocalizations_Workflow_Ereignis_auslös" +
                        "en", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_Localization_Eigene_Übersichten {
            get {
                return ResourceManager.GetString("BestellungslisteControl_Localization_Eigene_Übersichten", resourceCulture);
            }
        }
        
        public static string BestellungslisteControl_Localization_Positionen {
            get {
                return ResourceManager.GetString("BestellungslisteControl_Localization_Positionen", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_CreateEingangsrechnungen_AllePositionen_KeinePositionenUebernommen_Messagebox_Text {
            get {
                return ResourceManager.GetString("BestellungslisteController_CreateEingangsrechnungen_AllePositionen_KeinePo" +
                        "sitionenUebernommen_Messagebox_Text", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_CreateEingangsrechnungen_NurGelieferteMenge_KeinePositionenUebernommen_Messagebox_Text {
            get {
                return ResourceManager.GetString("BestellungslisteController_CreateEingangsrechnungen_NurGelieferteMenge_Kei" +
                        "nePositionenUebernommen_Messagebox_Text", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_CreateEingangsrechnungen_PositionenBereitsAufAndererEingangsrechnung_LieferantenbestellungMultiple_Messagebox_Text {
            get {
                return ResourceManager.GetString("BestellungslisteController_CreateEingangsrechnungen_PositionenBereitsAufA" +
                        "ndererEingangsrechnung_LieferantenbestellungMultiple_Messagebox_Text", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_CreateEingangsrechnungen_PositionenBereitsAufAndererEingangsrechnung_LieferantenbestellungSingle_Messagebox_Text {
            get {
                return ResourceManager.GetString("BestellungslisteController_CreateEingangsrechnungen_PositionenBereitsAufA" +
                        "ndererEingangsrechnung_LieferantenbestellungSingle_Messagebox_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string BestellungslisteController_CreateEingangsrechnungen_UnterschiedlicheLieferanten_Messagebox_Text {
            get {
                return ResourceManager.GetString("BestellungslisteController_CreateEingangsrechnungen_UnterschiedlicheLiefe" +
                        "ranten_Messagebox_Text", resourceCulture);
            }
        }
        
        public static string FilterControl_InitializeLocalizations_Kunde {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Kunde", resourceCulture);
            }
        }
        
        public static string FilterControl_InitializeLocalizations_Lieferant {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Lieferant", resourceCulture);
            }
        }
        
        public static string FilterControl_InitializeLocalizations_nur_Unbestätigte {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_nur_Unbestätigte", resourceCulture);
            }
        }
        
        public static string FilterControl_InitializeLocalizations_Position {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Position", resourceCulture);
            }
        }
        
        public static string FilterControl_InitializeLocalizations_Vorgang {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Vorgang", resourceCulture);
            }
        }
    }
}
