namespace melveFen.Forms.Ebay.EbayItemForm.Resources;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public class EbayItemFormResources
{
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal EbayItemFormResources()
    {
    }

    /// <summary>
    ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager => resourceMan ??= new global::System.Resources.ResourceManager("melveFen.Forms.Ebay.EbayItemForm.Resources.EbayItemFormResources", typeof(EbayItemFormResources).Assembly);

    /// <summary>
    ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
    ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture
    {
        get => resourceCulture;
        set => resourceCulture = value;
    }

    public static string EbayItemForm_Angebot_Wird_Vom_Benutzer_Beendet => ResourceManager.GetString("EbayItemForm_Angebot_Wird_Vom_Benutzer_Beendet", resourceCulture);

    public static string EbayItemForm_Angebotsdauer => ResourceManager.GetString("EbayItemForm_Angebotsdauer", resourceCulture);

    public static string EbayItemForm_Button_Alle_Abhaken => ResourceManager.GetString("EbayItemForm_Button_Alle_Abhaken", resourceCulture);

    public static string EbayItemForm_Button_Alle_Anhaken => ResourceManager.GetString("EbayItemForm_Button_Alle_Anhaken", resourceCulture);

    public static string EbayItemForm_Button_Alle_Markieren => ResourceManager.GetString("EbayItemForm_Button_Alle_Markieren", resourceCulture);

    public static string EbayItemForm_Button_Erstellen => ResourceManager.GetString("EbayItemForm_Button_Erstellen", resourceCulture);

    public static string EbayItemForm_Button_HTML_Editor => ResourceManager.GetString("EbayItemForm_Button_HTML_Editor", resourceCulture);

    public static string EbayItemForm_Button_Jetzt_Aendern => ResourceManager.GetString("EbayItemForm_Button_Jetzt_Aendern", resourceCulture);

    public static string EbayItemForm_Button_OK => ResourceManager.GetString("EbayItemForm_Button_OK", resourceCulture);

    public static string EbayItemForm_Button_Setze_Abweichende_EAN => ResourceManager.GetString("EbayItemForm_Button_Setze_Abweichende_EAN", resourceCulture);

    public static string EbayItemForm_Button_Setze_Anzahl_Zu_Ebay => ResourceManager.GetString("EbayItemForm_Button_Setze_Anzahl_Zu_Ebay", resourceCulture);

    public static string EbayItemForm_Button_Setze_Kaufpreis => ResourceManager.GetString("EbayItemForm_Button_Setze_Kaufpreis", resourceCulture);

    public static string EbayItemForm_Button_Setze_Maximale_Menge => ResourceManager.GetString("EbayItemForm_Button_Setze_Maximale_Menge", resourceCulture);

    public static string EbayItemForm_Button_Setze_Minimale_MEnge => ResourceManager.GetString("EbayItemForm_Button_Setze_Minimale_MEnge", resourceCulture);

    public static string EbayItemForm_Button_VPE => ResourceManager.GetString("EbayItemForm_Button_VPE", resourceCulture);

    public static string EbayItemForm_CheckBox_Alphabetisch_Sortieren => ResourceManager.GetString("EbayItemForm_CheckBox_Alphabetisch_Sortieren", resourceCulture);

    public static string EbayItemForm_CheckBox_Angebot_Aktiv => ResourceManager.GetString("EbayItemForm_CheckBox_Angebot_Aktiv", resourceCulture);

    public static string EbayItemForm_CheckBox_Automatisch_Einstellen => ResourceManager.GetString("EbayItemForm_CheckBox_Automatisch_Einstellen", resourceCulture);

    public static string EbayItemForm_CheckBox_Bestand_Reservieren => ResourceManager.GetString("EbayItemForm_CheckBox_Bestand_Reservieren", resourceCulture);

    public static string EbayItemForm_CheckBox_Ebay_Plus_Angebot => ResourceManager.GetString("EbayItemForm_CheckBox_Ebay_Plus_Angebot", resourceCulture);

    public static string EbayItemForm_CheckBox_Inland_Versandkostentabelle_Nutzen => ResourceManager.GetString("EbayItemForm_CheckBox_Inland_Versandkostentabelle_Nutzen", resourceCulture);

    public static string EbayItemForm_CheckBox_Internationale_Versandkostentabelle_Nutzen => ResourceManager.GetString("EbayItemForm_CheckBox_Internationale_Versandkostentabelle_Nutzen", resourceCulture);

    public static string EbayItemForm_CheckBox_Komplettes_Angebot_Aktualisieren => ResourceManager.GetString("EbayItemForm_CheckBox_Komplettes_Angebot_Aktualisieren", resourceCulture);

    public static string EbayItemForm_CheckBox_Max_Anzahl => ResourceManager.GetString("EbayItemForm_CheckBox_Max_Anzahl", resourceCulture);

