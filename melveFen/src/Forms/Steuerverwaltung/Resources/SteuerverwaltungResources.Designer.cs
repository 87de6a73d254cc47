namespace melveFen.Forms.Steuerverwaltung.Resources;



/// <summary>
///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
/// </summary>
// Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
// -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
// Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
// mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public class SteuerverwaltungResources
{
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal SteuerverwaltungResources()
    {
    }

    /// <summary>
    ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if(resourceMan == null) {
                resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.Steuerverwaltung.Resources.SteuerverwaltungResources", typeof(SteuerverwaltungResources).Assembly);
            }

            return resourceMan;
        }
    }

    /// <summary>
    ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
    ///   Ressourcenzuordnungen mithilfe dieser stark typisierten Ressourcenklasse.
    /// </summary>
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

    public static string ListViewColumn_Betroffene_Einstellung
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Betroffene_Einstellung", resourceCulture);
        }
    }

    public static string ListViewColumn_Bezeichnung
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Bezeichnung", resourceCulture);
        }
    }

    public static string ListViewColumn_Bundesland
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Bundesland", resourceCulture);
        }
    }

    public static string ListViewColumn_EU
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_EU", resourceCulture);
        }
    }

    public static string ListViewColumn_Hinweis
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Hinweis", resourceCulture);
        }
    }

    public static string ListViewColumn_ISO
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_ISO", resourceCulture);
        }
    }

    public static string ListViewColumn_Land
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Land", resourceCulture);
        }
    }

    public static string ListViewColumn_Leer
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Leer", resourceCulture);
        }
    }

    public static string ListViewColumn_Leer2
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Leer2", resourceCulture);
        }
    }

    public static string ListViewColumn_Lieferschwelle
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Lieferschwelle", resourceCulture);
        }
    }

    public static string ListViewColumn_Name
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Name", resourceCulture);
        }
    }

    public static string ListViewColumn_Standard
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Standard", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuerklasse
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuerklasse", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuersatz
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuersatz", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuersatz_In_Prozent
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuersatz_In_Prozent", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuersatztyp
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuersatztyp", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuerschluessel_InnergemeinschaftlicheLieferung
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuerschluessel_InnergemeinschaftlicheLieferung", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuerschluessel_ReverseCharge
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuerschluessel_ReverseCharge", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuerschluessel_SteuerpflichtigeLieferung
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuerschluessel_SteuerpflichtigeLieferung", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuerschluessel_UmsatzsteuerbefreiteLieferung
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuerschluessel_UmsatzsteuerbefreiteLieferung", resourceCulture);
        }
    }

    public static string ListViewColumn_Steuerschlüssel_Steuerschluessel
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Steuerschlüssel_Steuerschluessel", resourceCulture);
        }
    }

    public static string ListViewColumn_Typ
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Typ", resourceCulture);
        }
    }

    public static string ListViewColumn_Versandland
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Versandland", resourceCulture);
        }
    }

    public static string ListViewColumn_Vollstaendig_Erfasst
    {
        get
        {
            return ResourceManager.GetString("ListViewColumn_Vollstaendig_Erfasst", resourceCulture);
        }
    }

    public static string Steuerklassenverwaltung_MessageBox_Standard_Steuerklasse_Fehlt
    {
        get
        {
            return ResourceManager.GetString("Steuerklassenverwaltung_MessageBox_Standard_Steuerklasse_Fehlt", resourceCulture);
        }
    }

    public static string Steuerklassenverwaltung_MessageBox_Steuerklasse_Nicht_Loeschen
    {
        get
        {
            return ResourceManager.GetString("Steuerklassenverwaltung_MessageBox_Steuerklasse_Nicht_Loeschen", resourceCulture);
        }
    }

    public static string Steuerklassenverwaltung_MessageBox_Steuerklassen_Freigeschaltet
    {
        get
        {
            return ResourceManager.GetString("Steuerklassenverwaltung_MessageBox_Steuerklassen_Freigeschaltet", resourceCulture);
        }
    }

    public static string Steuerklassenverwaltung_String_Neue_Steuerklasse
    {
        get
        {
            return ResourceManager.GetString("Steuerklassenverwaltung_String_Neue_Steuerklasse", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungControl_Button_Anlegen
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungControl_Button_Anlegen", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungControl_Button_Loeschen
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungControl_Button_Loeschen", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungControl_ListView_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungControl_ListView_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungControl_MessageBox_Steuerklassentyp_Bereits_Zugewiesen
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungControl_MessageBox_Steuerklassentyp_Bereits_Zugewiesen", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungForm_Button_Footer_Speichern
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungForm_Button_Footer_Speichern", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungForm_Header_HeadertTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungForm_Header_HeadertTitle", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungForm_Header_HotLinkTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungForm_Header_HotLinkTitle", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungForm_String_Text_Admin_Global
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungForm_String_Text_Admin_Global", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungViewModel_VollstaendigErfasst_Ja
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungViewModel_VollstaendigErfasst_Ja", resourceCulture);
        }
    }

    public static string SteuerklassenverwaltungViewModel_VollstaendigErfasst_Nein
    {
        get
        {
            return ResourceManager.GetString("SteuerklassenverwaltungViewModel_VollstaendigErfasst_Nein", resourceCulture);
        }
    }

    public static string Steuerschluessel_Versandart_Zusatzoption_HoechsterMwSt
    {
        get
        {
            return ResourceManager.GetString("Steuerschluessel_Versandart_Zusatzoption_HoechsterMwSt", resourceCulture);
        }
    }

    public static string Steuerschluessel_Versandart_Zusatzoption_HoechsterWert
    {
        get
        {
            return ResourceManager.GetString("Steuerschluessel_Versandart_Zusatzoption_HoechsterWert", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungDetailsControl_CheckBox_Automatikkonto
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungDetailsControl_CheckBox_Automatikkonto", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungDetailsControl_GroupBox_Konten
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungDetailsControl_GroupBox_Konten", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungDetailsControl_GroupBox_Schluessel
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungDetailsControl_GroupBox_Schluessel", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungDetailsControl_Label_Automatikkonto
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungDetailsControl_Label_Automatikkonto", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungDetailsControl_Label_Buchungskonto
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungDetailsControl_Label_Buchungskonto", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungDetailsControl_Label_Name
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungDetailsControl_Label_Name", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungDetailsControl_Label_Nummer
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungDetailsControl_Label_Nummer", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungDetailsControl_Label_Skontobuchungskonto
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungDetailsControl_Label_Skontobuchungskonto", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungForm_Button_Footer_Speichern
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungForm_Button_Footer_Speichern", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungForm_Header_HeaderTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungForm_Header_HeaderTitle", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungForm_Header_HotLinkTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungForm_Header_HotLinkTitle", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungForm_String_Text_Admin_Global
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungForm_String_Text_Admin_Global", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungListControl_Button_Hinzufuegen
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungListControl_Button_Hinzufuegen", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungListControl_Button_Loeschen
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungListControl_Button_Loeschen", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungListControl_ListView_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungListControl_ListView_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuerschluesselverwaltungViewModel_String_Steuerschluessel
    {
        get
        {
            return ResourceManager.GetString("SteuerschluesselverwaltungViewModel_String_Steuerschluessel", resourceCulture);
        }
    }

    public static string Steuerverwaltung_Error_Steuerschluessel_Positionstyp
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_Error_Steuerschluessel_Positionstyp", resourceCulture);
        }
    }

    public static string Steuerverwaltung_Error_Unbekannte_Versandart
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_Error_Unbekannte_Versandart", resourceCulture);
        }
    }

    public static string Steuerverwaltung_Error_Unbekannte_Warengruppe
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_Error_Unbekannte_Warengruppe", resourceCulture);
        }
    }

    public static string Steuerverwaltung_MessageBox_Kein_Steuerschluessel_erfasst
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_MessageBox_Kein_Steuerschluessel_erfasst", resourceCulture);
        }
    }

    public static string Steuerverwaltung_MessageBox_Keine_Steuerklasse
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_MessageBox_Keine_Steuerklasse", resourceCulture);
        }
    }

    public static string Steuerverwaltung_MessageBox_Steuerzone_Kann_Nicht_Geloescht_Werden
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_MessageBox_Steuerzone_Kann_Nicht_Geloescht_Werden", resourceCulture);
        }
    }

    public static string Steuerverwaltung_MessageBox_Ungespeicherte_Aenderungen
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_MessageBox_Ungespeicherte_Aenderungen", resourceCulture);
        }
    }

    public static string Steuerverwaltung_MessageBox_Wawi_Initialisierung
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_MessageBox_Wawi_Initialisierung", resourceCulture);
        }
    }

    public static string Steuerverwaltung_String_Info_Log_Steuersatz
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_String_Info_Log_Steuersatz", resourceCulture);
        }
    }

    public static string Steuerverwaltung_String_Info_Steuerschluessel_Versandart
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_String_Info_Steuerschluessel_Versandart", resourceCulture);
        }
    }

    public static string Steuerverwaltung_String_Info_Steuerschluessel_Warengruppe
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_String_Info_Steuerschluessel_Warengruppe", resourceCulture);
        }
    }

    public static string Steuerverwaltung_String_Laender
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_String_Laender", resourceCulture);
        }
    }

    public static string Steuerverwaltung_String_Neue_Zone
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_String_Neue_Zone", resourceCulture);
        }
    }

    public static string Steuerverwaltung_String_Neue_Zone_NurEinLandAusgewaehlt
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_String_Neue_Zone_NurEinLandAusgewaehlt", resourceCulture);
        }
    }

    public static string Steuerverwaltung_Unbekannter_Steuerschluessel
    {
        get
        {
            return ResourceManager.GetString("Steuerverwaltung_Unbekannter_Steuerschluessel", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlControl_ListView_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlControl_ListView_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlControl_RadioButton_Landesspezifisch_Verwenden
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlControl_RadioButton_Landesspezifisch_Verwenden", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlControl_RadioButton_Steuereinstellungen_Verwenden
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlControl_RadioButton_Steuereinstellungen_Verwenden", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlForm_Button_Footer_Speichern
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlForm_Button_Footer_Speichern", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlForm_Header_HotLinkTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlForm_Header_HotLinkTitle", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlForm_HeaderTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlForm_HeaderTitle", resourceCulture);
        }
    }

    public static string SteuerverwaltungFirmenauswahlForm_String_Text_Admin_Global
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungFirmenauswahlForm_String_Text_Admin_Global", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderControl_ListView_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderControl_ListView_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderForm_Admin_Global_Steuerverwaltung
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderForm_Admin_Global_Steuerverwaltung", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderForm_Button_Footer_Speichern
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderForm_Button_Footer_Speichern", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderForm_GroupBox_Lieferschwellenlaender
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderForm_GroupBox_Lieferschwellenlaender", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderForm_Header_HeaderTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderForm_Header_HeaderTitle", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderForm_Header_HotLinkTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderForm_Header_HotLinkTitle", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Button_Footer_OK
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Button_Footer_OK", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_GroupBox_Lieferschwellenlaneder
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_GroupBox_Lieferschwellenlaneder", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Header_HelpText
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Header_HelpText", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Header_HelpUrl
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Header_HelpUrl", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Header_Text
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_Header_Text", resourceCulture);
        }
    }

    public static string SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_String_Text_Steuerklassenzuordnung
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungLieferschwellenlaenderSteuerklassenForm_String_Text_Steuerklassenzuordnung", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenControl_Button_Firmen_Hinzufügen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenControl_Button_Firmen_Hinzufügen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenControl_Button_Loeschen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenControl_Button_Loeschen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenControl_Button_Steuerzone_Anlegen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenControl_Button_Steuerzone_Anlegen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenControl_GroupBox_Steuereinstellungen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenControl_GroupBox_Steuereinstellungen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenControl_TreeView_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenControl_TreeView_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_Button_Bearbeiten
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_Button_Bearbeiten", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_Button_Hinzufuegen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_Button_Hinzufuegen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_Button_Loeschen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_Button_Loeschen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_ComboBox_UstIdB2B_ToolTip
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_ComboBox_UstIdB2B_ToolTip", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_ComboBox_UstIdB2C_ToolTip
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_ComboBox_UstIdB2C_ToolTip", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_GroupBox_Laender
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_GroupBox_Laender", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_GroupBox_Steuersaetze
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_GroupBox_Steuersaetze", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_Label_Aktuelle_Steuerzone
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_Label_Aktuelle_Steuerzone", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_Label_UstIdB2B
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_Label_UstIdB2B", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_Label_UstIdB2C
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_Label_UstIdB2C", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_ListView_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_ListView_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuereinstellungenDetailsControl_Steuerzone_Button_Bearbeiten
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuereinstellungenDetailsControl_Steuerzone_Button_Bearbeiten", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerklassenauswahlControl_ListView_Alle_Zugewiesen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerklassenauswahlControl_ListView_Alle_Zugewiesen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerklassenauswahlForm_Admin_Global_Steuerverwaltung
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerklassenauswahlForm_Admin_Global_Steuerverwaltung", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerklassenauswahlForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerklassenauswahlForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerklassenauswahlForm_Button_Footer_Speichern
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerklassenauswahlForm_Button_Footer_Speichern", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerklassenauswahlForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerklassenauswahlForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerklassenauswahlForm_Header_HeaderTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerklassenauswahlForm_Header_HeaderTitle", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerklassenauswahlForm_Header_HotLinkTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerklassenauswahlForm_Header_HotLinkTitle", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_GroupBox_Positionstypen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_GroupBox_Positionstypen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_GroupBox_Versandarten
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_GroupBox_Versandarten", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_GroupBox_Warengruppen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_GroupBox_Warengruppen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_InnergemeinschaftlicheLieferung
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_InnergemeinschaftlicheLieferung", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_Label_Reverse_Charge
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_Label_Reverse_Charge", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_Label_SteuerpflichtigeLieferung
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_Label_SteuerpflichtigeLieferung", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_Label_Steuersatz_Prozent
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_Label_Steuersatz_Prozent", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_Label_UmsatzsteuerbefreiteLieferung
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_Label_UmsatzsteuerbefreiteLieferung", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselControl_ListView_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselControl_ListView_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselForm_Admin_Global_Steuerverwaltung
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselForm_Admin_Global_Steuerverwaltung", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselForm_Button_Footer_Speichern
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselForm_Button_Footer_Speichern", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselForm_Header_Description_Text
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselForm_Header_Description_Text", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuersatzSteuerschluesselForm_Header_HelpText
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuersatzSteuerschluesselForm_Header_HelpText", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlControl_Alle_Nicht_EU_Laender
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlControl_Alle_Nicht_EU_Laender", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlControl_CheckBox_Alle_Auswaehlen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlControl_CheckBox_Alle_Auswaehlen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlControl_CheckBox_Alle_EU_Laender
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlControl_CheckBox_Alle_EU_Laender", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlControl_GroupBox_Bundesstaaten
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlControl_GroupBox_Bundesstaaten", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlControl_GroupBox_Laender
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlControl_GroupBox_Laender", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlControl_ListView_Empty_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlControl_ListView_Empty_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlForm_Button_Footer_Speichern
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlForm_Button_Footer_Speichern", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlForm_Header_HotLinkTitle
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlForm_Header_HotLinkTitle", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlForm_Header_Title
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlForm_Header_Title", resourceCulture);
        }
    }

    public static string SteuerverwaltungSteuerzonenlaenderAuswahlForm_String_Text_Admin_Global
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungSteuerzonenlaenderAuswahlForm_String_Text_Admin_Global", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Admin_Global
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Admin_Global", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Butto_Footer_Speichern
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Butto_Footer_Speichern", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Button_Footer_Abbrechen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Button_Footer_Abbrechen", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Button_Lieferschwellen_Info
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Button_Lieferschwellen_Info", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Button_Steuerklassen_Bearbeiten
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Button_Steuerklassen_Bearbeiten", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Button_Steuervermittlung_Testen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Button_Steuervermittlung_Testen", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Button_VorgaengePruefen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Button_VorgaengePruefen", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Header_Description
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Header_Description", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Header_HotLink_Title
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Header_HotLink_Title", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufForm_Header_Title
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufForm_Header_Title", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufStatusControl_Status_Fehlende_Steuereinstellungen_fuer_Versandland
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufStatusControl_Status_Fehlende_Steuereinstellungen_fuer_Versandland", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufStatusControl_String_Text_Keine_Laender_Zugeordnet
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufStatusControl_String_Text_Keine_Laender_Zugeordnet", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufStatusControl_String_Text_Keine_Umsatzsteuer_Identnummer
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufStatusControl_String_Text_Keine_Umsatzsteuer_Identnummer", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufStatusControl_String_Text_Nicht_Alle_Steuerklassen_Zugeordnet
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufStatusControl_String_Text_Nicht_Alle_Steuerklassen_Zugeordnet", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufStatusControl_String_Text_Nicht_Alle_Zugeordnet
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufStatusControl_String_Text_Nicht_Alle_Zugeordnet", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufStatusControl_String_Text_Steuereinstellungen_OK
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufStatusControl_String_Text_Steuereinstellungen_OK", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufStatusControl_String_Text_Steuerklassen_Ohne_Steuerschluessel
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufStatusControl_String_Text_Steuerklassen_Ohne_Steuerschluessel", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Bundesland_KeinBundesland
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Bundesland_KeinBundesland", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Button_Ermitteln
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Button_Ermitteln", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Button_Footer_Schliessen
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Button_Footer_Schliessen", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Ermittlungsfehler
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Ermittlungsfehler", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Header_description
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Header_description", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Header_HelpText
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Header_HelpText", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Header_HelpUrl
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Header_HelpUrl", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Header_Text_Steuersatz_ermitteln
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Header_Text_Steuersatz_ermitteln", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_Firma
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_Firma", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_KundenUstId
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_KundenUstId", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_Lieferbundesland
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_Lieferbundesland", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_Lieferland
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_Lieferland", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_Rechnungsbundesland
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_Rechnungsbundesland", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_Rechnungsland
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_Rechnungsland", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_ReverseCharge
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_ReverseCharge", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_Steuerklasse
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_Steuerklasse", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_Label_Versandland
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_Label_Versandland", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_MessageBox_Ermittelt
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_MessageBox_Ermittelt", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_MessageBox_Steuersaetze_Basiert_Auf
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_MessageBox_Steuersaetze_Basiert_Auf", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_MessageBox_Wichtiger_Hinweis
    {
        get
        {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_MessageBox_Wichtiger_Hinweis", resourceCulture);
        }
    }

    public static string SteuerverwaltungVerkaufTestForm_String_Text_Admin {
        get {
            return ResourceManager.GetString("SteuerverwaltungVerkaufTestForm_String_Text_Admin", resourceCulture);
        }
    }

    public static string SteuervalidierungControl_ListView_Keine_Eintraege
    {
        get
        {
            return ResourceManager.GetString("SteuervalidierungControl_ListView_Keine_Eintraege", resourceCulture);
        }
    }

    public static string SteuervalidierungForm_Button_Footer_OK
    {
        get
        {
            return ResourceManager.GetString("SteuervalidierungForm_Button_Footer_OK", resourceCulture);
        }
    }

    public static string SteuervalidierungForm_Dialog_Header_description
    {
        get
        {
            return ResourceManager.GetString("SteuervalidierungForm_Dialog_Header_description", resourceCulture);
        }
    }

    public static string SteuervalidierungForm_Dialog_HeaderTitle
    {
        get
        {
            return ResourceManager.GetString("SteuervalidierungForm_Dialog_HeaderTitle", resourceCulture);
        }
    }

    public static string SteuervalidierungForm_Footer_Checkbox
    {
        get
        {
            return ResourceManager.GetString("SteuervalidierungForm_Footer_Checkbox", resourceCulture);
        }
    }

    public static string SteuervalidierungForm_Header_HotLinkTitle
    {
        get
        {
            return ResourceManager.GetString("SteuervalidierungForm_Header_HotLinkTitle", resourceCulture);
        }
    }
}
