/*
 * Exposes the texts of the TorveTo views as static, read-only string properties that keep no state
 * of their own. Every getter passes a key spelled exactly like its property name, together with
 * resourceCulture, to the class's ResourceManager, and returns whatever GetString yields. The
 * lookup runs again on each read, so a change to resourceCulture shows up on the next access
 * without any reset. No getter calls another, and their order in the file has no bearing on what
 * they return.
 */
namespace melveFen.Properties {
    
    
    // The texts of the fulfilment network's views (Forms/TorveTo: the warehouse window's tree nodes, the log and the billing
    // views, their columns and messages); the first commit holds neither them nor their keys in a resource file, and no
    // comment gives a text: each value is its key.
    public partial class Resources {
        
        /// <summary>
        /// The key literal repeats the property name, including the ß. ResourceManager matches
        /// names case-sensitively by default, so the resource entry must be spelled identically. If
        /// it is not, GetString returns null for that key instead of a text, and nothing here
        /// reports the mismatch.
        /// </summary>
        public static string AbrechnungController_AddButtons_AbrechnungAbschließen {
            get {
                return ResourceManager.GetString("AbrechnungController_AddButtons_AbrechnungAbschließen", resourceCulture);
            }
        }
        
        /// <summary>
        /// AbrechnungLoeschen and AuftragLoeschen are separate entries even though both end in
        /// Loeschen. These keys write oe where the key above writes ß, and each must match its
        /// entry exactly as written here, not in a normalised form.
        /// </summary>
        public static string AbrechnungController_AddButtons_AbrechnungLoeschen {
            get {
                return ResourceManager.GetString("AbrechnungController_AddButtons_AbrechnungLoeschen", resourceCulture);
            }
        }
        
        public static string AbrechnungController_AddButtons_AuftragLoeschen {
            get {
                return ResourceManager.GetString("AbrechnungController_AddButtons_AuftragLoeschen", resourceCulture);
            }
        }
        