    public static string EbayItemForm_CheckBox_Nur_An_Gewerbliche => ResourceManager.GetString("EbayItemForm_CheckBox_Nur_An_Gewerbliche", resourceCulture);

    public static string EbayItemForm_CheckBox_Regel_Fuer_Versand_Uebernehmen => ResourceManager.GetString("EbayItemForm_CheckBox_Regel_Fuer_Versand_Uebernehmen", resourceCulture);

    public static string EbayItemForm_CheckBox_Regel_Fuer_Versand_Uebernehmen_Inland => ResourceManager.GetString("EbayItemForm_CheckBox_Regel_Fuer_Versand_Uebernehmen_Inland", resourceCulture);

    public static string EbayItemForm_CheckBox_Schnellversand => ResourceManager.GetString("EbayItemForm_CheckBox_Schnellversand", resourceCulture);

    public static string EbayItemForm_CheckBox_Sofortige_Bezahlung_PayPal => ResourceManager.GetString("EbayItemForm_CheckBox_Sofortige_Bezahlung_PayPal", resourceCulture);

    public static string EbayItemForm_DialogHeader_Description_Auktion => ResourceManager.GetString("EbayItemForm_DialogHeader_Description_Auktion", resourceCulture);

    public static string EbayItemForm_DialogHeader_Description_Festpreis => ResourceManager.GetString("EbayItemForm_DialogHeader_Description_Festpreis", resourceCulture);

    public static string EbayItemForm_DialogHeader_HelpText => ResourceManager.GetString("EbayItemForm_DialogHeader_HelpText", resourceCulture);

    public static string EbayItemForm_DialogHeader_HelpURL => ResourceManager.GetString("EbayItemForm_DialogHeader_HelpURL", resourceCulture);

    public static string EbayItemForm_Dictionary_UserProfileType_Rueckgabe => ResourceManager.GetString("EbayItemForm_Dictionary_UserProfileType_Rueckgabe", resourceCulture);

    public static string EbayItemForm_Dictionary_UserProfileType_Versand => ResourceManager.GetString("EbayItemForm_Dictionary_UserProfileType_Versand", resourceCulture);

    public static string EbayItemForm_Dictionary_UserProfileType_Zahlung => ResourceManager.GetString("EbayItemForm_Dictionary_UserProfileType_Zahlung", resourceCulture);

    public static string EbayItemForm_Error_Keine_Designvorlage_Ausgewaehlt => ResourceManager.GetString("EbayItemForm_Error_Keine_Designvorlage_Ausgewaehlt", resourceCulture);

    public static string EbayItemForm_Error_Keine_Informationen_Zum_Standort => ResourceManager.GetString("EbayItemForm_Error_Keine_Informationen_Zum_Standort", resourceCulture);

    public static string EbayItemForm_Error_Keine_Variation_Ausgewaehlt => ResourceManager.GetString("EbayItemForm_Error_Keine_Variation_Ausgewaehlt", resourceCulture);

    public static string EbayItemForm_Error_Keine_Zahlungsmethode => ResourceManager.GetString("EbayItemForm_Error_Keine_Zahlungsmethode", resourceCulture);

    public static string EbayItemForm_Error_Muss_Groesser_0_Sein => ResourceManager.GetString("EbayItemForm_Error_Muss_Groesser_0_Sein", resourceCulture);

    public static string EbayItemForm_Error_PayPal_Email_Fehlt => ResourceManager.GetString("EbayItemForm_Error_PayPal_Email_Fehlt", resourceCulture);

    public static string EbayItemForm_Error_Rueckgabeoption_Unvollstaendig => ResourceManager.GetString("EbayItemForm_Error_Rueckgabeoption_Unvollstaendig", resourceCulture);

    public static string EbayItemForm_Error_Startzeit_Fehlt => ResourceManager.GetString("EbayItemForm_Error_Startzeit_Fehlt", resourceCulture);

    public static string EbayItemForm_Error_Variation_Nicht_Uebersetzt_Worden => ResourceManager.GetString("EbayItemForm_Error_Variation_Nicht_Uebersetzt_Worden", resourceCulture);

    public static string EbayItemForm_Error_Vorlagenname_Existiert_Bereits => ResourceManager.GetString("EbayItemForm_Error_Vorlagenname_Existiert_Bereits", resourceCulture);

    public static string EbayItemForm_ErrorMessage_Internationale_Versandart_Ohne_Versandland => ResourceManager.GetString("EbayItemForm_ErrorMessage_Internationale_Versandart_Ohne_Versandland", resourceCulture);

    public static string EbayItemForm_Festpreis => ResourceManager.GetString("EbayItemForm_Festpreis", resourceCulture);

    public static string EbayItemForm_Form_Text => ResourceManager.GetString("EbayItemForm_Form_Text", resourceCulture);

