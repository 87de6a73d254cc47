namespace melveFen.Forms.Zahlungsabgleich.Resources {
    public partial class ZahlungResources {
        
        public static string ZahlungsverwaltungForm_RefreshTree_Zeigt_die_Aufträgen_zugewiesenen_Zahlungen_an {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshTree_Zeigt_die_Aufträgen_zugewiesenen_Zahl" +
                        "ungen_an", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_RefreshTree_Zeigt_die_ausgehenden_Zahlungen_an {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshTree_Zeigt_die_ausgehenden_Zahlungen_an", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_RefreshTree_Zeigt_Ihre_angebundenen_Konten_und_die_darauf_befindlichen_Umsätze_an {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshTree_Zeigt_Ihre_angebundenen_Konten_und_di" +
                        "e_darauf_befindlichen_Umsätze_an", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_RefreshTree_Zugewiesene_Zahlungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_RefreshTree_Zugewiesene_Zahlungen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_String_Ausgangszahlungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_String_Ausgangszahlungen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_String_Bank {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_String_Bank", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_String_CSV {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_String_CSV", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_String_Konten {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_String_Konten", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_String_Paypal {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_String_Paypal", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_String_Text_ZahlungsverwaltungForm {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_String_Text_ZahlungsverwaltungForm", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_String_Umsaetze {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_String_Umsaetze", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForm_String_Zugewiesene_Zahlungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForm_String_Zugewiesene_Zahlungen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_Label_HasNoSecureVaultAccess {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_Label_HasNoSecureVaultAccess", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_Ausgangszahlungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_Ausgangszahlungen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_Ausgeblendet {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_Ausgeblendet", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_Fehlerhaft {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_Fehlerhaft", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_FehlerhaftOderAbgebrochen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_FehlerhaftOderAbgebrochen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_Gesendet {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_Gesendet", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_Kontobewegungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_Kontobewegungen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_NichtGesendet {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_NichtGesendet", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_NichtZugewiesen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_NichtZugewiesen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_Schwebend {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_Schwebend", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_TeilweiseZugewiesen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_TeilweiseZugewiesen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_VollstaendigZugewiesen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_VollstaendigZugewiesen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Text_ZugewieseneZahlungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Text_ZugewieseneZahlungen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Tooltip_Ausgangszahlungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Tooltip_Ausgangszahlungen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Tooltip_Kontobewegungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Tooltip_Kontobewegungen", resourceCulture);
            }
        }
        
        public static string ZahlungsverwaltungForms_TreeViewNode_Tooltip_ZugewieseneZahlungen {
            get {
                return ResourceManager.GetString("ZahlungsverwaltungForms_TreeViewNode_Tooltip_ZugewieseneZahlungen", resourceCulture);
            }
        }
        
        public static string ZeitraumAuswaehlenForm_Form_Text {
            get {
                return ResourceManager.GetString("ZeitraumAuswaehlenForm_Form_Text", resourceCulture);
            }
        }
        
        public static string ZeitraumAuswaehlenForm_Header_HeaderDescription {
            get {
                return ResourceManager.GetString("ZeitraumAuswaehlenForm_Header_HeaderDescription", resourceCulture);
            }
        }
        
        public static string ZeitraumAuswaehlenForm_Header_HeaderTitle {
            get {
                return ResourceManager.GetString("ZeitraumAuswaehlenForm_Header_HeaderTitle", resourceCulture);
            }
        }
        
        public static string ZeitraumAuswaehlenForm_Header_HotlinkTitle {
            get {
                return ResourceManager.GetString("ZeitraumAuswaehlenForm_Header_HotlinkTitle", resourceCulture);
            }
        }
        
        public static string ZeitraumAuswaehlenForm_lblFrom_Text {
            get {
                return ResourceManager.GetString("ZeitraumAuswaehlenForm_lblFrom_Text", resourceCulture);
            }
        }
        
        public static string ZeitraumAuswaehlenForm_lblTo_Text {
            get {
                return ResourceManager.GetString("ZeitraumAuswaehlenForm_lblTo_Text", resourceCulture);
            }
        }
    }
}
