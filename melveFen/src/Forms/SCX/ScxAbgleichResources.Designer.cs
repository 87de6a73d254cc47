namespace melveFen.Forms.SCX {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ScxAbgleichResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ScxAbgleichResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.SCX.ScxAbgleichResources", typeof(ScxAbgleichResources).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to Es sind keine Einträge vorhanden..
        /// </summary>
        public static string DataListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("DataListView_EmptyListMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empfangen.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Details_Empfangen {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Details_Empfangen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gelöscht.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Details_Geloescht {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Details_Geloescht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gesendet.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Details_Gesendet {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Details_Gesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Details_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Details_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abgleich aktiv.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Seller_Active {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Seller_Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Webshop.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Seller_Name {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Seller_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string ListViewColumn_DisplayAttribute_Seller_Status {
            get {
                return ResourceManager.GetString("ListViewColumn_DisplayAttribute_Seller_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abgleich noch nicht gestartet.
        /// </summary>
        public static string Progress_Abgleich_Nicht_Gestartet_Message {
            get {
                return ResourceManager.GetString("Progress_Abgleich_Nicht_Gestartet_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler im Onlineshop-Abgleich.
        /// </summary>
        public static string ScxAbgleich_Fehler_Text {
            get {
                return ResourceManager.GetString("ScxAbgleich_Fehler_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler!.
        /// </summary>
        public static string ScxAbgleich_Fehler_Titel {
            get {
                return ResourceManager.GetString("ScxAbgleich_Fehler_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abbrechen.
        /// </summary>
        public static string ScxAbgleichFooterControl_Button_Abbrechen {
            get {
                return ResourceManager.GetString("ScxAbgleichFooterControl_Button_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logbuch.
        /// </summary>
        public static string ScxAbgleichFooterControl_Button_Logbuch {
            get {
                return ResourceManager.GetString("ScxAbgleichFooterControl_Button_Logbuch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schließen.
        /// </summary>
        public static string ScxAbgleichFooterControl_Button_Schließen {
            get {
                return ResourceManager.GetString("ScxAbgleichFooterControl_Button_Schließen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starten.
        /// </summary>
        public static string ScxAbgleichFooterControl_Button_Starten {
            get {
                return ResourceManager.GetString("ScxAbgleichFooterControl_Button_Starten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dauer:.
        /// </summary>
        public static string ScxAbgleichFooterControl_Label_Dauer_Name {
            get {
                return ResourceManager.GetString("ScxAbgleichFooterControl_Label_Dauer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startzeit:.
        /// </summary>
        public static string ScxAbgleichFooterControl_Label_Startzeit_Name {
            get {
                return ResourceManager.GetString("ScxAbgleichFooterControl_Label_Startzeit_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string ScxAbgleichForm_Groupbox_Details {
            get {
                return ResourceManager.GetString("ScxAbgleichForm_Groupbox_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sellers.
        /// </summary>
        public static string ScxAbgleichForm_Groupbox_Seller {
            get {
                return ResourceManager.GetString("ScxAbgleichForm_Groupbox_Seller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lorem ipsum &lt;strong&gt;dolor&lt;/strong&gt; sit amet, consectetuer adipiscing elit. Maecenas porttitor congue massa. Fusce posuere, magna sed &lt;em&gt;pulvinar&lt;/em&gt; ultricies, purus lectus malesuada libero, sit amet commodo magna eros quis urna. &lt;br&gt;Nunc viverra imperdiet enim.
        ///
        ///Fusce est.Vivamus a tellus. Pellentesque habitant morbi tristique senectus et netus et malesuada fames ac turpis egestas. Proin pharetra nonummy pede. Mauris et orci.
        ///
        ///Aenean nec lorem. In porttitor. Donec laoreet nonummy augue. Suspendisse dui purus, scelerisque at, vulputate vitae, pretium mattis, nunc. Mauris eget neque at sem venenatis eleifend. Ut nonummy.
        ///
        ///Fusce aliquet pede non pede. Suspendisse dapibus lorem p [rest of string was truncated]&quot;;.
        /// </summary>
        public static string ScxAbgleichForm_Header_Description {
            get {
                return ResourceManager.GetString("ScxAbgleichForm_Header_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hilfe zum SCX.
        /// </summary>
        public static string ScxAbgleichForm_Header_HelpText {
            get {
                return ResourceManager.GetString("ScxAbgleichForm_Header_HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized help URL.
        /// </summary>
        public static string ScxAbgleichForm_Header_HelpUrl {
            get {
                return ResourceManager.GetString("ScxAbgleichForm_Header_HelpUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hier können die für den Webshop verfügbaren Artikel auf der eigenen Shopseite dargestellt werden.
        ///
        ///Klicken Sie im SCX Sellerpanel auf &apos;Starten&apos; und sehen Sie eine Übersicht über die aktiven Positionen im Bereich Details.
        ///
        ///Für detaillierte Informationen gelangen Sie über den Hyperlink zur FAQ-Lounge..
        /// </summary>
        public static string ScxAbgleichForm_Header_Text {
            get {
                return ResourceManager.GetString("ScxAbgleichForm_Header_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF von Exportaufträgen erstellen.
        /// </summary>
        public static string ScxAbgleichForm_Pdf_Erstellung_Checkbox {
            get {
                return ResourceManager.GetString("ScxAbgleichForm_Pdf_Erstellung_Checkbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SCX-Abgleich.
        /// </summary>
        public static string ScxAbgleichForm_Text_Titel {
            get {
                return ResourceManager.GetString("ScxAbgleichForm_Text_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lieferscheinpositionen {0} sind bereits versandt..
        /// </summary>
        public static string ScxAbgleichHinweis_Lieferschein_Shipped {
            get {
                return ResourceManager.GetString("ScxAbgleichHinweis_Lieferschein_Shipped", resourceCulture);
            }
        }
    }
}