    public static string EbayItemForm_GP_Wert_Beim_Artikel_Ist_0 => ResourceManager.GetString("EbayItemForm_GP_Wert_Beim_Artikel_Ist_0", resourceCulture);

    public static string EbayItemForm_GroupBox_Angebot_Automatisch_Einstellen => ResourceManager.GetString("EbayItemForm_GroupBox_Angebot_Automatisch_Einstellen", resourceCulture);

    public static string EbayItemForm_GroupBox_Angebotsdauer => ResourceManager.GetString("EbayItemForm_GroupBox_Angebotsdauer", resourceCulture);

    public static string EbayItemForm_GroupBox_Angebotstyp => ResourceManager.GetString("EbayItemForm_GroupBox_Angebotstyp", resourceCulture);

    public static string EbayItemForm_GroupBox_Artikelstandort => ResourceManager.GetString("EbayItemForm_GroupBox_Artikelstandort", resourceCulture);

    public static string EbayItemForm_GroupBox_Auktionsstart => ResourceManager.GetString("EbayItemForm_GroupBox_Auktionsstart", resourceCulture);

    public static string EbayItemForm_GroupBox_Bezeichnung => ResourceManager.GetString("EbayItemForm_GroupBox_Bezeichnung", resourceCulture);

    public static string EbayItemForm_GroupBox_Menge_Automatisch_Auffuellen => ResourceManager.GetString("EbayItemForm_GroupBox_Menge_Automatisch_Auffuellen", resourceCulture);

    public static string EbayItemForm_GroupBox_Mengen => ResourceManager.GetString("EbayItemForm_GroupBox_Mengen", resourceCulture);

    public static string EbayItemForm_GroupBox_Preis_Vorschlagen => ResourceManager.GetString("EbayItemForm_GroupBox_Preis_Vorschlagen", resourceCulture);

    public static string EbayItemForm_GroupBox_Preise => ResourceManager.GetString("EbayItemForm_GroupBox_Preise", resourceCulture);

    public static string EbayItemForm_GroupBox_Sonstiges => ResourceManager.GetString("EbayItemForm_GroupBox_Sonstiges", resourceCulture);

    public static string EbayItemForm_GroupBox_Versand => ResourceManager.GetString("EbayItemForm_GroupBox_Versand", resourceCulture);

    public static string EbayItemForm_GroupBox_Vorschau => ResourceManager.GetString("EbayItemForm_GroupBox_Vorschau", resourceCulture);

    public static string EbayItemForm_GroupBox_Zahlung => ResourceManager.GetString("EbayItemForm_GroupBox_Zahlung", resourceCulture);

    public static string EbayItemForm_Grundpreis_Bei_Artikel_Deaktiviert => ResourceManager.GetString("EbayItemForm_Grundpreis_Bei_Artikel_Deaktiviert", resourceCulture);

    public static string EbayItemForm_HTML_Template_Geloescht => ResourceManager.GetString("EbayItemForm_HTML_Template_Geloescht", resourceCulture);

    public static string EbayItemForm_Kategorie_Display => ResourceManager.GetString("EbayItemForm_Kategorie_Display", resourceCulture);

    public static string EbayItemForm_Kategorie_Display_Keine => ResourceManager.GetString("EbayItemForm_Kategorie_Display_Keine", resourceCulture);

    public static string EbayItemForm_Kategorie_Nicht_Gefunden_1_2 => ResourceManager.GetString("EbayItemForm_Kategorie_Nicht_Gefunden_1_2", resourceCulture);

    public static string EbayItemForm_Label_Angebotstitel => ResourceManager.GetString("EbayItemForm_Label_Angebotstitel", resourceCulture);

    public static string EbayItemForm_Label_Artikel_Je_Posten => ResourceManager.GetString("EbayItemForm_Label_Artikel_Je_Posten", resourceCulture);

    public static string EbayItemForm_Label_Artikelspezifisch => ResourceManager.GetString("EbayItemForm_Label_Artikelspezifisch", resourceCulture);

    public static string EbayItemForm_Label_Auf_Lager => ResourceManager.GetString("EbayItemForm_Label_Auf_Lager", resourceCulture);

    public static string EbayItemForm_Label_Automatisch_Ablehnen_Bis_Preis => ResourceManager.GetString("EbayItemForm_Label_Automatisch_Ablehnen_Bis_Preis", resourceCulture);

    public static string EbayItemForm_Label_Automatisch_Akzeptieren_Ab_Preis => ResourceManager.GetString("EbayItemForm_Label_Automatisch_Akzeptieren_Ab_Preis", resourceCulture);

    public static string EbayItemForm_Label_Bearbeitungszeit => ResourceManager.GetString("EbayItemForm_Label_Bearbeitungszeit", resourceCulture);

    public static string EbayItemForm_Label_Besucherzaehler => ResourceManager.GetString("EbayItemForm_Label_Besucherzaehler", resourceCulture);

