namespace melveFen.Properties {
    public partial class Resources {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwenden Sie weder die Schaltfläche "Abbrechen" noch die Start-Schaltfläche (START) im Client-Programm CYLATRO-WMS fulfillment, bevor Sie die Änderungen bestätigt haben. Das Client-Programm CYLATRO-WMS fulfillment muss vollständig synchronisiert sein, bevor Sie die Programm/Assistenten erneut starten! ähnelt.
        /// </summary>
        public static string Umlagerungen_ProgressBarDesc_NichtBeenden {
            get {
                return ResourceManager.GetString("Umlagerungen_ProgressBarDesc_NichtBeenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adressdaten werden gespeichert ähnelt.
        /// </summary>
        public static string Umlagerungen_ProgressBarText_SpeichereAdresse {
            get {
                return ResourceManager.GetString("Umlagerungen_ProgressBarText_SpeichereAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen werden gespeichert ähnelt.
        /// </summary>
        public static string Umlagerungen_ProgressBarText_SpeichereAenderungen {
            get {
                return ResourceManager.GetString("Umlagerungen_ProgressBarText_SpeichereAenderungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umlagerung wird gespeichert ähnelt.
        /// </summary>
        public static string Umlagerungen_ProgressBarText_SpeichereUmlagerung {
            get {
                return ResourceManager.GetString("Umlagerungen_ProgressBarText_SpeichereUmlagerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umlagerungsausgangsauftrag wird gespeichert ähnelt.
        /// </summary>
        public static string Umlagerungen_ProgressBarText_SpeichereUmlagerungAusgangsauftrag {
            get {
                return ResourceManager.GetString("Umlagerungen_ProgressBarText_SpeichereUmlagerungAusgangsauftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umlagerung wird angelegt ähnelt.
        /// </summary>
        public static string Umlagerungen_ProgressBarText_WirdAngelegt {
            get {
                return ResourceManager.GetString("Umlagerungen_ProgressBarText_WirdAngelegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meine Lieblings-SQLs ähnelt.
        /// </summary>
        public static string Umlagerungen_Uebersicht_Tab_CustomerSql {
            get {
                return ResourceManager.GetString("Umlagerungen_Uebersicht_Tab_CustomerSql", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positionen ähnelt.
        /// </summary>
        public static string Umlagerungen_Uebersicht_Tab_Positionen {
            get {
                return ResourceManager.GetString("Umlagerungen_Uebersicht_Tab_Positionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_jtlfulfillmentImageList_0 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_jtlfulfillmentImageList_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_jtlfulfillmentImageList_1 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_jtlfulfillmentImageList_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_0 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_1 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_10 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_11 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_12 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_13 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_14 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_15 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_15", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_16 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_2 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_3 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_4 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_5 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_6 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_7 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_8 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UmlagerungsÜbersichtForm_TreeMenuIcons_9 {
            get {
                object obj = ResourceManager.GetObject("UmlagerungsÜbersichtForm_TreeMenuIcons_9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UploadDlg_ilFileType_0 {
            get {
                object obj = ResourceManager.GetObject("UploadDlg_ilFileType_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UploadDlg_ilFileType_1 {
            get {
                object obj = ResourceManager.GetObject("UploadDlg_ilFileType_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UploadDlg_ilFileType_2 {
            get {
                object obj = ResourceManager.GetObject("UploadDlg_ilFileType_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UploadDlg_ilFileType_3 {
            get {
                object obj = ResourceManager.GetObject("UploadDlg_ilFileType_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UploadDlg_ilFileType_4 {
            get {
                object obj = ResourceManager.GetObject("UploadDlg_ilFileType_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UploadDlg_ilFileType_5 {
            get {
                object obj = ResourceManager.GetObject("UploadDlg_ilFileType_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap UploadDlg_ilFileType_6 {
            get {
                object obj = ResourceManager.GetObject("UploadDlg_ilFileType_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_0 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_1 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_10 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_11 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_12 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_13 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_14 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_15 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_15", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_16 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_17 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_17", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_18 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_18", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_19 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_19", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_2 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_20 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_20", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_21 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_22 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_23 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_23", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_24 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_25 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_25", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_3 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_4 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_5 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_6 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_7 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_8 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VerkaufkategorienControl_tvIcons_9 {
            get {
                object obj = ResourceManager.GetObject("VerkaufkategorienControl_tvIcons_9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung: Diese Funktion ist noch nicht implementiert! ähnelt.
        /// </summary>
        public static string Verpacken_aus_dem_Wareneingang_VerpackenAusDemWareneingang {
            get {
                return ResourceManager.GetString("Verpacken_aus_dem_Wareneingang_VerpackenAusDemWareneingang", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Dieser Versandart ist einer Amazon-Versandart zugeordnet. Sie können den Datensatz nicht löschen! ähnelt.
        /// </summary>
        public static string Versandarten_AmazonVersandDarfNichtGeloeschtWerden {
            get {
                return ResourceManager.GetString("Versandarten_AmazonVersandDarfNichtGeloeschtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_0 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_1 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_10 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_10", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_11 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_11", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_12 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_12", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_13 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_13", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_14 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_14", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_15 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_15", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_16 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_17 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_17", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_18 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_18", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_19 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_19", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_2 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_20 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_20", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_21 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_21", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_22 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_22", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_3 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_4 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_5 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_6 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_7 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_8 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_8", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VersandkategorienControl_tvIcons_9 {
            get {
                object obj = ResourceManager.GetObject("VersandkategorienControl_tvIcons_9", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meine Lieblings-SQLs ähnelt.
        /// </summary>
        public static string Versandverwaltung_Uebersicht_Tab_CustomerSql {
            get {
                return ResourceManager.GetString("Versandverwaltung_Uebersicht_Tab_CustomerSql", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positionen ähnelt.
        /// </summary>
        public static string Versandverwaltung_Uebersicht_Tab_Positionen {
            get {
                return ResourceManager.GetString("Versandverwaltung_Uebersicht_Tab_Positionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VorlagenverwaltungVorlagenListControl_imageList1_0 {
            get {
                object obj = ResourceManager.GetObject("VorlagenverwaltungVorlagenListControl_imageList1_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap VorlagenverwaltungVorlagenListControl_imageList1_1 {
            get {
                object obj = ResourceManager.GetObject("VorlagenverwaltungVorlagenListControl_imageList1_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Positionen abwählen ähnelt.
        /// </summary>
        public static string Wareneingang_AlleAuswählenButton_Click_Alle_Positionen_abwählen {
            get {
                return ResourceManager.GetString("Wareneingang_AlleAuswählenButton_Click_Alle_Positionen_abwählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Positionen auswählen ähnelt.
        /// </summary>
        public static string Wareneingang_AlleAuswählenButton_Click_Alle_Positionen_auswählen {
            get {
                return ResourceManager.GetString("Wareneingang_AlleAuswählenButton_Click_Alle_Positionen_auswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warenlagerausgang wird aufgrund einer Retoure für den Warenlagereingang vorgemerkt! ähnelt.
        /// </summary>
        public static string Wareneingang_Kommentar_Retoure_Warenlagerausgang {
            get {
                return ResourceManager.GetString("Wareneingang_Kommentar_Retoure_Warenlagerausgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warenlagerausgang wird aufgrund einer Umlagerung für den Warenlagereingang vorgemerkt! ähnelt.
        /// </summary>
        public static string Wareneingang_Kommentar_Umlagerung_Warenlagerausgang {
            get {
                return ResourceManager.GetString("Wareneingang_Kommentar_Umlagerung_Warenlagerausgang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagerbestand auf 0 setzen
        ///
        ///Das Element &apos;Lagerbestand auf 0 setzen&apos; verhindert negative Lagerbestände.
        ///
        ///Durch diese Funktion wird das Element &apos;Im Warenlagereingang auf 0 setzen&apos;  automatisch ausgeblendet.
        ///
        ///Das systematische Erfassen einer negativen Lagermenge durch die Wareneingangsbuchung &apos;Im Streckenlager erfassen&apos; ist nicht erlaubt.
        ///ähnelt.
        /// </summary>
        public static string WarenLagePT_WareneingangOptionen_Tooltips_LagerKleinerNullImWESetzen {
            get {
                return ResourceManager.GetString("WarenLagePT_WareneingangOptionen_Tooltips_LagerKleinerNullImWESetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der verfügbare Bestand wurde vor dem Jahr 2000 gesperrt! Einerseits ist zwingend eine Datumsangabe erforderlich. Diese muss in die aktuelle Vergangenheit weisen. Andererseits muss für die Sperre ein Datum vor dem Jahr 2000 verwendet werden! ähnelt.
        /// </summary>
        public static string WarenLagerEinstellungenDetailsPanel_cbVerfuegbarSperren_Click_Message {
            get {
                return ResourceManager.GetString("WarenLagerEinstellungenDetailsPanel_cbVerfuegbarSperren_Click_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im gewählten Warenlager wird vom Shopsystem beim Platzieren einer Bestellung die Verfügbarkeit der Waren (verfügbarer Bestand) berücksichtigt (Überverkaufschutz). Wenn die bestellte Ware nicht am Lager verfügbar ist, ist das Platzieren einer Bestellung nicht möglich. ähnelt.
        /// </summary>
        public static string WarenLagerEinstellungenDetailsPanel_InitializeToolTips_WarenLagerToolTipText {
            get {
                return ResourceManager.GetString("WarenLagerEinstellungenDetailsPanel_InitializeToolTips_WarenLagerToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für den Mindestbestand muss eine ganze Zahl eingetragen werden. Ziffern nach dem Komma werden nicht gespeichert ähnelt.
        /// </summary>
        public static string WarenLagerEinstellungenDetailsPanel_ReserveZiffer_Check_Message {
            get {
                return ResourceManager.GetString("WarenLagerEinstellungenDetailsPanel_ReserveZiffer_Check_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap WarenLagerPlatzAssistentEx_imageList1_0 {
            get {
                object obj = ResourceManager.GetObject("WarenLagerPlatzAssistentEx_imageList1_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap WarenLagerPlatzAssistentEx_imageList1_1 {
            get {
                object obj = ResourceManager.GetObject("WarenLagerPlatzAssistentEx_imageList1_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Lagername kann nicht gelöscht werden, da über das Fulfillment WMS mindestens ein Lagerplatz mit Bestand an eines der zu löschenden Warenlager angebunden ist. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_DeleteAtDRADERIO_Error_Text_LagernameKannNichtGelöschtWerden {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_DeleteAtDRADERIO_Error_Text_LagernameKannNichtGelöschtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagername kann nicht gelöscht werden ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_DeleteAtDraderio_Error_Title_LagernameKannNichtGelöschtWerden {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_DeleteAtDraderio_Error_Title_LagernameKannNichtGelöschtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Einkaufsliste und alle zugeordneten Positionen löschen?
        ///
        ///Eventuell vorhandene offene Lieferantenbestellungen bleiben unverändert. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Frage_EinkaufslisteLöschen {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Frage_EinkaufslisteLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie das Fulfillment-Lager wirklich löschen? ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Frage_FulfillmentlagerWirklichLöschen {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Frage_FulfillmentlagerWirklichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie das Streckenlager wirklich löschen? ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Frage_SreckenlagerWirklichLöschen {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Frage_SreckenlagerWirklichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie das Warenlager wirklich löschen? ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Frage_WarenlagerWirklichLöschen {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Frage_WarenlagerWirklichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie ein Warenlager aus!&lt;br&gt;Dieser Datensatz kann nicht gelöscht werden! ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_BitteLagerAuswählen {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_BitteLagerAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dies ist ein Versandlager, das im &apos;Fulfillment WMS&apos;, im &apos;CYLATRO-Wawi Fulfillment Portal&apos; oder im &apos;3PL Fulfiller Portal&apos; verwendet wird. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_DraderioLagerKoennenNichtGeloeschtWerden {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_DraderioLagerKoennenNichtGeloeschtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dies ist ein Versandlager, das im &apos;3PL Fulfiller Portal&apos; verwendet wird. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_FulfillerDraderioLagerKoennenNichtGeloeschtWerden {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_FulfillerDraderioLagerKoennenNichtGeloeschtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es bestehen offene Umlagerungen für das ausgewählte Warenlager, das Warenlager kann nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_KannNichtGelöschtWerdenWeilOffeneUmlagerungen {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_KannNichtGelöschtWerdenWeilOffeneUmlagerungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das ausgewählte Warenlager wird verwendet, ein Löschen ist nicht möglich. Dies wird im Wareneingang oder im Warenausgang verwendet. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_KannNichtGelöschtWerdenWeilWareImStreckenlager {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_KannNichtGelöschtWerdenWeilWareImStreckenlager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dies ist ein Versandlager, das im &apos;Merchant Fulfillment WMS&apos; verwendet wird. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_MerchantDraderioLagerKoennenNichtGeloeschtWerden {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_MerchantDraderioLagerKoennenNichtGeloeschtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen mindestens ein Standardwarenlager anlegen. Setzen Sie dazu das Häkchen bei &apos;Standardlager&apos; für ein Warenlager. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_MindestensEinStandardlager {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_MindestensEinStandardlager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Streckenlager muss aus einem Warenlager stammen. Der Lagername kann nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_StreckenlagerKannNichtGelöschtWerden {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_StreckenlagerKannNichtGelöschtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieses Warenlager hat einen Bestand! ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_Messagebox_StreckenlagerKannNichtGelöschtWerdenWgBestand {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_Messagebox_StreckenlagerKannNichtGelöschtWerdenWgBestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie das Warenlager wirklich löschen? ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_ShowDialog_WarenlagerWirklichLöschen {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_ShowDialog_WarenlagerWirklichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie ein neues Warenlager mit einem Warenlageranlageassistent anlegen? ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_StarteWarenLagerAnlageAssistent_Frage_LagerMitAssistentAnlegen {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_StarteWarenLagerAnlageAssistent_Frage_LagerMitAssistentAnlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Lager mit dem angegebenen Namen existiert bereits im CYLATRO-Wawi, bitte nutzen Sie den angebotenen Link in der Auswahlliste zum Editieren vom bestehenden Lager. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_SyncDataSourceToDatabase_Error_Text_LagerExistiert {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_SyncDataSourceToDatabase_Error_Text_LagerExistiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte beachten Sie, dass ein Lagername über das DRADERIO an eine Lagerplatz gebunden ist. Somit kann der Name nicht geändert werden. ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_SyncDataSourceToDatabase_Error_Text_LagernameKannNichtGeändertWerden {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_SyncDataSourceToDatabase_Error_Text_LagernameKannNichtGeändertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lager existiert ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_SyncDataSourceToDatabase_Error_Title_LagerExistiert {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_SyncDataSourceToDatabase_Error_Title_LagerExistiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lagername kann nicht geändert werden ähnelt.
        /// </summary>
        public static string WarenLagerVerwaltungController_SyncDataSourceToDatabase_Error_Title_LagernameKannNichtGeändertWerden {
            get {
                return ResourceManager.GetString("WarenLagerVerwaltungController_SyncDataSourceToDatabase_Error_Title_LagernameKannNichtGeändertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Picklistenvorlagen ähnelt.
        /// </summary>
        public static string WarenLagerWMS_AllgemeineOptionen_Label_Picklistenvorlagen {
            get {
                return ResourceManager.GetString("WarenLagerWMS_AllgemeineOptionen_Label_Picklistenvorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap KonfigurationsGruppeZuweisenView_ilGroups_0 {
            get {
                object obj = ResourceManager.GetObject("KonfigurationsGruppeZuweisenView_ilGroups_0", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap refresh {
            get {
                object obj = ResourceManager.GetObject("refresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
