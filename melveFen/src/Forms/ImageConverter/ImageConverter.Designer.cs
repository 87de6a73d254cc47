namespace melveFen.Forms.ImageConverter {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ImageConverter {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Performance", "CA1811:Avoid uncalled private code")]
        internal ImageConverter() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.ImageConverter.ImageConverter", typeof(ImageConverter).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string BildSelektieren_Abmessungen {
            get {
                return ResourceManager.GetString("BildSelektieren_Abmessungen", resourceCulture);
            }
        }

        internal static string ButtonExportBildEinzelnClick_BildKonnteNichtExportiertWerden_MessageBox_Text {
            get {
                return ResourceManager.GetString("ButtonExportBildEinzelnClick_BildKonnteNichtExportiertWerden_MessageBox_Text", resourceCulture);
            }
        }

        internal static string ButtonExportierenAusgewaehlteClickKeinBildAusgewaehltMessageBoxTextButtonExportierenAusgewaehlteClickKeinBildAusgewaehlt {
            get {
                return ResourceManager.GetString("ButtonExportierenAusgewaehlteClickKeinBildAusgewaehltMessageBoxTextButtonExportierenAu" +
                        "sgewaehlteClickKeinBildAusgewaehlt", resourceCulture);
            }
        }

        internal static string ButtonKonvertierenClick_KeineBilderAusgewaehlt_MessageBox_Text {
            get {
                return ResourceManager.GetString("ButtonKonvertierenClick_KeineBilderAusgewaehlt_MessageBox_Text", resourceCulture);
            }
        }

        internal static string ButtonKonvertierenClick_KonvertierenAbgeschlossen_MessageBox_Text {
            get {
                return ResourceManager.GetString("ButtonKonvertierenClick_KonvertierenAbgeschlossen_MessageBox_Text", resourceCulture);
            }
        }

        internal static string ButtonKonvertierenClick_KonvertierenAbgeschlossen_Unvollstaendig_MessageBox_Text {
            get {
                return ResourceManager.GetString("ButtonKonvertierenClick_KonvertierenAbgeschlossen_Unvollstaendig_MessageBox_Text", resourceCulture);
            }
        }

        internal static string ButtonSearchClick_MessageBox_KeineBilderGefunden_Text {
            get {
                return ResourceManager.GetString("ButtonSearchClick_MessageBox_KeineBilderGefunden_Text", resourceCulture);
            }
        }

        internal static string ButtonVorschauBildGroesseClick_BenutzerDialog_Text {
            get {
                return ResourceManager.GetString("ButtonVorschauBildGroesseClick_BenutzerDialog_Text", resourceCulture);
            }
        }

        internal static string ButtonVorschauBildGroesseClick_BenutzerDialog_Ueberschrift {
            get {
                return ResourceManager.GetString("ButtonVorschauBildGroesseClick_BenutzerDialog_Ueberschrift", resourceCulture);
            }
        }

        internal static string ButtonVorschauBildGroesseClick_LabelFortschritt_Aktualisierung {
            get {
                return ResourceManager.GetString("ButtonVorschauBildGroesseClick_LabelFortschritt_Aktualisierung", resourceCulture);
            }
        }

        internal static string ExportFortsschrittLabel_Text_Aktualisierung {
            get {
                return ResourceManager.GetString("ExportFortsschrittLabel_Text_Aktualisierung", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_Bildgroesse_Spaltenueberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Bildgroesse_Spaltenueberschrift", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_Bildname_Spaltenueberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Bildname_Spaltenueberschrift", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_ButtonAlleAbwaehlen_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonAlleAbwaehlen_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_ButtonAlleAuswaehlen_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonAlleAuswaehlen_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_ButtonExportieren_ExportierenDialog_DateiFilter {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonExportieren_ExportierenDialog_DateiFilter", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_ButtonExportierenAusgewaehlte_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonExportierenAusgewaehlte_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_ButtonExportierenEinzeln_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonExportierenEinzeln_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_ButtonSchliessen_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonSchliessen_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_ButtonSuche_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonSuche_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_ButtonVorschauBildGroesse_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_ButtonVorschauBildGroesse_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_DialogUeberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_DialogUeberschrift", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_DropdownBildtypen_AlleBilder {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_DropdownBildtypen_AlleBilder", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Artikel {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Artikel", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Hersteller {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Hersteller", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Kategorie {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Kategorie", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Konfigurationsgruppe {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Konfigurationsgruppe", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Merkmal {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Merkmal", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Merkmalwert {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Merkmalwert", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Variation {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_DropdownBildtypen_Variation", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_LabelAbBildgroesse {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_LabelAbBildgroesse", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_LabelAbDateigroesse {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_LabelAbDateigroesse", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_LabelBilder {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_LabelBilder", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_LabelGroesseneinheit {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_LabelGroesseneinheit", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_LabelPixel {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_LabelPixel", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_FilterGroupBox_Uberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_FilterGroupBox_Uberschrift", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_Header_Description {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Header_Description", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_Header_HotlinkTitle {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Header_HotlinkTitle", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_Header_Title {
            get {
                return ResourceManager.GetString("InitializeLocalizations_Header_Title", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_SkalierenKonvertierenGroupBox_ButtonAnhalten_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_SkalierenKonvertierenGroupBox_ButtonAnhalten_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_SkalierenKonvertierenGroupBox_ButtonHintergrundfarbe_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_SkalierenKonvertierenGroupBox_ButtonHintergrundfarbe_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_SkalierenKonvertierenGroupBox_ButtonKonvertieren_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_SkalierenKonvertierenGroupBox_ButtonKonvertieren_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_SkalierenKonvertierenGroupBox_CheckBoxContainerVerwenden_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_SkalierenKonvertierenGroupBox_CheckBoxContainerVerwenden_Text" +
                        "", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_SkalierenKonvertierenGroupBox_LabelBreite_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_SkalierenKonvertierenGroupBox_LabelBreite_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_SkalierenKonvertierenGroupBox_LabelFormat_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_SkalierenKonvertierenGroupBox_LabelFormat_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_SkalierenKonvertierenGroupBox_LabelHoehe_Text {
            get {
                return ResourceManager.GetString("InitializeLocalizations_SkalierenKonvertierenGroupBox_LabelHoehe_Text", resourceCulture);
            }
        }

        internal static string InitializeLocalizations_SkalierenKonvertierenGroupBox_Ueberschrift {
            get {
                return ResourceManager.GetString("InitializeLocalizations_SkalierenKonvertierenGroupBox_Ueberschrift", resourceCulture);
            }
        }
    }
}