    public static string EbayItemForm_Label_Betraegt => ResourceManager.GetString("EbayItemForm_Label_Betraegt", resourceCulture);

    public static string EbayItemForm_Label_Default_Designer_Text => ResourceManager.GetString("EbayItemForm_Label_Default_Designer_Text", resourceCulture);

    public static string EbayItemForm_Label_Designvorlage_Waehlen => ResourceManager.GetString("EbayItemForm_Label_Designvorlage_Waehlen", resourceCulture);

    public static string EbayItemForm_Label_Galeriebild => ResourceManager.GetString("EbayItemForm_Label_Galeriebild", resourceCulture);

    public static string EbayItemForm_Label_HTML_Template_Text => ResourceManager.GetString("EbayItemForm_Label_HTML_Template_Text", resourceCulture);

    public static string EbayItemForm_Label_HTML_Template_Variablen => ResourceManager.GetString("EbayItemForm_Label_HTML_Template_Variablen", resourceCulture);

    public static string EbayItemForm_Label_Information_Verschiedene_Gebuehren_Ebay => ResourceManager.GetString("EbayItemForm_Label_Information_Verschiedene_Gebuehren_Ebay", resourceCulture);

    public static string EbayItemForm_Label_Land => ResourceManager.GetString("EbayItemForm_Label_Land", resourceCulture);

    public static string EbayItemForm_Label_Menge_Zu_Ebay => ResourceManager.GetString("EbayItemForm_Label_Menge_Zu_Ebay", resourceCulture);

    public static string EbayItemForm_Label_Mindestanzahl => ResourceManager.GetString("EbayItemForm_Label_Mindestanzahl", resourceCulture);

    public static string EbayItemForm_Label_Mindestpreis => ResourceManager.GetString("EbayItemForm_Label_Mindestpreis", resourceCulture);

    public static string EbayItemForm_Label_Nach => ResourceManager.GetString("EbayItemForm_Label_Nach", resourceCulture);

    public static string EbayItemForm_Label_PayPal_Email => ResourceManager.GetString("EbayItemForm_Label_PayPal_Email", resourceCulture);

    public static string EbayItemForm_Label_PLZ => ResourceManager.GetString("EbayItemForm_Label_PLZ", resourceCulture);

    public static string EbayItemForm_Label_Premium => ResourceManager.GetString("EbayItemForm_Label_Premium", resourceCulture);

    public static string EbayItemForm_Label_Puffer => ResourceManager.GetString("EbayItemForm_Label_Puffer", resourceCulture);

    public static string EbayItemForm_Label_Rahmenbedingungen_Fuer_Versand => ResourceManager.GetString("EbayItemForm_Label_Rahmenbedingungen_Fuer_Versand", resourceCulture);

    public static string EbayItemForm_Label_Rahmenbedingungen_Fuer_Zahlungen => ResourceManager.GetString("EbayItemForm_Label_Rahmenbedingungen_Fuer_Zahlungen", resourceCulture);

    public static string EbayItemForm_Label_Reserviert => ResourceManager.GetString("EbayItemForm_Label_Reserviert", resourceCulture);

    public static string EbayItemForm_Label_Restzeichen => ResourceManager.GetString("EbayItemForm_Label_Restzeichen", resourceCulture);

    public static string EbayItemForm_Label_Restzeichen_Untertitel => ResourceManager.GetString("EbayItemForm_Label_Restzeichen_Untertitel", resourceCulture);

    public static string EbayItemForm_Label_Sofortkaufpreis => ResourceManager.GetString("EbayItemForm_Label_Sofortkaufpreis", resourceCulture);

    public static string EbayItemForm_Label_Stadt => ResourceManager.GetString("EbayItemForm_Label_Stadt", resourceCulture);

    public static string EbayItemForm_Label_Startzeitplanung_Hilfe => ResourceManager.GetString("EbayItemForm_Label_Startzeitplanung_Hilfe", resourceCulture);

    public static string EbayItemForm_Label_Tage => ResourceManager.GetString("EbayItemForm_Label_Tage", resourceCulture);

    public static string EbayItemForm_Label_Text => ResourceManager.GetString("EbayItemForm_Label_Text", resourceCulture);

    public static string EbayItemForm_Label_Uhrzeit_Um => ResourceManager.GetString("EbayItemForm_Label_Uhrzeit_Um", resourceCulture);

    public static string EbayItemForm_Label_Umsatzsteuer => ResourceManager.GetString("EbayItemForm_Label_Umsatzsteuer", resourceCulture);

    public static string EbayItemForm_Label_Untertitel => ResourceManager.GetString("EbayItemForm_Label_Untertitel", resourceCulture);

    public static string EbayItemForm_Label_Variationsbilder_Bei_Auswahl_Anzeigen => ResourceManager.GetString("EbayItemForm_Label_Variationsbilder_Bei_Auswahl_Anzeigen", resourceCulture);

