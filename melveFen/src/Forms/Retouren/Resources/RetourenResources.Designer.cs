namespace melveFen.Forms.Retouren.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen vorzunehmen, bearbeiten Sie die RetourenResources.resx-Datei und führen Sie dann ResGen
    // erneut aus, um die .Designer.cs-Datei neu zu generieren, oder Sie das Visual Studio-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RetourenResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RetourenResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Retouren.Resources.RetourenResources", typeof(RetourenResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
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
        ///   Sucht eine lokalisierte Zeichenfolge, die _ ähnelt.
        /// </summary>
        public static string _ {
            get {
                return ResourceManager.GetString("_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ändern auf: {0} ähnelt.
        /// </summary>
        public static string ChangedStatusViewModel_ToString_ändern_auf__0_ {
            get {
                return ResourceManager.GetString("ChangedStatusViewModel_ToString_ändern_auf__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für Retourepositionen im Status &quot;Eingetroffen&quot; muss ein Artikelzustand gewählt werden! ähnelt.
        /// </summary>
        public static string ErrorMessages_EingetroffenOhneZustand_Für_Retourepositionen_im_Status__Eingetroffen___muss_ein_Artikelzustand_gewählt_werden_ {
            get {
                return ResourceManager.GetString("ErrorMessages_EingetroffenOhneZustand_Für_Retourepositionen_im_Status__Eingetroffen___muss_" +
                        "ein_Artikelzustand_gewählt_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist keine Retourenposition mit einer Menge größer 0 vorhanden! ähnelt.
        /// </summary>
        public static string ErrorMessages_MengeIstNull_Es_ist_keine_Retourenposition_mit_einer_Menge_größer_0_vorhanden_ {
            get {
                return ResourceManager.GetString("ErrorMessages_MengeIstNull_Es_ist_keine_Retourenposition_mit_einer_Menge_größer_0_vorhanden" +
                        "_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einer DRADERIO Retoure dürfen keine Artikel ohne Bestandsführung hinzugefügt werden! ähnelt.
        /// </summary>
        public static string ErrorMessages_NichtBestandsfuehrendeArtikelInDraderioRetoure_Einer_DRADERIO_Retoure_dürfen_keine_Artikel_ohne_Bestandsführung_hinzugefügt_werden {
            get {
                return ResourceManager.GetString("ErrorMessages_NichtBestandsfuehrendeArtikelInDraderioRetoure_Einer_DRADERIO_Retoure_dürfen_keine_Art" +
                        "ikel_ohne_Bestandsführung_hinzugefügt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind Retourenpositionen ohne Rückgabegrund vorhanden! ähnelt.
        /// </summary>
        public static string ErrorMessages_OhneRueckgabegrund_Es_sind_Retourenpositionen_ohne_Rückgabegrund_vorhanden_ {
            get {
                return ResourceManager.GetString("ErrorMessages_OhneRueckgabegrund_Es_sind_Retourenpositionen_ohne_Rückgabegrund_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Abholadresse {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Abholadresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Artikel {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Artikel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Auftrag {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Auftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Kunde {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Kunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferschein ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Lieferschein {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Lieferschein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungsnummer ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Rechnungsnummer {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Rechnungsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retoure ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Retoure {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Retoure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sendungsnummer ähnelt.
        /// </summary>
        public static string FilterControl_InitializeLocalizations_Sendungsnummer {
            get {
                return ResourceManager.GetString("FilterControl_InitializeLocalizations_Sendungsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelzustand ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_ArtikelZustand_Artikelzustand {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_ArtikelZustand_Artikelzustand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel-Nr. ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_ArtNr_Artikel_Nr_ {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_ArtNr_Artikel_Nr_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Brutto Gesamt ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_BruttoGesamt_Brutto_Gesamt {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_BruttoGesamt_Brutto_Gesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_CommentForReason_Kommentar {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_CommentForReason_Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_Description_Bezeichnung {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_Description_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gutschreiben ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_Gutschreiben_Gutschreiben {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_Gutschreiben_Gutschreiben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferschein-Nr. ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_LieferscheinNr_Lieferschein_Nr_ {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_LieferscheinNr_Lieferschein_Nr_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_Quantity_Menge {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_Quantity_Menge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unretournierte Menge ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_QuantiyNotReturned_Unretournierte_Menge {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_QuantiyNotReturned_Unretournierte_Menge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rabatt ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_Rabatt_Rabatt {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_Rabatt_Rabatt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückgabegrund ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_Reason_Rückgabegrund {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_Reason_Rückgabegrund", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_Status_Status {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_Status_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tage seit Versand ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_TageSeitVersand_Tage_seit_Versand {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_TageSeitVersand_Tage_seit_Versand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Netto ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_VkNetto_VKNetto {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_VkNetto_VKNetto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VKPreis ähnelt.
        /// </summary>
        public static string IReturnedProductViewModel_VKPreis_VKPreis {
            get {
                return ResourceManager.GetString("IReturnedProductViewModel_VKPreis_VKPreis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Adress-Zusatz ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cAdressZusatz_Abholadresse_Adress_Zusatz {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cAdressZusatz_Abholadresse_Adress_Zusatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Anrede ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cAnrede_Abholadresse_Anrede {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cAnrede_Abholadresse_Anrede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Bundesland ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cBundesland_Abholadresse_Bundesland {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cBundesland_Abholadresse_Bundesland", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Fax ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cFax_Abholadresse_Fax {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cFax_Abholadresse_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Abholadresse Firma ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cFirma_Abholadresse_Abholadresse_Firma {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cFirma_Abholadresse_Abholadresse_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse ISO ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cISO_Abholadresse_ISO {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cISO_Abholadresse_ISO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Land ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cLand_Abholadresse_Land {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cLand_Abholadresse_Land", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Mail ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cMail_Abholadresse_Mail {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cMail_Abholadresse_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Mobil ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cMobil_Abholadresse_Mobil {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cMobil_Abholadresse_Mobil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Name ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cName_Abholadresse_Name {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cName_Abholadresse_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Ort ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cOrt_Abholadresse_Ort {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cOrt_Abholadresse_Ort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse PLZ ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cPLZ_Abholadresse_PLZ {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cPLZ_Abholadresse_PLZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse PostID ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cPostID_Abholadresse_PostID {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cPostID_Abholadresse_PostID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Straße ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cStrasse_Abholadresse_Straße {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cStrasse_Abholadresse_Straße", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Tel ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cTel_Abholadresse_Tel {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cTel_Abholadresse_Tel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Titel ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cTitel_Abholadresse_Titel {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cTitel_Abholadresse_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Vorname ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cVorname_Erstellungsdatum {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cVorname_Erstellungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse Zusatz ähnelt.
        /// </summary>
        public static string Retoure_Abholadresse_cZusatz_Abholadresse_Zusatz {
            get {
                return ResourceManager.GetString("Retoure_Abholadresse_cZusatz_Abholadresse_Zusatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Bestellungen ähnelt.
        /// </summary>
        public static string Retoure_AnzahlBestellungen_Anzahl_Bestellungen {
            get {
                return ResourceManager.GetString("Retoure_AnzahlBestellungen_Anzahl_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Lieferschein ähnelt.
        /// </summary>
        public static string Retoure_AnzahlLieferschein_Anzahl_Lieferschein {
            get {
                return ResourceManager.GetString("Retoure_AnzahlLieferschein_Anzahl_Lieferschein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string Retoure_Benutzer_Benutzer {
            get {
                return ResourceManager.GetString("Retoure_Benutzer_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adress-Zusatz ähnelt.
        /// </summary>
        public static string Retoure_cAdressZusatz_Adress_Zusatz {
            get {
                return ResourceManager.GetString("Retoure_cAdressZusatz_Adress_Zusatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anrede ähnelt.
        /// </summary>
        public static string Retoure_cAnrede_Anrede {
            get {
                return ResourceManager.GetString("Retoure_cAnrede_Anrede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragsnummer ähnelt.
        /// </summary>
        public static string Retoure_cBestellNr_Auftragsnummer {
            get {
                return ResourceManager.GetString("Retoure_cBestellNr_Auftragsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bundesland ähnelt.
        /// </summary>
        public static string Retoure_cBundesland_Bundesland {
            get {
                return ResourceManager.GetString("Retoure_cBundesland_Bundesland", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fax ähnelt.
        /// </summary>
        public static string Retoure_cFax_Fax {
            get {
                return ResourceManager.GetString("Retoure_cFax_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string Retoure_cFirma_Firma {
            get {
                return ResourceManager.GetString("Retoure_cFirma_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ISO ähnelt.
        /// </summary>
        public static string Retoure_cISO_Iso {
            get {
                return ResourceManager.GetString("Retoure_cISO_Iso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde Firma ähnelt.
        /// </summary>
        public static string Retoure_cKundeFirma_Kunde_Firma {
            get {
                return ResourceManager.GetString("Retoure_cKundeFirma_Kunde_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundennummer ähnelt.
        /// </summary>
        public static string Retoure_cKundenNr_Kundennummer {
            get {
                return ResourceManager.GetString("Retoure_cKundenNr_Kundennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Land ähnelt.
        /// </summary>
        public static string Retoure_cLand_Land {
            get {
                return ResourceManager.GetString("Retoure_cLand_Land", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail ähnelt.
        /// </summary>
        public static string Retoure_cMail_E_Mail {
            get {
                return ResourceManager.GetString("Retoure_cMail_E_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mobil ähnelt.
        /// </summary>
        public static string Retoure_cMobil_Mobil {
            get {
                return ResourceManager.GetString("Retoure_cMobil_Mobil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string Retoure_cName_Name {
            get {
                return ResourceManager.GetString("Retoure_cName_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ort ähnelt.
        /// </summary>
        public static string Retoure_cOrt_Ort {
            get {
                return ResourceManager.GetString("Retoure_cOrt_Ort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PLZ ähnelt.
        /// </summary>
        public static string Retoure_cPLZ_PLZ {
            get {
                return ResourceManager.GetString("Retoure_cPLZ_PLZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PostId ähnelt.
        /// </summary>
        public static string Retoure_cPostID_PostId {
            get {
                return ResourceManager.GetString("Retoure_cPostID_PostId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string Retoure_cStatus_Status {
            get {
                return ResourceManager.GetString("Retoure_cStatus_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Straße ähnelt.
        /// </summary>
        public static string Retoure_cStrasse_Strasse {
            get {
                return ResourceManager.GetString("Retoure_cStrasse_Strasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
        /// </summary>
        public static string Retoure_cTel_Telefon {
            get {
                return ResourceManager.GetString("Retoure_cTel_Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Titel ähnelt.
        /// </summary>
        public static string Retoure_cTitel_Titel {
            get {
                return ResourceManager.GetString("Retoure_cTitel_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorname ähnelt.
        /// </summary>
        public static string Retoure_cVorname_Vorname {
            get {
                return ResourceManager.GetString("Retoure_cVorname_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusatz ähnelt.
        /// </summary>
        public static string Retoure_cZusatz_Zusatz {
            get {
                return ResourceManager.GetString("Retoure_cZusatz_Zusatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellungsdatum ähnelt.
        /// </summary>
        public static string Retoure_dErstellt_Erstellungsdatum {
            get {
                return ResourceManager.GetString("Retoure_dErstellt_Erstellungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die eBay Name ähnelt.
        /// </summary>
        public static string Retoure_EbayUser_eBay_Name {
            get {
                return ResourceManager.GetString("Retoure_EbayUser_eBay_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Externe Auftragsnummer ähnelt.
        /// </summary>
        public static string Retoure_ExterneAuftragsnummer_Externe_Auftragsnummer {
            get {
                return ResourceManager.GetString("Retoure_ExterneAuftragsnummer_Externe_Auftragsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO DRADERIO ReturnId ähnelt.
        /// </summary>
        public static string Retoure_DraderioReturnId_CYLATRO_DRADERIO_ReturnId {
            get {
                return ResourceManager.GetString("Retoure_DraderioReturnId_CYLATRO_DRADERIO_ReturnId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungskorrekturnummer ähnelt.
        /// </summary>
        public static string Retoure_GutschriftNr_Rechnungskorrekturnummer {
            get {
                return ResourceManager.GetString("Retoure_GutschriftNr_Rechnungskorrekturnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO DRADERIO Kunde ähnelt.
        /// </summary>
        public static string Retoure_IsDraderioCustomer_CYLATRO_DRADERIO_Kunde {
            get {
                return ResourceManager.GetString("Retoure_IsDraderioCustomer_CYLATRO_DRADERIO_Kunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string Retoure_RechnungsKorrekturVorhanden_Ja {
            get {
                return ResourceManager.GetString("Retoure_RechnungsKorrekturVorhanden_Ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string Retoure_RechnungsKorrekturVorhanden_Nein {
            get {
                return ResourceManager.GetString("Retoure_RechnungsKorrekturVorhanden_Nein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungskorrektur vorhanden ähnelt.
        /// </summary>
        public static string Retoure_RechnungsKorrekturVorhanden_Rechnungskorrektur_vorhanden {
            get {
                return ResourceManager.GetString("Retoure_RechnungsKorrekturVorhanden_Rechnungskorrektur_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungsnummer ähnelt.
        /// </summary>
        public static string Retoure_RechnungsNr_Rechnungsnummer {
            get {
                return ResourceManager.GetString("Retoure_RechnungsNr_Rechnungsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retouren-Nr. ähnelt.
        /// </summary>
        public static string Retoure_RetoureNr_Retouren_Nr_ {
            get {
                return ResourceManager.GetString("Retoure_RetoureNr_Retouren_Nr_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sendungsnummer ähnelt.
        /// </summary>
        public static string Retoure_TrackingID_Sendungsnummer {
            get {
                return ResourceManager.GetString("Retoure_TrackingID_Sendungsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warenlager ähnelt.
        /// </summary>
        public static string Retoure_Warenlager_Warenlager {
            get {
                return ResourceManager.GetString("Retoure_Warenlager_Warenlager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie den Namen oder die Firma an. ähnelt.
        /// </summary>
        public static string RetoureAbholadresseAendernForm_ValidateAddress_Bitte_geben_Sie_den_Namen_oder_die_Firma_an_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseAendernForm_ValidateAddress_Bitte_geben_Sie_den_Namen_oder_die_Firma_an" +
                        "_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO-Wawi ähnelt.
        /// </summary>
        public static string RetoureAbholadresseAendernForm_ValidateAddress_CYLATRO_Wawi {
            get {
                return ResourceManager.GetString("RetoureAbholadresseAendernForm_ValidateAddress_CYLATRO_Wawi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adresse: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Adresse_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Adresse_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adresse_bearbeiten ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Adresse_bearbeiten {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Adresse_bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_E_Mail_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_E_Mail_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fax: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Fax_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Fax_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Firma_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Firma_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundendaten ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Kundendaten {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Kundendaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundennummer: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Kundennummer_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Kundennummer_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mobil: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Mobil_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Mobil_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name-Firma: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Name_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Name_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Telefon_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Telefon_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warenlager: ähnelt.
        /// </summary>
        public static string RetoureAbholadresseControl_InitializeLocalizations_Warenlager_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseControl_InitializeLocalizations_Warenlager_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse_auswählen ähnelt.
        /// </summary>
        public static string RetoureAbholadresseZuweisen_InitializeLocalizations_Abholadresse_auswählen {
            get {
                return ResourceManager.GetString("RetoureAbholadresseZuweisen_InitializeLocalizations_Abholadresse_auswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abholadresse_wählen ähnelt.
        /// </summary>
        public static string RetoureAbholadresseZuweisen_InitializeLocalizations_Abholadresse_wählen {
            get {
                return ResourceManager.GetString("RetoureAbholadresseZuweisen_InitializeLocalizations_Abholadresse_wählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string RetoureAbholadresseZuweisen_InitializeLocalizations_Dokumentation {
            get {
                return ResourceManager.GetString("RetoureAbholadresseZuweisen_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Einträge_vorhanden_ ähnelt.
        /// </summary>
        public static string RetoureAbholadresseZuweisen_InitializeLocalizations_Keine_Einträge_vorhanden_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseZuweisen_InitializeLocalizations_Keine_Einträge_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue_Adresse_anlegen ähnelt.
        /// </summary>
        public static string RetoureAbholadresseZuweisen_InitializeLocalizations_Neue_Adresse_anlegen {
            get {
                return ResourceManager.GetString("RetoureAbholadresseZuweisen_InitializeLocalizations_Neue_Adresse_anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen_Sie_eine_neue_Abholadresse_aus_dem_Bestand_des_Kunden__aus_ ähnelt.
        /// </summary>
        public static string RetoureAbholadresseZuweisen_InitializeLocalizations_Wählen_Sie_eine_neue_Abholadresse_aus_dem_Bestand_des_Kunden__aus_ {
            get {
                return ResourceManager.GetString("RetoureAbholadresseZuweisen_InitializeLocalizations_Wählen_Sie_eine_neue_Abholadresse_aus_" +
                        "dem_Bestand_des_Kunden__aus_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel_auswählen ähnelt.
        /// </summary>
        public static string RetoureArtikelWaehlen_InitializeLocalizations_Artikel_auswählen {
            get {
                return ResourceManager.GetString("RetoureArtikelWaehlen_InitializeLocalizations_Artikel_auswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string RetoureArtikelWaehlen_InitializeLocalizations_Dokumentation {
            get {
                return ResourceManager.GetString("RetoureArtikelWaehlen_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge mit der Adresse der Dokumentation zu Retouren.
        /// </summary>
        public static string RetoureArtikelWaehlen_InitializeLocalizations_http___guide_cylatro_software_de_cylatro_CYLATRO_Wawi_Versandverwaltung_Retouren {
            get {
                return ResourceManager.GetString("RetoureArtikelWaehlen_InitializeLocalizations_http___guide_cylatro_software_de_cylatro_CYLATRO_Wawi_Ver" +
                        "sandverwaltung_Retouren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Retourniert ähnelt.
        /// </summary>
        public static string RetoureAuftragsInfoViewModel_AnzahlRetourniert_Retourniert {
            get {
                return ResourceManager.GetString("RetoureAuftragsInfoViewModel_AnzahlRetourniert_Retourniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragsnummer ähnelt.
        /// </summary>
        public static string RetoureAuftragsInfoViewModel_Auftragsnummer_Auftragsnummer {
            get {
                return ResourceManager.GetString("RetoureAuftragsInfoViewModel_Auftragsnummer_Auftragsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Plattform ähnelt.
        /// </summary>
        public static string RetoureAuftragsInfoViewModel_Plattform_Plattform {
            get {
                return ResourceManager.GetString("RetoureAuftragsInfoViewModel_Plattform_Plattform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsart ähnelt.
        /// </summary>
        public static string RetoureAuftragsInfoViewModel_Zahlungsart_Zahlungsart {
            get {
                return ResourceManager.GetString("RetoureAuftragsInfoViewModel_Zahlungsart_Zahlungsart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Menge ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_Anzahl_Menge {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_Anzahl_Menge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikel-Nr. ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_ArtNr_Artikel_Nr_ {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_ArtNr_Artikel_Nr_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestand ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_Bestand_Bestand {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_Bestand_Bestand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Brutto_Ges_ ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_BruttoGesamt_Brutto_Ges_ {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_BruttoGesamt_Brutto_Ges_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_Hinweis_Hinweis {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_Hinweis_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_Name_Bezeichnung {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_Name_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rabatt_%____ ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_Rabatt_Rabatt____ {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_Rabatt_Rabatt____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ust_ ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_Ust_Ust_ {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_Ust_Ust_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbar ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_Verfuegbar_Verfügbar {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_Verfuegbar_Verfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Netto ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_VkNetto_VK_Netto {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_VkNetto_VK_Netto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VK-Preis ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_VKPreis_VK_Brutto {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_VKPreis_VK_Brutto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zulauf ähnelt.
        /// </summary>
        public static string RetoureAustauschArtikel_Zulauf_Zulauf {
            get {
                return ResourceManager.GetString("RetoureAustauschArtikel_Zulauf_Zulauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string RetoureBearbeiten_InitializeLocalizations_Abbrechen {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_InitializeLocalizations_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string RetoureBearbeiten_InitializeLocalizations_Dokumentation {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie die Retoure und die Artikelpositionen bearbeiten. ähnelt.
        /// </summary>
        public static string RetoureBearbeiten_InitializeLocalizations_Hier_können_Sie_die_Retoure_und_die_Artikelpositionen_bearbeiten_ {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_InitializeLocalizations_Hier_können_Sie_die_Retoure_und_die_Artikelposit" +
                        "ionen_bearbeiten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge mit der Adresse der Dokumentation.
        /// </summary>
        public static string RetoureBearbeiten_InitializeLocalizations_http___cylatro_url_de_wpbi4 {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_InitializeLocalizations_http___cylatro_url_de_wpbi4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontakt ähnelt.
        /// </summary>
        public static string RetoureBearbeiten_InitializeLocalizations_Kontakt {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_InitializeLocalizations_Kontakt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string RetoureBearbeiten_InitializeLocalizations_Speichern {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_InitializeLocalizations_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern und Schließen ähnelt.
        /// </summary>
        public static string RetoureBearbeiten_InitializeLocalizations_Speichern_und_Schließen {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_InitializeLocalizations_Speichern_und_Schließen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retoure: {0} bearbeiten - {1} ähnelt.
        /// </summary>
        public static string RetoureBearbeiten_SetControlStates_Retoure__0__bearbeiten___1__ {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_SetControlStates_Retoure__0__bearbeiten___1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die neue Retoure anlegen ähnelt.
        /// </summary>
        public static string RetoureBearbeiten_SetControlStates_Retoure_anlegen {
            get {
                return ResourceManager.GetString("RetoureBearbeiten_SetControlStates_Retoure_anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandetikett erstellen... ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionAddLabel_Run_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionAddLabel_Run_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionAddLabel_Run_Fehler {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionAddLabel_Run_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retoure nicht gespeichert. Sie benötigen eine OrderNumber, um ein Label anlegen zu könn ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionAddLabel_Run_Retoure_nicht_gespeichert {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionAddLabel_Run_Retoure_nicht_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DRADERIO:  Sie können dieses Label nicht löschen, da Sie nicht der Besitzer sind. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionDeleteLabel_Run_ErrorMessage_DRADERIO_Nicht_der_Besitzer {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionDeleteLabel_Run_ErrorMessage_DRADERIO_Nicht_der_Besitzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionDeleteLabel_Run_Fehler {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionDeleteLabel_Run_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Retoure wird gespeichert, anschließend wird die Rechnungskorrektur geöffnet. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionGutschriftErstellen_Run_Die_Retoure_wird_gespeichert__anschließend_wird_die_Rechnungskorrektur_geöffnet_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionGutschriftErstellen_Run_Die_Retoure_wird_gespeichert__an" +
                        "schließend_wird_die_Rechnungskorrektur_geöffnet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte keine Rechnungskorrektur angelegt werden.  ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionGutschriftErstellen_Run_Es_konnte_keine_Rechnungskorrektur_angelegt_werden__ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionGutschriftErstellen_Run_Es_konnte_keine_Rechnungskorrektur" +
                        "_angelegt_werden__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind keine Positionen zum Gutschreiben markiert. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionGutschriftErstellen_Run_Es_sind_keine_Positionen_zum_Gutschreiben_markiert_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionGutschriftErstellen_Run_Es_sind_keine_Positionen_zum_Guts" +
                        "chreiben_markiert_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionGutschriftErstellen_Run_Fehler {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionGutschriftErstellen_Run_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zur Rechnung &quot;{0}&quot; kann keine Rechnungskorrektur erstellt werden, da es sich um eine externe Rechnung handelt. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionGutschriftErstellen_Run_Zur_Rechnung___0___kann_keine_Rechnungskorrektur_erstellt_werden__da_es_sich_um_eine_externe_Rechnung_handelt_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionGutschriftErstellen_Run_Zur_Rechnung___0___kann_keine_Rec" +
                        "hnungskorrektur_erstellt_werden__da_es_sich_um_eine_externe_Rechnung_handelt_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Versandetikett wurde nicht in der Datenbank gefunden. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionPrintLabel_Run_Das_Versandetikett_wurde_nicht_in_der_Datenbank_gefunden_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionPrintLabel_Run_Das_Versandetikett_wurde_nicht_in_der_Datenb" +
                        "ank_gefunden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es können nur mit CYLATRO-ShippingLabels erzeugte Versandetiketten gedruckt werden. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionPrintLabel_Run_Es_können_nur_mit_CYLATRO_ShippingLabels_erzeugte_Versandetiketten_gedruckt_werden_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionPrintLabel_Run_Es_können_nur_mit_CYLATRO_ShippingLabels_erze" +
                        "ugte_Versandetiketten_gedruckt_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionPrintLabel_Run_Fehler {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionPrintLabel_Run_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO-Wawi ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ActionPrintLabel_Run_CYLATRO_Wawi {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ActionPrintLabel_Run_CYLATRO_Wawi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Auftrag zu der Retoure &quot;{0}&quot; gefunden. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_AddAustauschArtikelToExistingAuftrag_Es_wurde_kein_Auftrag_zu_der_Retoure___0___gefunden_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_AddAustauschArtikelToExistingAuftrag_Es_wurde_kein_Auftrag_zu_" +
                        "der_Retoure___0___gefunden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Retoure wird vor der Ausgabe gespeichert, möchten Sie fortfahren? ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_BeforeAusgabe_Run_Die_Retoure_wird_vor_der_Ausgabe_gespeichert__möchten_Sie_fortfahren_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_BeforeAusgabe_Run_Die_Retoure_wird_vor_der_Ausgabe_gespeichert_" +
                        "_möchten_Sie_fortfahren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;strong&gt;Achtung:&lt;/strong&gt;{0}&lt;br /&gt;&lt;br /&gt;Die Retoure ist bereits abgewickelt&lt;br /&gt;Status: &lt;strong&gt;{1}&lt;/strong&gt; ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_builder_OnHavingCompleteBookedRetoure_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_builder_OnHavingCompleteBookedRetoure_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ohne lieferschein ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_builder_OnHavingCompleteBookedRetoure_Ohne_lieferschein {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_builder_OnHavingCompleteBookedRetoure_Ohne_lieferschein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_Commit_Fehler {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_Commit_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag öffnen ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_CreateOrder_Run_Auftrag_öffnen {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_CreateOrder_Run_Auftrag_öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Retoure ist keine Bestellung zugeordnet. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_CreateOrder_Run_Der_Retoure_ist_keine_Bestellung_zugeordnet {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_CreateOrder_Run_Der_Retoure_ist_keine_Bestellung_zugeordnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Auftrag zu der Retoure &quot;{0}&quot; gefunden. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_CreateOrder_Run_Es_wurde_kein_Auftrag_zu_der_Retoure___0___gefunden_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_CreateOrder_Run_Es_wurde_kein_Auftrag_zu_der_Retoure___0___gefu" +
                        "nden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_CreateOrder_Run_Fehler {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_CreateOrder_Run_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den Auftrag öffnen? ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_CreateOrder_Run_Wollen_Sie_den_Auftrag_öffnen__ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_CreateOrder_Run_Wollen_Sie_den_Auftrag_öffnen__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {1} erstellt von Retoure &quot;{0}&quot; ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_CreateOrderForAustauschArtikel_Auftrag_erstellt_von_Retoure___0__ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_CreateOrderForAustauschArtikel_Auftrag_erstellt_von_Retoure___0" +
                        "__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_SetupStateIsOk_Fehler {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_SetupStateIsOk_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen Rückgabegründe konfigurieren, bevor Sie eine Retoure anlegen können. ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_SetupStateIsOk_Sie_müssen_Rückgabegründe_konfigurieren__bevor_Sie_eine_Retoure_anlegen_können_ {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_SetupStateIsOk_Sie_müssen_Rückgabegründe_konfigurieren__bevor_S" +
                        "ie_eine_Retoure_anlegen_können_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureBearbeitenController_ShowErrorPopup_Fehler {
            get {
                return ResourceManager.GetString("RetoureBearbeitenController_ShowErrorPopup_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner ähnelt.
        /// </summary>
        public static string RetoureInfoControl_InitializeLocalizations_Ansprechpartner_ {
            get {
                return ResourceManager.GetString("RetoureInfoControl_InitializeLocalizations_Ansprechpartner_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag öffnen ähnelt.
        /// </summary>
        public static string RetoureInfoControl_InitializeLocalizations_Auftrag_öffnen {
            get {
                return ResourceManager.GetString("RetoureInfoControl_InitializeLocalizations_Auftrag_öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftragsinformationen ähnelt.
        /// </summary>
        public static string RetoureInfoControl_InitializeLocalizations_Auftragsinformationen {
            get {
                return ResourceManager.GetString("RetoureInfoControl_InitializeLocalizations_Auftragsinformationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herkunft ähnelt.
        /// </summary>
        public static string RetoureInfoControl_InitializeLocalizations_Herkunft_ {
            get {
                return ResourceManager.GetString("RetoureInfoControl_InitializeLocalizations_Herkunft_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Einträge_vorhanden_ ähnelt.
        /// </summary>
        public static string RetoureInfoControl_InitializeLocalizations_Keine_Einträge_vorhanden_ {
            get {
                return ResourceManager.GetString("RetoureInfoControl_InitializeLocalizations_Keine_Einträge_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar (extern) ähnelt.
        /// </summary>
        public static string RetoureInfoControl_InitializeLocalizations_Kommentar__extern__ {
            get {
                return ResourceManager.GetString("RetoureInfoControl_InitializeLocalizations_Kommentar__extern__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar (intern) ähnelt.
        /// </summary>
        public static string RetoureInfoControl_InitializeLocalizations_Kommentar__intern__ {
            get {
                return ResourceManager.GetString("RetoureInfoControl_InitializeLocalizations_Kommentar__intern__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontakt ähnelt.
        /// </summary>
        public static string RetoureInfoControl_InitializeLocalizations_Kontakt {
            get {
                return ResourceManager.GetString("RetoureInfoControl_InitializeLocalizations_Kontakt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlegen ähnelt.
        /// </summary>
        public static string RetoureLabelControl_InitializeLocalizations_Anlegen {
            get {
                return ResourceManager.GetString("RetoureLabelControl_InitializeLocalizations_Anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string RetoureLabelControl_InitializeLocalizations_Drucken {
            get {
                return ResourceManager.GetString("RetoureLabelControl_InitializeLocalizations_Drucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string RetoureLabelControl_InitializeLocalizations_Löschen {
            get {
                return ResourceManager.GetString("RetoureLabelControl_InitializeLocalizations_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Online Aufrufen ähnelt.
        /// </summary>
        public static string RetoureLabelControl_InitializeLocalizations_Online_Aufrufen {
            get {
                return ResourceManager.GetString("RetoureLabelControl_InitializeLocalizations_Online_Aufrufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retourenetikett ähnelt.
        /// </summary>
        public static string RetoureLabelControl_InitializeLocalizations_Retourenetikett {
            get {
                return ResourceManager.GetString("RetoureLabelControl_InitializeLocalizations_Retourenetikett", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string RetoureLabelErstellen_OnFormClosing_Fehler {
            get {
                return ResourceManager.GetString("RetoureLabelErstellen_OnFormClosing_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen eine TrackingId eingeben. ähnelt.
        /// </summary>
        public static string RetoureLabelErstellen_OnFormClosing_Sie_müssen_eine_TrackingId_eingeben_ {
            get {
                return ResourceManager.GetString("RetoureLabelErstellen_OnFormClosing_Sie_müssen_eine_TrackingId_eingeben_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Angabe ähnelt.
        /// </summary>
        public static string RetoureLabelErstellen_SetControlStates_Keine_Angabe {
            get {
                return ResourceManager.GetString("RetoureLabelErstellen_SetControlStates_Keine_Angabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabefehler ähnelt.
        /// </summary>
        public static string Retouren_Rueckgabegrund_Eingabefehler {
            get {
                return ResourceManager.GetString("Retouren_Rueckgabegrund_Eingabefehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt zu lang ähnelt.
        /// </summary>
        public static string Retouren_Rueckgabegrund_TooLong_Content {
            get {
                return ResourceManager.GetString("Retouren_Rueckgabegrund_TooLong_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zu langer Rückgabegrund ähnelt.
        /// </summary>
        public static string Retouren_Rueckgabegrund_TooLong_Titel {
            get {
                return ResourceManager.GetString("Retouren_Rueckgabegrund_TooLong_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retouren ähnelt.
        /// </summary>
        public static string RetourenkategorienControl_LoadRetoureChildNodes_Retouren {
            get {
                return ResourceManager.GetString("RetourenkategorienControl_LoadRetoureChildNodes_Retouren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sind Sie sicher, dass Sie die ausgewählte Retoure gelöscht werden soll? ähnelt.
        /// </summary>
        public static string Retourenverwaltung_ActionDeleteRetourenOnRun_Sind_Sie_sicher__dass_Sie_die_ausgewählte_Retoure_gelöscht_werden_soll_ {
            get {
                return ResourceManager.GetString("Retourenverwaltung_ActionDeleteRetourenOnRun_Sind_Sie_sicher__dass_Sie_die_ausgewählte_Ret" +
                        "oure_gelöscht_werden_soll_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte keine Gutschrift angelegt werden.  ähnelt.
        /// </summary>
        public static string Retourenverwaltung_GutschriftErstellen_Run_Es_konnte_keine_Gutschrift_angelegt_werden__ {
            get {
                return ResourceManager.GetString("Retourenverwaltung_GutschriftErstellen_Run_Es_konnte_keine_Gutschrift_angelegt_werden__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Retourenverwaltung_GutschriftErstellen_Run_Fehler {
            get {
                return ResourceManager.GetString("Retourenverwaltung_GutschriftErstellen_Run_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt ähnelt.
        /// </summary>
        public static string RetourePaketLabelViewModel_Erstellt_Erstellt {
            get {
                return ResourceManager.GetString("RetourePaketLabelViewModel_Erstellt_Erstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sendungsnummer ähnelt.
        /// </summary>
        public static string RetourePaketLabelViewModel_Label_Sendungsnummer {
            get {
                return ResourceManager.GetString("RetourePaketLabelViewModel_Label_Sendungsnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandart ähnelt.
        /// </summary>
        public static string RetourePaketLabelViewModel_Versandart_Versandart {
            get {
                return ResourceManager.GetString("RetourePaketLabelViewModel_Versandart_Versandart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelzustand ähnelt.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_Artikelzustand {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_Artikelzustand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien: ähnelt.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_Dateien_ {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_Dateien_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_Entfernen {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_Entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_Hinzufügen {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_Hinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge mit der Adresse der Dokumentation.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_http___wiki_cylatro_software_de_ {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_http___wiki_cylatro_software_de_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar (Retourengrund): ähnelt.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_Kommentar__Retourengrund__ {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_Kommentar__Retourengrund__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar (Zustand): ähnelt.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_Kommentar__Zustand_ {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_Kommentar__Zustand_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retourengrund ähnelt.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_Retourengrund {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_Retourengrund", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retourenposition ähnelt.
        /// </summary>
        public static string RetourePosControl_InitializeLocalizations_Retourenposition {
            get {
                return ResourceManager.GetString("RetourePosControl_InitializeLocalizations_Retourenposition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl ähnelt.
        /// </summary>
        public static string RetourePosition_Anzahl_Anzahl {
            get {
                return ResourceManager.GetString("RetourePosition_Anzahl_Anzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl Lieferschein ähnelt.
        /// </summary>
        public static string RetourePosition_AnzahlLieferschein_Anzahl_Lieferschein {
            get {
                return ResourceManager.GetString("RetourePosition_AnzahlLieferschein_Anzahl_Lieferschein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
        /// </summary>
        public static string RetourePosition_ArtNr_Artikelnummer {
            get {
                return ResourceManager.GetString("RetourePosition_ArtNr_Artikelnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string RetourePosition_Bezeichnung_Bezeichnung {
            get {
                return ResourceManager.GetString("RetourePosition_Bezeichnung_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückgabegrund ähnelt.
        /// </summary>
        public static string RetourePosition_Grund_Rückgabegrund {
            get {
                return ResourceManager.GetString("RetourePosition_Grund_Rückgabegrund", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar (Rückgabegrund) ähnelt.
        /// </summary>
        public static string RetourePosition_GrundKommentar_Kommentar__Rückgabegrund_ {
            get {
                return ResourceManager.GetString("RetourePosition_GrundKommentar_Kommentar__Rückgabegrund_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lieferschein-Nr. ähnelt.
        /// </summary>
        public static string RetourePosition_LieferscheinNr_Lieferschein_Nr_ {
            get {
                return ResourceManager.GetString("RetourePosition_LieferscheinNr_Lieferschein_Nr_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string RetourePosition_Status_Status {
            get {
                return ResourceManager.GetString("RetourePosition_Status_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tage seit Versand ähnelt.
        /// </summary>
        public static string RetourePosition_TageSeitVersand_Tage_seit_Versand {
            get {
                return ResourceManager.GetString("RetourePosition_TageSeitVersand_Tage_seit_Versand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungebucht ähnelt.
        /// </summary>
        public static string RetourePosition_Ungebucht_Ungebucht {
            get {
                return ResourceManager.GetString("RetourePosition_Ungebucht_Ungebucht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versendet ähnelt.
        /// </summary>
        public static string RetourePosition_Versendet_Versendet {
            get {
                return ResourceManager.GetString("RetourePosition_Versendet_Versendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelzustand ähnelt.
        /// </summary>
        public static string RetourePosition_Zustand_Artikelzustand {
            get {
                return ResourceManager.GetString("RetourePosition_Zustand_Artikelzustand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar (Artikelzustand) ähnelt.
        /// </summary>
        public static string RetourePosition_ZustandKommentar_Kommentar__Artikelzustand_ {
            get {
                return ResourceManager.GetString("RetourePosition_ZustandKommentar_Kommentar__Artikelzustand_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Angabe ähnelt.
        /// </summary>
        public static string RetourePositionViewModel_TageSeitVersand_Keine_Angabe {
            get {
                return ResourceManager.GetString("RetourePositionViewModel_TageSeitVersand_Keine_Angabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update ähnelt.
        /// </summary>
        public static string RetourePreisuebersichtViewModel_Update_ {
            get {
                return ResourceManager.GetString("RetourePreisuebersichtViewModel_Update_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlende Komponenten ähnelt.
        /// </summary>
        public static string RetoureScxStuecklisteValidierung_FehlendeKomponenten_Description {
            get {
                return ResourceManager.GetString("RetoureScxStuecklisteValidierung_FehlendeKomponenten_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlende Komponenten ähnelt.
        /// </summary>
        public static string RetoureScxStuecklisteValidierung_FehlendeKomponenten_Title {
            get {
                return ResourceManager.GetString("RetoureScxStuecklisteValidierung_FehlendeKomponenten_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Komponenten ähnelt.
        /// </summary>
        public static string RetoureScxStuecklisteValidierung_Komponenten_Description {
            get {
                return ResourceManager.GetString("RetoureScxStuecklisteValidierung_Komponenten_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Komponenten ähnelt.
        /// </summary>
        public static string RetoureScxStuecklisteValidierung_Komponenten_Title {
            get {
                return ResourceManager.GetString("RetoureScxStuecklisteValidierung_Komponenten_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Mengen ähnelt.
        /// </summary>
        public static string RetoureScxStuecklisteValidierung_Mengen_Description {
            get {
                return ResourceManager.GetString("RetoureScxStuecklisteValidierung_Mengen_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Mengen ähnelt.
        /// </summary>
        public static string RetoureScxStuecklisteValidierung_Mengen_Title {
            get {
                return ResourceManager.GetString("RetoureScxStuecklisteValidierung_Mengen_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string RetoureStatusBezeichnungViewModel_BezeichnungName_Bezeichnung {
            get {
                return ResourceManager.GetString("RetoureStatusBezeichnungViewModel_BezeichnungName_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sprache ähnelt.
        /// </summary>
        public static string RetoureStatusBezeichnungViewModel_Sprache_Sprache {
            get {
                return ResourceManager.GetString("RetoureStatusBezeichnungViewModel_Sprache_Sprache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retoureposition ähnelt.
        /// </summary>
        public static string RetoureStatusWorkflowViewModel_CreateRetourePositionRoot_Retoureposition {
            get {
                return ResourceManager.GetString("RetoureStatusWorkflowViewModel_CreateRetourePositionRoot_Retoureposition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status erreicht ähnelt.
        /// </summary>
        public static string RetoureStatusWorkflowViewModel_CreateRetourePositionRoot_Status_erreicht {
            get {
                return ResourceManager.GetString("RetoureStatusWorkflowViewModel_CreateRetourePositionRoot_Status_erreicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status verlassen ähnelt.
        /// </summary>
        public static string RetoureStatusWorkflowViewModel_CreateRetourePositionRoot_Status_verlassen {
            get {
                return ResourceManager.GetString("RetoureStatusWorkflowViewModel_CreateRetourePositionRoot_Status_verlassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retoure ähnelt.
        /// </summary>
        public static string RetoureStatusWorkflowViewModel_CreateRetoureRoot_Retoure {
            get {
                return ResourceManager.GetString("RetoureStatusWorkflowViewModel_CreateRetoureRoot_Retoure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status erreicht ähnelt.
        /// </summary>
        public static string RetoureStatusWorkflowViewModel_CreateRetoureRoot_Status_erreicht {
            get {
                return ResourceManager.GetString("RetoureStatusWorkflowViewModel_CreateRetoureRoot_Status_erreicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status verlassen ähnelt.
        /// </summary>
        public static string RetoureStatusWorkflowViewModel_CreateRetoureRoot_Status_verlassen {
            get {
                return ResourceManager.GetString("RetoureStatusWorkflowViewModel_CreateRetoureRoot_Status_verlassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgeschlossen ähnelt.
        /// </summary>
        public static string RetoureTreeViewHelper_CreateNode_Abgeschlossen {
            get {
                return ResourceManager.GetString("RetoureTreeViewHelper_CreateNode_Abgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angelegt ähnelt.
        /// </summary>
        public static string RetoureTreeViewHelper_CreateNode_Angelegt {
            get {
                return ResourceManager.GetString("RetoureTreeViewHelper_CreateNode_Angelegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingetroffen ähnelt.
        /// </summary>
        public static string RetoureTreeViewHelper_CreateNode_Eingetroffen {
            get {
                return ResourceManager.GetString("RetoureTreeViewHelper_CreateNode_Eingetroffen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retouren ähnelt.
        /// </summary>
        public static string RetoureTreeViewHelper_CreateNode_Retouren {
            get {
                return ResourceManager.GetString("RetoureTreeViewHelper_CreateNode_Retouren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Korrekturbetrag [0]: {0} ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_DataSource_Korrekturbetrag___0___ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_DataSource_Korrekturbetrag___0___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert [0]: {0} ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_DataSource_Wert___0___ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_DataSource_Wert___0___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandkosten erstatten: 0,00 Euro ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_GutschriftBetrag_Versandkosten_erstatten___0_0_00__Euro_ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_GutschriftBetrag_Versandkosten_erstatten___0_0_00__Euro_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Bearbeiten ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations__Bearbeiten {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations__Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "Löschen ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations__Löschen {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations__Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgabe ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Ausgabe {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Ausgabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Stückliste der Retoure wird immer komplett gutgeschrieben, auch wenn nicht alle Positionen der Stückliste retourniert werden. Dazu werden die Stückliste und die retournierten Positionen mit vollem Betrag auf die Rechnungskorrektur geschrieben. Andernfalls werden nur die retournierten Komponenten auf die Rechnungskorrektur gesetzt. ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Eine_Stückliste_der_Retoure_wird_immer_komplett_gutgeschrieben__auch_wenn_nicht_alle_Positionen_der_Stückliste_retourniert_werden__Dazu_werden_die_Stückliste_und_die_retournierten_Positionen_mit_vollem_Betrag_auf_die_Rechnungskorrektur_geschrieben__Andernfalls_werden_nur_die_retournierten_Komponenten_auf_die_Rechnungskorrektur_gesetzt_ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Eine_Stückliste_der_Retoure_wird_immer_k" +
                        "omplett_gutgeschrieben__auch_wenn_nicht_alle_Positionen_der_Stückliste_retourni" +
                        "ert_werden__Dazu_werden_die_Stückliste_und_die_retournierten_Positionen_mit_volle" +
                        "m_Betrag_auf_die_Rechnungskorrektur_geschrieben__Andernfalls_werden_nur_die_retou" +
                        "rnierten_Komponenten_auf_die_Rechnungskorrektur_gesetzt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie einen Korrekturbetrag inkl. Kommentar für die zu erstellende Gutschrift angeben. ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Hier_können_Sie_einen_Korrekturbetrag_inkl__Kommentar_für_die_zu_erstellende_Gutschrift_angeben_ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Hier_können_Sie_einen_Korrekturbetrag_ink" +
                        "l__Kommentar_für_die_zu_erstellende_Gutschrift_angeben_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar: ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Kommentar_ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Kommentar_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Korrekturbetrag: ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Korrekturbetrag_ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Korrekturbetrag_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rabatte / Koupons: ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Rabatte_Koupons_ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Rabatte_Koupons_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungskorrektur erstellen ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Rechnungskorrektur_erstellen {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Rechnungskorrektur_erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stückliste komplett gutschreiben ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Stückliste_komplett_gutschreiben {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Stückliste_komplett_gutschreiben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versandkosten erstatten ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Versandkosten_erstatten {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Versandkosten_erstatten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert: ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Wert_ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Wert_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlung: / Bezahldatum: ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_InitializeLocalizations_Zahlung___ {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_InitializeLocalizations_Zahlung___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungskorrektur erstellen ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_UpdateControlStates_Rechnungskorrektur_erstellen {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_UpdateControlStates_Rechnungskorrektur_erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungskorrektur öffnen ähnelt.
        /// </summary>
        public static string RetoureUebersichtControl_UpdateControlStates_Rechnungskorrektur_öffnen {
            get {
                return ResourceManager.GetString("RetoureUebersichtControl_UpdateControlStates_Rechnungskorrektur_öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Bestellungen ähnelt.
        /// </summary>
        public static string RetoureVerfuegbareBestellungenControl_InitializeLocalizations_Verfügbare_Bestellungen {
            get {
                return ResourceManager.GetString("RetoureVerfuegbareBestellungenControl_InitializeLocalizations_Verfügbare_Bestellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weitere Positionen hinzufügen ähnelt.
        /// </summary>
        public static string RetoureVerfuegbareBestellungenControl_InitializeLocalizations_Weitere_Positionen_hinzufügen {
            get {
                return ResourceManager.GetString("RetoureVerfuegbareBestellungenControl_InitializeLocalizations_Weitere_Positionen_hinzufügen" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Historie ähnelt.
        /// </summary>
        public static string RetoureVerlaufControl_InitializeLocalizations_Historie {
            get {
                return ResourceManager.GetString("RetoureVerlaufControl_InitializeLocalizations_Historie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Einträge_vorhanden_ ähnelt.
        /// </summary>
        public static string RetoureVerlaufControl_InitializeLocalizations_Keine_Einträge_vorhanden_ {
            get {
                return ResourceManager.GetString("RetoureVerlaufControl_InitializeLocalizations_Keine_Einträge_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string RetoureVerlaufViewModel_Benutzer_Benutzer {
            get {
                return ResourceManager.GetString("RetoureVerlaufViewModel_Benutzer_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string RetoureVerlaufViewModel_Datum_Datum {
            get {
                return ResourceManager.GetString("RetoureVerlaufViewModel_Datum_Datum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retourenstatus ähnelt.
        /// </summary>
        public static string RetoureVerlaufViewModel_StatusName_Retourenstatus {
            get {
                return ResourceManager.GetString("RetoureVerlaufViewModel_StatusName_Retourenstatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag anlegen ähnelt.
        /// </summary>
        public static string RetoureWarenkorbControl_InitializeLocalizations_Auftrag_anlegen {
            get {
                return ResourceManager.GetString("RetoureWarenkorbControl_InitializeLocalizations_Auftrag_anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string RetoureWarenkorbControl_InitializeLocalizations_Entfernen {
            get {
                return ResourceManager.GetString("RetoureWarenkorbControl_InitializeLocalizations_Entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string RetoureWarenkorbControl_InitializeLocalizations_Hinzufügen {
            get {
                return ResourceManager.GetString("RetoureWarenkorbControl_InitializeLocalizations_Hinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Einträge_vorhanden_ ähnelt.
        /// </summary>
        public static string RetoureWarenkorbControl_InitializeLocalizations_Keine_Einträge_vorhanden_ {
            get {
                return ResourceManager.GetString("RetoureWarenkorbControl_InitializeLocalizations_Keine_Einträge_vorhanden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag anlegen ähnelt.
        /// </summary>
        public static string RetoureWarenkorbControl_UpdateControlStates_Auftrag_anlegen {
            get {
                return ResourceManager.GetString("RetoureWarenkorbControl_UpdateControlStates_Auftrag_anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag öffnen ähnelt.
        /// </summary>
        public static string RetoureWarenkorbControl_UpdateControlStates_Auftrag_öffnen {
            get {
                return ResourceManager.GetString("RetoureWarenkorbControl_UpdateControlStates_Auftrag_öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungskorrektur ähnelt.
        /// </summary>
        public static string RetoureZusammenfassung_InitializeLocalizations_Rechnungskorrektur {
            get {
                return ResourceManager.GetString("RetoureZusammenfassung_InitializeLocalizations_Rechnungskorrektur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retourengründe - Artikelzustände ähnelt.
        /// </summary>
        public static string RetoureZusammenfassung_InitializeLocalizations_Retourengründe___Artikelzustände {
            get {
                return ResourceManager.GetString("RetoureZusammenfassung_InitializeLocalizations_Retourengründe___Artikelzustände", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Retourenhistorie ähnelt.
        /// </summary>
        public static string RetoureZusammenfassung_InitializeLocalizations_Retourenhistorie {
            get {
                return ResourceManager.GetString("RetoureZusammenfassung_InitializeLocalizations_Retourenhistorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umtausch ähnelt.
        /// </summary>
        public static string RetoureZusammenfassung_InitializeLocalizations_Umtausch {
            get {
                return ResourceManager.GetString("RetoureZusammenfassung_InitializeLocalizations_Umtausch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Status ähnelt.
        /// </summary>
        public static string ReturnedItemsListControl_NextStatus_Kein_Status {
            get {
                return ResourceManager.GetString("ReturnedItemsListControl_NextStatus_Kein_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zustand kann erst gewählt werden, wenn der Artikel eingetroffen ist!. ähnelt.
        /// </summary>
        public static string ReturnedItemsListControl_UpdateZustand_Der_Zustand_kann_erst_gewählt_werden__wenn_der_Artikel_eingetroffen_ist_ {
            get {
                return ResourceManager.GetString("ReturnedItemsListControl_UpdateZustand_Der_Zustand_kann_erst_gewählt_werden__wenn_der_Artik" +
                        "el_eingetroffen_ist_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es kann kein Zustand vergeben werden? ähnelt.
        /// </summary>
        public static string ReturnedItemsListControl_UpdateZustand_Es_kann_kein_Zustand_vergeben_werden_ {
            get {
                return ResourceManager.GetString("ReturnedItemsListControl_UpdateZustand_Es_kann_kein_Zustand_vergeben_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string RueckgabeGruende_InitializeLocalizations_Abbrechen {
            get {
                return ResourceManager.GetString("RueckgabeGruende_InitializeLocalizations_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string RueckgabeGruende_InitializeLocalizations_Speichern {
            get {
                return ResourceManager.GetString("RueckgabeGruende_InitializeLocalizations_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string RueckgabegrundBezeichnungViewModel_Bezeichnung_Bezeichnung {
            get {
                return ResourceManager.GetString("RueckgabegrundBezeichnungViewModel_Bezeichnung_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für den Standard Rückgabegrund kann die Beschreibung in der Standardsprache nicht geändert werden. ähnelt.
        /// </summary>
        public static string RueckgabegrundBezeichnungViewModel_Bezeichnung_Für_den_Standard_Rückgabegrund_kann_die_Beschreibung_in_der_Standardsprache_nicht_geändert_werden_ {
            get {
                return ResourceManager.GetString("RueckgabegrundBezeichnungViewModel_Bezeichnung_Für_den_Standard_Rückgabegrund_kann_die_Bes" +
                        "chreibung_in_der_Standardsprache_nicht_geändert_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string RueckgabegrundBezeichnungViewModel_Bezeichnung_Hinweis {
            get {
                return ResourceManager.GetString("RueckgabegrundBezeichnungViewModel_Bezeichnung_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sprache ähnelt.
        /// </summary>
        public static string RueckgabegrundBezeichnungViewModel_Name_Sprache {
            get {
                return ResourceManager.GetString("RueckgabegrundBezeichnungViewModel_Name_Sprache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string RueckgabegrundViewModel_StandardBezeichnung_Bezeichnung {
            get {
                return ResourceManager.GetString("RueckgabegrundViewModel_StandardBezeichnung_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die StatusViewModel({0}).verlassen() - nicht erlaubt! ähnelt.
        /// </summary>
        public static string StatusViewModel_StatusViewModel__0___verlassen_nicht_erlaubt_ {
            get {
                return ResourceManager.GetString("StatusViewModel_StatusViewModel__0___verlassen_nicht_erlaubt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für die gewählte Sprache kann die Beschreibung nicht geändert werden, da hierfür bereits ein anderer Grund existiert! ähnelt.
        /// </summary>
        public static string StringRetouren_Rueckgabegrund_BezeichnungZuLang {
            get {
                return ResourceManager.GetString("StringRetouren_Rueckgabegrund_BezeichnungZuLang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warengruppe ähnelt.
        /// </summary>
        public static string ZustandWarengruppenViewModel_Name_Warengruppe {
            get {
                return ResourceManager.GetString("ZustandWarengruppenViewModel_Name_Warengruppe", resourceCulture);
            }
        }
    }
}
