namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.MassenUpdate.Resources;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public class MassenUpdateResources
{
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal MassenUpdateResources()
    {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Marktplatzverwaltung.EbayForms.MassenUpdate.Resources.MassenUpdateResources", typeof(MassenUpdateResources).Assembly);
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

    public static string EbayMassenUpdateFilterDialog_Angebote_Zur_Aenderung
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Angebote_Zur_Aenderung", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Ausgewaehlte_Updaten
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Ausgewaehlte_Updaten", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Button_Close
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Button_Close", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Button_Filter_Anwenden
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Button_Filter_Anwenden", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Button_Regel_Hinzufuegen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Button_Regel_Hinzufuegen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Button_Regeln_Entfernen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Button_Regeln_Entfernen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_CheckBox_Alle_Auswaehlen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_CheckBox_Alle_Auswaehlen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Filter_Lösen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Filter_Lösen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Form_Text_Angebotsvorlagen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Form_Text_Angebotsvorlagen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Form_Text_Einzustellende_Angebote
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Form_Text_Einzustellende_Angebote", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Form_Text_Globale_Angebotsvorlagen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Form_Text_Globale_Angebotsvorlagen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Form_Text_Laufende_Angebote
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Form_Text_Laufende_Angebote", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Form_Text_Nicht_Laufende_Angebote
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Form_Text_Nicht_Laufende_Angebote", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Geaenderte_Angebote
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Geaenderte_Angebote", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Geaenderte_Globale_Vorlagen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Geaenderte_Globale_Vorlagen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Geaenderte_Vorlagen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Geaenderte_Vorlagen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Globale_Vorlage_Zur_Aenderung
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Globale_Vorlage_Zur_Aenderung", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Header_Description_Angebotsvorlagen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Header_Description_Angebotsvorlagen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Header_Description_Globale_Angebotsvorlagen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Header_Description_Globale_Angebotsvorlagen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Header_Description_Laufende_Angebote
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Header_Description_Laufende_Angebote", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Header_HelpText
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Header_HelpText", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_ListView_HelpUrl
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_ListView_HelpUrl", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_RadioButton_Bedingungen_Erfuellen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_RadioButton_Bedingungen_Erfuellen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_RadioButton_Min_1_Bedingung_Erfuellen
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_RadioButton_Min_1_Bedingung_Erfuellen", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_TabPage_Filterregeln
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_TabPage_Filterregeln", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_TabPage_Kategoriefilter
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_TabPage_Kategoriefilter", resourceCulture);
        }
    }

    public static string EbayMassenUpdateFilterDialog_Vorlage_Zur_Aenderung
    {
        get
        {
            return ResourceManager.GetString("EbayMassenUpdateFilterDialog_Vorlage_Zur_Aenderung", resourceCulture);
        }
    }
}