    public static string EbayItemForm_Label_Verfuegbar => ResourceManager.GetString("EbayItemForm_Label_Verfuegbar", resourceCulture);

    public static string EbayItemForm_Label_Versandregeln_Nutzen_Inland => ResourceManager.GetString("EbayItemForm_Label_Versandregeln_Nutzen_Inland", resourceCulture);

    public static string EbayItemForm_Label_Versandregeln_Nutzen_International => ResourceManager.GetString("EbayItemForm_Label_Versandregeln_Nutzen_International", resourceCulture);

    public static string EbayItemForm_Label_Vorlagenname => ResourceManager.GetString("EbayItemForm_Label_Vorlagenname", resourceCulture);

    public static string EbayItemForm_Label_Waehrung => ResourceManager.GetString("EbayItemForm_Label_Waehrung", resourceCulture);

    public static string EbayItemForm_Label_Weiterer_Artikel => ResourceManager.GetString("EbayItemForm_Label_Weiterer_Artikel", resourceCulture);

    public static string EbayItemForm_Label_Zahlungshinweise => ResourceManager.GetString("EbayItemForm_Label_Zahlungshinweise", resourceCulture);

    public static string EbayItemForm_Label_Zulauf => ResourceManager.GetString("EbayItemForm_Label_Zulauf", resourceCulture);

    public static string EbayItemForm_ListViewEx_HelpURL => ResourceManager.GetString("EbayItemForm_ListViewEx_HelpURL", resourceCulture);

    public static string EbayItemForm_ListViewExColor_Geloescht => ResourceManager.GetString("EbayItemForm_ListViewExColor_Geloescht", resourceCulture);

    public static string EbayItemForm_ListViewExHeader_Abweichende_EAN => ResourceManager.GetString("EbayItemForm_ListViewExHeader_Abweichende_EAN", resourceCulture);

    public static string EbayItemForm_ListViewExHeader_Anzahl_Zu_Ebay => ResourceManager.GetString("EbayItemForm_ListViewExHeader_Anzahl_Zu_Ebay", resourceCulture);

    public static string EbayItemForm_ListViewExHeader_Artikelnummer => ResourceManager.GetString("EbayItemForm_ListViewExHeader_Artikelnummer", resourceCulture);

    public static string EbayItemForm_ListViewExHeader_Kaufpreis => ResourceManager.GetString("EbayItemForm_ListViewExHeader_Kaufpreis", resourceCulture);

    public static string EbayItemForm_ListViewExHeader_Max_Menge => ResourceManager.GetString("EbayItemForm_ListViewExHeader_Max_Menge", resourceCulture);

    public static string EbayItemForm_ListViewExHeader_Min_Menge => ResourceManager.GetString("EbayItemForm_ListViewExHeader_Min_Menge", resourceCulture);

    public static string EbayItemForm_ListViewExHeader_Name => ResourceManager.GetString("EbayItemForm_ListViewExHeader_Name", resourceCulture);

    public static string EbayItemForm_ListViewExHeader_Verfuegbar_Minus_Puffer => ResourceManager.GetString("EbayItemForm_ListViewExHeader_Verfuegbar_Minus_Puffer", resourceCulture);

    public static string EbayItemForm_ListViewExSubColorObject_Geloeschte_Vorlage => ResourceManager.GetString("EbayItemForm_ListViewExSubColorObject_Geloeschte_Vorlage", resourceCulture);

    public static string EbayItemForm_LogBuch_Betreff => ResourceManager.GetString("EbayItemForm_LogBuch_Betreff", resourceCulture);

    public static string EbayItemForm_LogBuilder_Aenderung_Am_Ebay_Angebot => ResourceManager.GetString("EbayItemForm_LogBuilder_Aenderung_Am_Ebay_Angebot", resourceCulture);

    public static string EbayItemForm_LogBuilder_Aenderung_Am_Variationsangebot => ResourceManager.GetString("EbayItemForm_LogBuilder_Aenderung_Am_Variationsangebot", resourceCulture);

    public static string EbayItemForm_LogBuilder_Angebotstitel => ResourceManager.GetString("EbayItemForm_LogBuilder_Angebotstitel", resourceCulture);

    public static string EbayItemForm_LogBuilder_Benutzer => ResourceManager.GetString("EbayItemForm_LogBuilder_Benutzer", resourceCulture);

    public static string EbayItemForm_LogBuilder_Details => ResourceManager.GetString("EbayItemForm_LogBuilder_Details", resourceCulture);

    public static string EbayItemForm_LogBuilder_ItemID => ResourceManager.GetString("EbayItemForm_LogBuilder_ItemID", resourceCulture);

