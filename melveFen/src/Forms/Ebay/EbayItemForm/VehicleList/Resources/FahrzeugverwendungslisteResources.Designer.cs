namespace melveFen.Forms.Ebay.EbayItemForm.VehicleList.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FahrzeugverwendungslisteResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FahrzeugverwendungslisteResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Ebay.EbayItemForm.VehicleList.Resources.FahrzeugverwendungslisteRes" +
                            "ources", typeof(FahrzeugverwendungslisteResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string Button_Fahrzeugverwendungsliste_Suchen
        {
            get
            {
                return ResourceManager.GetString("Button_Fahrzeugverwendungsliste_Suchen", resourceCulture);
            }
        }

        public static string Button_KType_Zuweisen
        {
            get
            {
                return ResourceManager.GetString("Button_KType_Zuweisen", resourceCulture);
            }
        }

        public static string Button_Loeschen
        {
            get
            {
                return ResourceManager.GetString("Button_Loeschen", resourceCulture);
            }
        }

        public static string Button_Markierte_Zuweisen
        {
            get
            {
                return ResourceManager.GetString("Button_Markierte_Zuweisen", resourceCulture);
            }
        }

        public static string CheckBox_Uebernehmen
        {
            get
            {
                return ResourceManager.GetString("CheckBox_Uebernehmen", resourceCulture);
            }
        }

        public static string EbayVehicleListDialog_Footer_Button_Schließen
        {
            get
            {
                return ResourceManager.GetString("EbayVehicleListDialog_Footer_Button_Schließen", resourceCulture);
            }
        }

        public static string EditNotes_Bemerkung_Eingeben
        {
            get
            {
                return ResourceManager.GetString("EditNotes_Bemerkung_Eingeben", resourceCulture);
            }
        }

        public static string GroupBox_Vorhandene_Fahrzeuge
        {
            get
            {
                return ResourceManager.GetString("GroupBox_Vorhandene_Fahrzeuge", resourceCulture);
            }
        }

        public static string GroupBox_Zugewiesene_Fahrzeuge
        {
            get
            {
                return ResourceManager.GetString("GroupBox_Zugewiesene_Fahrzeuge", resourceCulture);
            }
        }

        public static string Header_Description_Fahrzeugverwendungsliste
        {
            get
            {
                return ResourceManager.GetString("Header_Description_Fahrzeugverwendungsliste", resourceCulture);
            }
        }

        public static string Header_HotLink_Dokumentation
        {
            get
            {
                return ResourceManager.GetString("Header_HotLink_Dokumentation", resourceCulture);
            }
        }

        public static string Header_Title_Fahrzeugverwendungsliste
        {
            get
            {
                return ResourceManager.GetString("Header_Title_Fahrzeugverwendungsliste", resourceCulture);
            }
        }

        public static string Label_Anzahl_Fahrzeuge
        {
            get
            {
                return ResourceManager.GetString("Label_Anzahl_Fahrzeuge", resourceCulture);
            }
        }

        public static string label_Aus_Artikelattribut
        {
            get
            {
                return ResourceManager.GetString("label_Aus_Artikelattribut", resourceCulture);
            }
        }

        public static string Label_Importieren
        {
            get
            {
                return ResourceManager.GetString("Label_Importieren", resourceCulture);
            }
        }

        public static string ListView_Empty_Eintraege_Nicht_Vorhanden
        {
            get
            {
                return ResourceManager.GetString("ListView_Empty_Eintraege_Nicht_Vorhanden", resourceCulture);
            }
        }

        public static string ListView_Empty_Keine_Eintraege
        {
            get
            {
                return ResourceManager.GetString("ListView_Empty_Keine_Eintraege", resourceCulture);
            }
        }

        public static string ListViewColumn_Baujahr
        {
            get
            {
                return ResourceManager.GetString("ListViewColumn_Baujahr", resourceCulture);
            }
        }

        public static string ListViewColumn_Bemerkung
        {
            get
            {
                return ResourceManager.GetString("ListViewColumn_Bemerkung", resourceCulture);
            }
        }

        public static string ListViewColumn_Hersteller
        {
            get
            {
                return ResourceManager.GetString("ListViewColumn_Hersteller", resourceCulture);
            }
        }

        public static string ListViewColumn_HSN_TSN
        {
            get
            {
                return ResourceManager.GetString("ListViewColumn_HSN_TSN", resourceCulture);
            }
        }

        public static string ListViewColumn_Modell
        {
            get
            {
                return ResourceManager.GetString("ListViewColumn_Modell", resourceCulture);
            }
        }

        public static string ListViewColumn_Motor
        {
            get
            {
                return ResourceManager.GetString("ListViewColumn_Motor", resourceCulture);
            }
        }

        public static string ListViewColumn_Plattform
        {
            get
            {
                return ResourceManager.GetString("ListViewColumn_Plattform", resourceCulture);
            }
        }

        public static string ListViewColumn_Typ
        {
            get
            {
                return ResourceManager.GetString("ListViewColumn_Typ", resourceCulture);
            }
        }

        public static string String_Bemerkung
        {
            get
            {
                return ResourceManager.GetString("String_Bemerkung", resourceCulture);
            }
        }

        public static string String_eBay_KTypes
        {
            get
            {
                return ResourceManager.GetString("String_eBay_KTypes", resourceCulture);
            }
        }

        public static string String_Ebay_KTypes_AU
        {
            get
            {
                return ResourceManager.GetString("String_Ebay_KTypes_AU", resourceCulture);
            }
        }

        public static string String_Ebay_KTypes_DE
        {
            get
            {
                return ResourceManager.GetString("String_Ebay_KTypes_DE", resourceCulture);
            }
        }

        public static string String_Ebay_KTypes_FR
        {
            get
            {
                return ResourceManager.GetString("String_Ebay_KTypes_FR", resourceCulture);
            }
        }

        public static string String_Ebay_KTypes_IT
        {
            get
            {
                return ResourceManager.GetString("String_Ebay_KTypes_IT", resourceCulture);
            }
        }

        public static string String_Ebay_KTypes_Marktplatz_Fehlt
        {
            get
            {
                return ResourceManager.GetString("String_Ebay_KTypes_Marktplatz_Fehlt", resourceCulture);
            }
        }

        public static string String_Ebay_KTypes_UK
        {
            get
            {
                return ResourceManager.GetString("String_Ebay_KTypes_UK", resourceCulture);
            }
        }

        public static string TextBox_Hersteller_Modell_Typ_Plattform_Motor
        {
            get
            {
                return ResourceManager.GetString("TextBox_Hersteller_Modell_Typ_Plattform_Motor", resourceCulture);
            }
        }

        public static string TextBox_HSN_TSN
        {
            get
            {
                return ResourceManager.GetString("TextBox_HSN_TSN", resourceCulture);
            }
        }
    }
}