        public static string AbrechnungController_AddButtons_AuftragOeffnen {
            get {
                return ResourceManager.GetString("AbrechnungController_AddButtons_AuftragOeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        /// LagerkostenBerechnen and the longer key below are independent entries. The longer one is
        /// not built from this key plus AbrechnungAbschließen, so editing either shorter text
        /// leaves the combined text unchanged.
        /// </summary>
        public static string AbrechnungController_AddButtons_LagerkostenBerechnen {
            get {
                return ResourceManager.GetString("AbrechnungController_AddButtons_LagerkostenBerechnen", resourceCulture);
            }
        }
        
        public static string AbrechnungController_AddButtons_LagerkostenNeuBerechnenUndAbrechnungAbschließen {
            get {
                return ResourceManager.GetString("AbrechnungController_AddButtons_LagerkostenNeuBerechnenUndAbrechnungAbschließen", resourceCulture);
            }
        }
        
        public static string AbrechnungController_AddButtons_LieferantenOeffnen {
            get {
                return ResourceManager.GetString("AbrechnungController_AddButtons_LieferantenOeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AddFilterControls keys form their own group, separate from the AddButtons group
        /// above. Abrechnung and Haendler appear again below as column-name keys with different
        /// prefixes, and each of those is looked up on its own.
        /// </summary>
        public static string AbrechnungController_AddFilterControls_Abrechnung {
            get {
                return ResourceManager.GetString("AbrechnungController_AddFilterControls_Abrechnung", resourceCulture);
            }
        }
        
        public static string AbrechnungController_AddFilterControls_Haendler {
            get {
                return ResourceManager.GetString("AbrechnungController_AddFilterControls_Haendler", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the one below differ only by the ObwohlPositionenVorhanden suffix. Each is
        /// fetched separately, so a missing entry for one yields null for that one only, while the
        /// other still resolves.
        /// </summary>
        public static string AbrechnungController_BtnDeleteAbrechnungOnRun_WirklichLoeschen {
            get {
                return ResourceManager.GetString("AbrechnungController_BtnDeleteAbrechnungOnRun_WirklichLoeschen", resourceCulture);
            }
        }
        
        public static string AbrechnungController_BtnDeleteAbrechnungOnRun_WirklichLoeschenObwohlPositionenVorhanden {
            get {
                return ResourceManager.GetString("AbrechnungController_BtnDeleteAbrechnungOnRun_WirklichLoeschenObwohlPositionenVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreateBilling keys come as four separate lookups: ErrorDetailsText,
        /// ErrorMessageText, ExceptionMessageText and SuccessMessageText. The getter gives no
        /// fallback from one to another. If, for example, ErrorDetailsText has no entry in any
        /// culture, reading it returns null while its three neighbours keep returning their stored
        /// texts.
        /// </summary>
        public static string AbrechnungController_CreateBilling_ErrorDetailsText {
            get {
                return ResourceManager.GetString("AbrechnungController_CreateBilling_ErrorDetailsText", resourceCulture);
            }
        }
        
        public static string AbrechnungController_CreateBilling_ErrorMessageText {
            get {
                return ResourceManager.GetString("AbrechnungController_CreateBilling_ErrorMessageText", resourceCulture);
            }
        }
        
        public static string AbrechnungController_CreateBilling_ExceptionMessageText {
            get {
                return ResourceManager.GetString("AbrechnungController_CreateBilling_ExceptionMessageText", resourceCulture);
            }
        }
        
        public static string AbrechnungController_CreateBilling_SuccessMessageText {
            get {
                return ResourceManager.GetString("AbrechnungController_CreateBilling_SuccessMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DeleteAuftrag group mixes naming patterns. ErrorMessageText, ExceptionDetailsText,
        /// ExceptionMessageText, SuccessMessageText and SuccessMessageTitle each name one entry,
        /// and none is derived from another.
        /// </summary>
        public static string AbrechnungController_DeleteAuftrag_ErrorMessageText {
            get {
                return ResourceManager.GetString("AbrechnungController_DeleteAuftrag_ErrorMessageText", resourceCulture);
            }
        }
        
        public static string AbrechnungController_DeleteAuftrag_ExceptionDetailsText {
            get {
                return ResourceManager.GetString("AbrechnungController_DeleteAuftrag_ExceptionDetailsText", resourceCulture);
            }
        }
        
        public static string AbrechnungController_DeleteAuftrag_ExceptionMessageText {
            get {
                return ResourceManager.GetString("AbrechnungController_DeleteAuftrag_ExceptionMessageText", resourceCulture);
            }
        }
        
        public static string AbrechnungController_DeleteAuftrag_SuccessMessageText {
            get {
                return ResourceManager.GetString("AbrechnungController_DeleteAuftrag_SuccessMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only key in the DeleteAuftrag group ending in Title. Its text comes from its own
        /// entry, separate from AbrechnungController_StandardMessageTitle below.
        /// </summary>
        public static string AbrechnungController_DeleteAuftrag_SuccessMessageTitle {
            get {
                return ResourceManager.GetString("AbrechnungController_DeleteAuftrag_SuccessMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike its neighbours, this key has no method segment between the class prefix and the
        /// purpose. It is still a plain lookup, and renaming the property without renaming the
        /// resource entry would make it return null.
        /// </summary>
        public static string AbrechnungController_StandardMessageTitle {
            get {
                return ResourceManager.GetString("AbrechnungController_StandardMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// AbrechnungEinzelnachweisController keys use the segment ButtonAndMenuItemName. The
        /// AbrechnungPositionenController keys further down use ButtonAndMenuItemText for a similar
        /// purpose. Both spellings are distinct keys, so HinweisBearbeiten here and there are two
        /// entries.
        /// </summary>
        public static string AbrechnungEinzelnachweisController_ButtonAndMenuItemName_EinzelnachweisLoeschen {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisController_ButtonAndMenuItemName_EinzelnachweisLoeschen", resourceCulture);
            }
        }
        
        public static string AbrechnungEinzelnachweisController_ButtonAndMenuItemName_HinweisBearbeiten {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisController_ButtonAndMenuItemName_HinweisBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        /// This pair ends in Caption and Context. Other pairs in this class end in Caption and
        /// Content. Each suffix is part of the exact key, so keys cannot be swapped between the two
        /// patterns.
        /// </summary>
        public static string AbrechnungEinzelnachweisController_DeleteEinzelnachweisError_Caption {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisController_DeleteEinzelnachweisError_Caption", resourceCulture);
            }
        }
        
        public static string AbrechnungEinzelnachweisController_DeleteEinzelnachweisError_Context {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisController_DeleteEinzelnachweisError_Context", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single filter-title key for the AbrechnungEinzelnachweisController. It resolves
        /// independently of the AbrechnungEinzelnachweisItem column-name keys that follow, even
        /// where their texts might coincide.
        /// </summary>
        public static string AbrechnungEinzelnachweisController_FilterControlFilterTitle_Name {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisController_FilterControlFilterTitle_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// AbrechnungEinzelnachweisItem_ColumnName_Anzahl and
        /// AbrechnungPositionItem_ColumnName_Anzahl share a suffix but are two entries. The same
        /// applies to Hinweis and to ErstelltAm, which also appears under the
        /// CylatroFuflillmentLogItem prefix. Translating one of them does not change the other.
        /// </summary>
        public static string AbrechnungEinzelnachweisItem_ColumnName_Anzahl {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisItem_ColumnName_Anzahl", resourceCulture);
            }
        }
        
        public static string AbrechnungEinzelnachweisItem_ColumnName_Bezeichnung {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisItem_ColumnName_Bezeichnung", resourceCulture);
            }
        }
        
        public static string AbrechnungEinzelnachweisItem_ColumnName_ErstelltAm {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisItem_ColumnName_ErstelltAm", resourceCulture);
            }
        }
        
        public static string AbrechnungEinzelnachweisItem_ColumnName_Hinweis {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisItem_ColumnName_Hinweis", resourceCulture);
            }
        }
        
        public static string AbrechnungEinzelnachweisItem_ColumnName_Objekt {
            get {
                return ResourceManager.GetString("AbrechnungEinzelnachweisItem_ColumnName_Objekt", resourceCulture);
            }
        }
        
        /// <summary>
        /// Worked trace for any key here: with resourceCulture set to de-DE, GetString looks in the
        /// de-DE resources, then in de, then in the neutral resources, and returns the first match.
        /// If none of them holds AbrechnungItem_ColumnName_AbrechnungBis, the getter returns null.
        /// When resourceCulture is null, the ResourceManager uses the current UI culture as the
        /// starting point instead.
        /// </summary>
        public static string AbrechnungItem_ColumnName_AbrechnungBis {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_AbrechnungBis", resourceCulture);
            }
        }
        
        public static string AbrechnungItem_ColumnName_AbrechnungVon {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_AbrechnungVon", resourceCulture);
            }
        }
        
        public static string AbrechnungItem_ColumnName_Abrechnungsnummer {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_Abrechnungsnummer", resourceCulture);
            }
        }
        
        public static string AbrechnungItem_ColumnName_Anmerkung {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_Anmerkung", resourceCulture);
            }
        }
        
        /// <summary>
        /// AuftragErstellt and AuftragErstelltAm differ only by the trailing Am. Both are full keys
        /// in their own right, so neither lookup falls back to the other when its entry is missing.
        /// </summary>
        public static string AbrechnungItem_ColumnName_AuftragErstellt {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_AuftragErstellt", resourceCulture);
            }
        }
        
        public static string AbrechnungItem_ColumnName_AuftragErstelltAm {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_AuftragErstelltAm", resourceCulture);
            }
        }
        
        public static string AbrechnungItem_ColumnName_Bearbeiter {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_Bearbeiter", resourceCulture);
            }
        }
        
        public static string AbrechnungItem_ColumnName_Haendler {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_Haendler", resourceCulture);
            }
        }
        
        public static string AbrechnungItem_ColumnName_LaufendeAbrechnung {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_LaufendeAbrechnung", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nachname and Vorname are separate column keys within the AbrechnungItem group. Each read
        /// fetches its own entry for the current resourceCulture.
        /// </summary>
        public static string AbrechnungItem_ColumnName_Nachname {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_Nachname", resourceCulture);
            }
        }
        
        public static string AbrechnungItem_ColumnName_Vorname {
            get {
                return ResourceManager.GetString("AbrechnungItem_ColumnName_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AbrechnungPositionItem column keys run from Anzahl to SteuersatzInProzent.
        /// BruttoVKGesamt writes VK in capitals, while ButtoVk, NettoVk and NettoVkGesamt use Vk.
        /// The case counts in the key, so the resource entries must carry the same capitalisation.
        /// </summary>
        public static string AbrechnungPositionItem_ColumnName_Anzahl {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_Anzahl", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_Artikelnummer {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_Artikelnummer", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_Beschreibung {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_Beschreibung", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_BruttoVKGesamt {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_BruttoVKGesamt", resourceCulture);
            }
        }
        
        /// <summary>
        /// BruttoVKGesamtNachRabatt is an entry of its own. It is not computed from BruttoVKGesamt
        /// and Rabatt; only the stored text is returned.
        /// </summary>
        public static string AbrechnungPositionItem_ColumnName_BruttoVKGesamtNachRabatt {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_BruttoVKGesamtNachRabatt", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is spelled ButtoVk, matching the property name. Changing the spelling on only
        /// one side, in the code or in the resource entry, makes this lookup return null.
        /// </summary>
        public static string AbrechnungPositionItem_ColumnName_ButtoVk {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_ButtoVk", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_Einheit {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_Einheit", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_Hinweis {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_Hinweis", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_NettoVk {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_NettoVk", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_NettoVkGesamt {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_NettoVkGesamt", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_Rabatt {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_Rabatt", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionItem_ColumnName_SteuersatzInProzent {
            get {
                return ResourceManager.GetString("AbrechnungPositionItem_ColumnName_SteuersatzInProzent", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys use ButtonAndMenuItemText, whereas the AbrechnungEinzelnachweisController
        /// keys use ButtonAndMenuItemName. HinweisBearbeiten therefore exists as two unrelated
        /// entries that can hold different texts.
        /// </summary>
        public static string AbrechnungPositionenController_ButtonAndMenuItemText_HinweisBearbeiten {
            get {
                return ResourceManager.GetString("AbrechnungPositionenController_ButtonAndMenuItemText_HinweisBearbeiten", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionenController_ButtonAndMenuItemText_PositionLoeschen {
            get {
                return ResourceManager.GetString("AbrechnungPositionenController_ButtonAndMenuItemText_PositionLoeschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeletePositionError pairs Caption with Content, unlike the Caption and Context pair of
        /// DeleteEinzelnachweisError. Each key is fetched as written.
        /// </summary>
        public static string AbrechnungPositionenController_DeletePositionError_Caption {
            get {
                return ResourceManager.GetString("AbrechnungPositionenController_DeletePositionError_Caption", resourceCulture);
            }
        }
        
        public static string AbrechnungPositionenController_DeletePositionError_Content {
            get {
                return ResourceManager.GetString("AbrechnungPositionenController_DeletePositionError_Content", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBoxFilterTitle_Artikel appears under this prefix and again under LogbuchController.
        /// The prefixes make them two keys, looked up separately.
        /// </summary>
        public static string AbrechnungPositionenController_TextBoxFilterTitle_Artikel {
            get {
                return ResourceManager.GetString("AbrechnungPositionenController_TextBoxFilterTitle_Artikel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CylatroFuflillmentLogItem prefix is used exactly as written for all sixteen column
        /// keys from Artikel to Warenlager. Each property must carry that same prefix for its
        /// lookup to find an entry.
        /// </summary>
        public static string CylatroFuflillmentLogItem_ColumnName_Artikel {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Artikel", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_Artikelnummer {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Artikelnummer", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_Bestellnummer {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Bestellnummer", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_ErstelltAm {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_ErstelltAm", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_FulfillmentAuftrag {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_FulfillmentAuftrag", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_FulfillmentLieferant {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_FulfillmentLieferant", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_Kundennummer {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Kundennummer", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_LieferantenBestellung {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_LieferantenBestellung", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_Lieferavisnummer {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Lieferavisnummer", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_Lieferschein {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Lieferschein", resourceCulture);
            }
        }
        
        /// <summary>
        /// LogLevel here is a column-name key. LogbuchController_TextBoxFilterTitle_Loglevel and
        /// the two DetailsControl LogLevel labels are further, separate entries, and the filter key
        /// writes the second l in lower case.
        /// </summary>
        public static string CylatroFuflillmentLogItem_ColumnName_LogLevel {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_LogLevel", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_Meldung {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Meldung", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_MeldungVon {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_MeldungVon", resourceCulture);
            }
        }
        
        /// <summary>
        /// RequestID ends in capital ID. Lookup is case-sensitive by default, so the entry must
        /// match that case.
        /// </summary>
        public static string CylatroFuflillmentLogItem_ColumnName_RequestID {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_RequestID", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_Retourennummer {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Retourennummer", resourceCulture);
            }
        }
        
        public static string CylatroFuflillmentLogItem_ColumnName_Warenlager {
            get {
                return ResourceManager.GetString("CylatroFuflillmentLogItem_ColumnName_Warenlager", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DataViewControlBase keys cover an empty-list message, a refresh-button text and a
        /// status-label text. Each one is a single lookup with no arguments and no formatting
        /// applied here.
        /// </summary>
        public static string DataViewControlBase_DataListView_EmptyListMessage {
            get {
                return ResourceManager.GetString("DataViewControlBase_DataListView_EmptyListMessage", resourceCulture);
            }
        }
        
        public static string DataViewControlBase_RefreshButton_Text {
            get {
                return ResourceManager.GetString("DataViewControlBase_RefreshButton_Text", resourceCulture);
            }
        }
        
        public static string DataViewControlBase_StatusLabel_Text {
            get {
                return ResourceManager.GetString("DataViewControlBase_StatusLabel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsControl keys name a control and end in _Text. Label2 is used as it stands. Each
        /// key maps to exactly one resource entry.
        /// </summary>
        public static string DetailsControl_GroupBoxAllgemein_Text {
            get {
                return ResourceManager.GetString("DetailsControl_GroupBoxAllgemein_Text", resourceCulture);
            }
        }
        
        public static string DetailsControl_GroupBoxMeldung_Text {
            get {
                return ResourceManager.GetString("DetailsControl_GroupBoxMeldung_Text", resourceCulture);
            }
        }
        
        public static string DetailsControl_Label2_Text {
            get {
                return ResourceManager.GetString("DetailsControl_Label2_Text", resourceCulture);
            }
        }
        
        public static string DetailsControl_LabelAufgabenTyp_Text {
            get {
                return ResourceManager.GetString("DetailsControl_LabelAufgabenTyp_Text", resourceCulture);
            }
        }
        
        public static string DetailsControl_LabelDatum_Text {
            get {
                return ResourceManager.GetString("DetailsControl_LabelDatum_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// LabelLogLevelWert and LabelLogLevel are two keys, and so are LabelMedlungVonWert and
        /// LabelMedlungVon. The Wert variant is its own entry, not the plain label text with
        /// something added here.
        /// </summary>
        public static string DetailsControl_LabelLogLevelWert_Text {
            get {
                return ResourceManager.GetString("DetailsControl_LabelLogLevelWert_Text", resourceCulture);
            }
        }
        
        public static string DetailsControl_LabelLogLevel_Text {
            get {
                return ResourceManager.GetString("DetailsControl_LabelLogLevel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both keys spell MedlungVon exactly like their properties. Only the
        /// CylatroFuflillmentLogItem column key uses MeldungVon, so the two spellings refer to
        /// different entries.
        /// </summary>
        public static string DetailsControl_LabelMedlungVonWert_Text {
            get {
                return ResourceManager.GetString("DetailsControl_LabelMedlungVonWert_Text", resourceCulture);
            }
        }
        
        public static string DetailsControl_LabelMedlungVon_Text {
            get {
                return ResourceManager.GetString("DetailsControl_LabelMedlungVon_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The HinweisController error texts use the Caption and Content pattern, fetched one key
        /// at a time.
        /// </summary>
        public static string HinweisController_SpeichernError_Caption {
            get {
                return ResourceManager.GetString("HinweisController_SpeichernError_Caption", resourceCulture);
            }
        }
        
        public static string HinweisController_SpeichernError_Content {
            get {
                return ResourceManager.GetString("HinweisController_SpeichernError_Content", resourceCulture);
            }
        }
        
        /// <summary>
        /// The HinweisView keys split into DialogHeader_Description, DialogHeader_Text and
        /// Text_LagerAbrechnung. Each resolves through the same culture fallback as every other
        /// getter in the class.
        /// </summary>
        public static string HinweisView_DialogHeader_Description {
            get {
                return ResourceManager.GetString("HinweisView_DialogHeader_Description", resourceCulture);
            }
        }
        
        public static string HinweisView_DialogHeader_Text {
            get {
                return ResourceManager.GetString("HinweisView_DialogHeader_Text", resourceCulture);
            }
        }
        
        public static string HinweisView_Text_LagerAbrechnung {
            get {
                return ResourceManager.GetString("HinweisView_Text_LagerAbrechnung", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts with Lager_DRADERIO_Logbuch rather than a class name. Its Title
        /// counterpart sits at the end of the class. The two are looked up independently, and
        /// placement in the file plays no part in lookup.
        /// </summary>
        public static string Lager_DRADERIO_Logbuch_LieferscheinOeffnen_OhneLieferschein_MessageText {
            get {
                return ResourceManager.GetString("Lager_DRADERIO_Logbuch_LieferscheinOeffnen_OhneLieferschein_MessageText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ActionShowWarenlagerError pairs Caption with Context, the same as
        /// DeleteEinzelnachweisError, and not Content.
        /// </summary>
        public static string LogbuchController_ActionShowWarenlagerError_Caption {
            get {
                return ResourceManager.GetString("LogbuchController_ActionShowWarenlagerError_Caption", resourceCulture);
            }
        }
        
        public static string LogbuchController_ActionShowWarenlagerError_Context {
            get {
                return ResourceManager.GetString("LogbuchController_ActionShowWarenlagerError_Context", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ButtonAndMenuItemText keys run from ArtikelOeffnen to WarenlagerOeffnen.
        /// LieferantenOeffnen and AuftragOeffnen also exist under AbrechnungController_AddButtons
        /// as separate entries.
        /// </summary>
        public static string LogbuchController_ButtonAndMenuItemText_ArtikelOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_ArtikelOeffnen", resourceCulture);
            }
        }
        
        public static string LogbuchController_ButtonAndMenuItemText_AuftragOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_AuftragOeffnen", resourceCulture);
            }
        }
        
        public static string LogbuchController_ButtonAndMenuItemText_KundeOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_KundeOeffnen", resourceCulture);
            }
        }
        
        public static string LogbuchController_ButtonAndMenuItemText_LieferantenOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_LieferantenOeffnen", resourceCulture);
            }
        }
        
        public static string LogbuchController_ButtonAndMenuItemText_LieferantenbestellungOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_LieferantenbestellungOeffnen", resourceCulture);
            }
        }
        
        public static string LogbuchController_ButtonAndMenuItemText_LieferavisOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_LieferavisOeffnen", resourceCulture);
            }
        }
        
        public static string LogbuchController_ButtonAndMenuItemText_LieferscheinOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_LieferscheinOeffnen", resourceCulture);
            }
        }
        
        public static string LogbuchController_ButtonAndMenuItemText_RetoureOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_RetoureOeffnen", resourceCulture);
            }
        }
        
        public static string LogbuchController_ButtonAndMenuItemText_WarenlagerOeffnen {
            get {
                return ResourceManager.GetString("LogbuchController_ButtonAndMenuItemText_WarenlagerOeffnen", resourceCulture);
            }
        }
        
        /// <summary>
        /// RetryButtonText and SyncButtonText below each hold a single button text. The
        /// StartRetryActionOnRun and StartSyncActionOnRun keys that follow are distinct error
        /// texts.
        /// </summary>
        public static string LogbuchController_RetryButtonText_FehlerhafteErneutAusfuehren {
            get {
                return ResourceManager.GetString("LogbuchController_RetryButtonText_FehlerhafteErneutAusfuehren", resourceCulture);
            }
        }
        
        /// <summary>
        /// StartRetryActionOnRunErrorAllgemein uses Caption and Context.
        /// StartSyncActionOnRunErrorAllgemein further down uses Caption and Content, so the two
        /// groups do not share a suffix pattern.
        /// </summary>
        public static string LogbuchController_StartRetryActionOnRunErrorAllgemein_Caption {
            get {
                return ResourceManager.GetString("LogbuchController_StartRetryActionOnRunErrorAllgemein_Caption", resourceCulture);
            }
        }
        
        public static string LogbuchController_StartRetryActionOnRunErrorAllgemein_Context {
            get {
                return ResourceManager.GetString("LogbuchController_StartRetryActionOnRunErrorAllgemein_Context", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no Caption or Context suffix. It sits beside the Allgemein pair as a third,
        /// standalone retry error text.
        /// </summary>
        public static string LogbuchController_StartRetryActionOnRunError_AndereKomponenteAktiv {
            get {
                return ResourceManager.GetString("LogbuchController_StartRetryActionOnRunError_AndereKomponenteAktiv", resourceCulture);
            }
        }
        
        public static string LogbuchController_StartSyncActionOnRunErrorAllgemein_Caption {
            get {
                return ResourceManager.GetString("LogbuchController_StartSyncActionOnRunErrorAllgemein_Caption", resourceCulture);
            }
        }
        
        public static string LogbuchController_StartSyncActionOnRunErrorAllgemein_Content {
            get {
                return ResourceManager.GetString("LogbuchController_StartSyncActionOnRunErrorAllgemein_Content", resourceCulture);
            }
        }
        
        /// <summary>
        /// KeinAbgleichDaAndereKomponenteAktiv is the sync counterpart to the retry key
        /// AndereKomponenteAktiv above. The two keys differ, so each has its own entry.
        /// </summary>
        public static string LogbuchController_StartSyncActionOnRunError_KeinAbgleichDaAndereKomponenteAktiv {
            get {
                return ResourceManager.GetString("LogbuchController_StartSyncActionOnRunError_KeinAbgleichDaAndereKomponenteAktiv", resourceCulture);
            }
        }
        
        public static string LogbuchController_SyncButtonText_ManuellenAbgleichStarten {
            get {
                return ResourceManager.GetString("LogbuchController_SyncButtonText_ManuellenAbgleichStarten", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LogbuchController filter titles cover Artikel, Auftrag, Lieferantenbestellung,
        /// Loglevel and Retourennummer. Loglevel is written with a lower-case second l, unlike the
        /// LogLevel keys elsewhere.
        /// </summary>
        public static string LogbuchController_TextBoxFilterTitle_Artikel {
            get {
                return ResourceManager.GetString("LogbuchController_TextBoxFilterTitle_Artikel", resourceCulture);
            }
        }
        
        public static string LogbuchController_TextBoxFilterTitle_Auftrag {
            get {
                return ResourceManager.GetString("LogbuchController_TextBoxFilterTitle_Auftrag", resourceCulture);
            }
        }
        
        public static string LogbuchController_TextBoxFilterTitle_Lieferantenbestellung {
            get {
                return ResourceManager.GetString("LogbuchController_TextBoxFilterTitle_Lieferantenbestellung", resourceCulture);
            }
        }
        
        public static string LogbuchController_TextBoxFilterTitle_Loglevel {
            get {
                return ResourceManager.GetString("LogbuchController_TextBoxFilterTitle_Loglevel", resourceCulture);
            }
        }
        
        public static string LogbuchController_TextBoxFilterTitle_Retourennummer {
            get {
                return ResourceManager.GetString("LogbuchController_TextBoxFilterTitle_Retourennummer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TorveToController keys give the texts for the Abrechnungs, Error, Log and Root
        /// nodes. Lognode is written in lower case after Log, unlike the other Node keys, and the
        /// resource entry must match that spelling.
        /// </summary>
        public static string TorveToController_AbrechnungsNode_Text {
            get {
                return ResourceManager.GetString("TorveToController_AbrechnungsNode_Text", resourceCulture);
            }
        }
        
        public static string TorveToController_ErrorNode_Text {
            get {
                return ResourceManager.GetString("TorveToController_ErrorNode_Text", resourceCulture);
            }
        }
        
        public static string TorveToController_Lognode_Text {
            get {
                return ResourceManager.GetString("TorveToController_Lognode_Text", resourceCulture);
            }
        }
        
        public static string TorveToController_RootNode_Text {
            get {
                return ResourceManager.GetString("TorveToController_RootNode_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Title key pairs with the MessageText key of the same Lager_DRADERIO_Logbuch prefix.
        /// It sits after the TorveToController keys rather than in name order, which is harmless
        /// because each getter looks up only its own name.
        /// </summary>
        public static string Lager_DRADERIO_Logbuch_LieferscheinOeffnen_OhneLieferschein_MessageTitle {
            get {
                return ResourceManager.GetString("Lager_DRADERIO_Logbuch_LieferscheinOeffnen_OhneLieferschein_MessageTitle", resourceCulture);
            }
        }
        
    }
}