    public static string EbayItemForm_Menge_Automatisch_Auffuellen => ResourceManager.GetString("EbayItemForm_Menge_Automatisch_Auffuellen", resourceCulture);

    public static string EbayItemForm_MessageBox_Abwaehlen_Laufender_Angebote => ResourceManager.GetString("EbayItemForm_MessageBox_Abwaehlen_Laufender_Angebote", resourceCulture);

    public static string EbayItemForm_MessageBox_Aenderung_Nicht_Uebertragen_Da_Fehler => ResourceManager.GetString("EbayItemForm_MessageBox_Aenderung_Nicht_Uebertragen_Da_Fehler", resourceCulture);

    public static string EbayItemForm_MessageBox_Aenderung_Wird_Ab_Naechsten_Neustart_Aktiv => ResourceManager.GetString("EbayItemForm_MessageBox_Aenderung_Wird_Ab_Naechsten_Neustart_Aktiv", resourceCulture);

    public static string EbayItemForm_MessageBox_Aenderungen_Bei_Abgleich_Uebertragen => ResourceManager.GetString("EbayItemForm_MessageBox_Aenderungen_Bei_Abgleich_Uebertragen", resourceCulture);

    public static string EbayItemForm_MessageBox_Angebot_Erfolgreich_Geaendert => ResourceManager.GetString("EbayItemForm_MessageBox_Angebot_Erfolgreich_Geaendert", resourceCulture);

    public static string EbayItemForm_MessageBox_Artikel_Je_Posten_Bestandsabgleich => ResourceManager.GetString("EbayItemForm_MessageBox_Artikel_Je_Posten_Bestandsabgleich", resourceCulture);

    public static string EbayItemForm_MessageBox_Artikel_Je_Posten_Bestandsabgleich_Caption => ResourceManager.GetString("EbayItemForm_MessageBox_Artikel_Je_Posten_Bestandsabgleich_Caption", resourceCulture);

    public static string EbayItemForm_MessageBox_EA_Server_Fehler => ResourceManager.GetString("EbayItemForm_MessageBox_EA_Server_Fehler", resourceCulture);

    public static string EbayItemForm_MessageBox_Grundpreis_Wird_Nicht_Ersetzt => ResourceManager.GetString("EbayItemForm_MessageBox_Grundpreis_Wird_Nicht_Ersetzt", resourceCulture);

    public static string EbayItemForm_MessageBox_GrundpreisKuerzen => ResourceManager.GetString("EbayItemForm_MessageBox_GrundpreisKuerzen", resourceCulture);

    public static string EbayItemForm_MessageBox_Hinweis => ResourceManager.GetString("EbayItemForm_MessageBox_Hinweis", resourceCulture);

    public static string EbayItemForm_MessageBox_Kann_Momentan_Nicht_Bearbeitet_Werden => ResourceManager.GetString("EbayItemForm_MessageBox_Kann_Momentan_Nicht_Bearbeitet_Werden", resourceCulture);

    public static string EbayItemForm_MessageBox_Keine_Inhalte_Hinterlegt => ResourceManager.GetString("EbayItemForm_MessageBox_Keine_Inhalte_Hinterlegt", resourceCulture);

    public static string EbayItemForm_MessageBox_Keine_Wawi_Kategorie_Gefunden => ResourceManager.GetString("EbayItemForm_MessageBox_Keine_Wawi_Kategorie_Gefunden", resourceCulture);

    public static string EbayItemForm_MessageBox_Land_Nicht_Gefunden => ResourceManager.GetString("EbayItemForm_MessageBox_Land_Nicht_Gefunden", resourceCulture);

    public static string EbayItemForm_MessageBox_Menge_Groesser_Als_Bestand => ResourceManager.GetString("EbayItemForm_MessageBox_Menge_Groesser_Als_Bestand", resourceCulture);

    public static string EbayItemForm_MessageBox_Metadaten_Fehlen => ResourceManager.GetString("EbayItemForm_MessageBox_Metadaten_Fehlen", resourceCulture);

    public static string EbayItemForm_MessageBox_Nicht_Enthaltene_Waehrung => ResourceManager.GetString("EbayItemForm_MessageBox_Nicht_Enthaltene_Waehrung", resourceCulture);

    public static string EbayItemForm_MessageBox_Rahmenbedingungen_Nicht_Gefunden => ResourceManager.GetString("EbayItemForm_MessageBox_Rahmenbedingungen_Nicht_Gefunden", resourceCulture);

    public static string EbayItemForm_MessageBox_Schliessen_Und_Speichern => ResourceManager.GetString("EbayItemForm_MessageBox_Schliessen_Und_Speichern", resourceCulture);

    public static string EbayItemForm_MessageBox_Shop_Kategorie_Nicht_Gefunden => ResourceManager.GetString("EbayItemForm_MessageBox_Shop_Kategorie_Nicht_Gefunden", resourceCulture);

    public static string EbayItemForm_MessageBox_Startzeitplanung_CYLATRO_Server => ResourceManager.GetString("EbayItemForm_MessageBox_Startzeitplanung_CYLATRO_Server", resourceCulture);

    public static string EbayItemForm_MessageBox_Titel_Groesser_Max_Laenge => ResourceManager.GetString("EbayItemForm_MessageBox_Titel_Groesser_Max_Laenge", resourceCulture);

    public static string EbayItemForm_MessageBox_Variationen_Nicht_Uebersetzt => ResourceManager.GetString("EbayItemForm_MessageBox_Variationen_Nicht_Uebersetzt", resourceCulture);

    public static string EbayItemForm_MessageBoxPart_Angebot => ResourceManager.GetString("EbayItemForm_MessageBoxPart_Angebot", resourceCulture);

    public static string EbayItemForm_MessageBoxPart_Vorlage => ResourceManager.GetString("EbayItemForm_MessageBoxPart_Vorlage", resourceCulture);

    public static string EbayItemForm_Negotiation_GroupBox_Header => ResourceManager.GetString("EbayItemForm_Negotiation_GroupBox_Header", resourceCulture);

    public static string EbayItemForm_Negotiation_Label_AbsolutFormel => ResourceManager.GetString("EbayItemForm_Negotiation_Label_AbsolutFormel", resourceCulture);

    public static string EbayItemForm_Negotiation_Label_AngebotsIndividuelleEinstellungen => ResourceManager.GetString("EbayItemForm_Negotiation_Label_AngebotsIndividuelleEinstellungen", resourceCulture);

    public static string EbayItemForm_Negotiation_Label_AutomatischVersenden => ResourceManager.GetString("EbayItemForm_Negotiation_Label_AutomatischVersenden", resourceCulture);

    public static string EbayItemForm_Negotiation_Label_NachrichtOptional => ResourceManager.GetString("EbayItemForm_Negotiation_Label_NachrichtOptional", resourceCulture);

    public static string EbayItemForm_Negotiation_Label_ProzentualFormel => ResourceManager.GetString("EbayItemForm_Negotiation_Label_ProzentualFormel", resourceCulture);

    public static string EbayItemForm_Negotiation_Label_Rabatt => ResourceManager.GetString("EbayItemForm_Negotiation_Label_Rabatt", resourceCulture);

    public static string EbayItemForm_Negotiation_Label_RabattMenge => ResourceManager.GetString("EbayItemForm_Negotiation_Label_RabattMenge", resourceCulture);

    public static string EbayItemForm_Negotiation_Label_ZeichenUebrig => ResourceManager.GetString("EbayItemForm_Negotiation_Label_ZeichenUebrig", resourceCulture);

    public static string EbayItemForm_Negotiation_RadioBox_Absolut => ResourceManager.GetString("EbayItemForm_Negotiation_RadioBox_Absolut", resourceCulture);

    public static string EbayItemForm_Negotiation_RadioBox_Prozentual => ResourceManager.GetString("EbayItemForm_Negotiation_RadioBox_Prozentual", resourceCulture);

    public static string EbayItemForm_Negotiation_TabPage_Header => ResourceManager.GetString("EbayItemForm_Negotiation_TabPage_Header", resourceCulture);

    public static string EbayItemForm_Prefix_Angebot => ResourceManager.GetString("EbayItemForm_Prefix_Angebot", resourceCulture);

    public static string EbayItemForm_Prefix_Bearbeiten => ResourceManager.GetString("EbayItemForm_Prefix_Bearbeiten", resourceCulture);

    public static string EbayItemForm_Prefix_Erstellen => ResourceManager.GetString("EbayItemForm_Prefix_Erstellen", resourceCulture);

    public static string EbayItemForm_Prefix_Globale_Vorlage => ResourceManager.GetString("EbayItemForm_Prefix_Globale_Vorlage", resourceCulture);

    public static string EbayItemForm_Prefix_Vorlage => ResourceManager.GetString("EbayItemForm_Prefix_Vorlage", resourceCulture);

    public static string EbayItemForm_Preis_Ab => ResourceManager.GetString("EbayItemForm_Preis_Ab", resourceCulture);

    public static string EbayItemForm_RadioButton_Auktion => ResourceManager.GetString("EbayItemForm_RadioButton_Auktion", resourceCulture);

    public static string EbayItemForm_RadioButton_Festpreisartikel => ResourceManager.GetString("EbayItemForm_RadioButton_Festpreisartikel", resourceCulture);

    public static string EbayItemForm_RadioButton_Galerie_Featured => ResourceManager.GetString("EbayItemForm_RadioButton_Galerie_Featured", resourceCulture);

    public static string EbayItemForm_RadioButton_Galerie_Plus => ResourceManager.GetString("EbayItemForm_RadioButton_Galerie_Plus", resourceCulture);

    public static string EbayItemForm_RadioButton_Galerie_Standard => ResourceManager.GetString("EbayItemForm_RadioButton_Galerie_Standard", resourceCulture);

    public static string EbayItemForm_RadioButton_Sofortstart => ResourceManager.GetString("EbayItemForm_RadioButton_Sofortstart", resourceCulture);

    public static string EbayItemForm_RadioButton_Startzeitplanung => ResourceManager.GetString("EbayItemForm_RadioButton_Startzeitplanung", resourceCulture);

    public static string EbayItemForm_Richtlinien_GroupBox_Konformitaetsrichtlinien => ResourceManager.GetString("EbayItemForm_Richtlinien_GroupBox_Konformitaetsrichtlinien", resourceCulture);

    public static string EbayItemForm_Richtlinien_GroupBox_Ruecknahme => ResourceManager.GetString("EbayItemForm_Richtlinien_GroupBox_Ruecknahme", resourceCulture);

    public static string EbayItemForm_Startpreis => ResourceManager.GetString("EbayItemForm_Startpreis", resourceCulture);

    public static string EbayItemForm_TabPage_Angebot => ResourceManager.GetString("EbayItemForm_TabPage_Angebot", resourceCulture);

    public static string EbayItemForm_TabPage_Bilder => ResourceManager.GetString("EbayItemForm_TabPage_Bilder", resourceCulture);

    public static string EbayItemForm_TabPage_Designvorlage => ResourceManager.GetString("EbayItemForm_TabPage_Designvorlage", resourceCulture);

    public static string EbayItemForm_TabPage_Kategorie_1 => ResourceManager.GetString("EbayItemForm_TabPage_Kategorie_1", resourceCulture);

    public static string EbayItemForm_TabPage_Kategorie_2 => ResourceManager.GetString("EbayItemForm_TabPage_Kategorie_2", resourceCulture);

    public static string EbayItemForm_TabPage_Richtlinien => ResourceManager.GetString("EbayItemForm_TabPage_Richtlinien", resourceCulture);

    public static string EbayItemForm_TabPage_Shop_Kategorie => ResourceManager.GetString("EbayItemForm_TabPage_Shop_Kategorie", resourceCulture);

    public static string EbayItemForm_TabPage_Texte => ResourceManager.GetString("EbayItemForm_TabPage_Texte", resourceCulture);

    public static string EbayItemForm_TabPage_Variationen => ResourceManager.GetString("EbayItemForm_TabPage_Variationen", resourceCulture);

    public static string EbayItemForm_TabPage_Versand_Zahlung => ResourceManager.GetString("EbayItemForm_TabPage_Versand_Zahlung", resourceCulture);

    public static string EbayItemForm_Text_Auktion_Endet_Am_Prefix => ResourceManager.GetString("EbayItemForm_Text_Auktion_Endet_Am_Prefix", resourceCulture);

    public static string EbayItemForm_ToolStripMenuItem_Am_Anfang_Anhaengen => ResourceManager.GetString("EbayItemForm_ToolStripMenuItem_Am_Anfang_Anhaengen", resourceCulture);

    public static string EbayItemForm_ToolStripMenuItem_Am_Ende_Anhaengen => ResourceManager.GetString("EbayItemForm_ToolStripMenuItem_Am_Ende_Anhaengen", resourceCulture);

    public static string EbayItemForm_ToolStripMenuItem_Entfernen => ResourceManager.GetString("EbayItemForm_ToolStripMenuItem_Entfernen", resourceCulture);

    public static string EbayItemForm_ToolTip_Mehrkosten_Bei_Einstellen_Des_Untertitels => ResourceManager.GetString("EbayItemForm_ToolTip_Mehrkosten_Bei_Einstellen_Des_Untertitels", resourceCulture);

    public static string EbayItemForm_TreeNode_Keine_Shop_Kategorie => ResourceManager.GetString("EbayItemForm_TreeNode_Keine_Shop_Kategorie", resourceCulture);

    public static string EbayItemForm_Uhrzeit_Uhr => ResourceManager.GetString("EbayItemForm_Uhrzeit_Uhr", resourceCulture);

    public static string EbayItemForm_Warning_Lagerartikel_Menge_Ungueltig => ResourceManager.GetString("EbayItemForm_Warning_Lagerartikel_Menge_Ungueltig", resourceCulture);

    public static string EbayItemForm_Warning_Menge_Automatisch_Fuellen_Angewaehlt => ResourceManager.GetString("EbayItemForm_Warning_Menge_Automatisch_Fuellen_Angewaehlt", resourceCulture);

    public static string EbayItemForm_Warning_VarKombi_Lagerartikel_Menge_Ungueltig => ResourceManager.GetString("EbayItemForm_Warning_VarKombi_Lagerartikel_Menge_Ungueltig", resourceCulture);
}
