using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
public class CommonFormsResources
{
    private static ResourceManager? resourceMan;
    private static CultureInfo? resourceCulture;

    internal CommonFormsResources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan == null)
            {
                resourceMan = new ResourceManager("melveFen.Forms.Marktplatzverwaltung.CommonForms.Resources.CommonFormsResources", typeof(CommonFormsResources).Assembly);
            }

            return resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static CultureInfo? Culture
    {
        get => resourceCulture;
        set => resourceCulture = value;
    }

    public static string? Lister_Tab_Preisdetails => ResourceManager.GetString("Lister_Tab_Preisdetails", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Abrechnungen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Abrechnungen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Angebote => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Angebote", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Aufzuschaltende_Angebote => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Aufzuschaltende_Angebote", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Belegupload => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Belegupload", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_BeleguploadIdu => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_BeleguploadIdu", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_BeleguploadVcsLite => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_BeleguploadVcsLite", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Bestellungen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Bestellungen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten_Vcs => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten_Vcs", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten_VcsLite => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten_VcsLite", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften_AFN => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften_AFN", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften_MFN => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften_MFN", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Lister2 => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Lister2", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Lister2EinzustellendeAngebote => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Lister2EinzustellendeAngebote", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Lister2LaufendeAngebote => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Lister2LaufendeAngebote", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_MultiChannelAuftraege => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_MultiChannelAuftraege", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Return => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Return", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Selbsterstellte_Produktseiten => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Selbsterstellte_Produktseiten", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_StornoAnfragen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_StornoAnfragen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung_Aktualisierende_Angebote => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung_Aktualisierende_Angebote", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung_Aktualisierende_Bestellungen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung_Aktualisierende_Bestellungen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Aktualisierende_Angebote => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Aktualisierende_Angebote", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Einzustellend => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Einzustellend", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Kundenanfragen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Kundenanfragen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Kundenbewertung => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Kundenbewertung", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Laufend => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Laufend", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Nicht_Laufend => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Nicht_Laufend", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Preisvorschlaege => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Preisvorschlaege", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Vorlagen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Vorlagen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Abgeschlossen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Abgeschlossen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Geloescht => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Geloescht", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Offen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Offen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Ebay_Preisverhandlungen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Ebay_Preisverhandlungen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_Onlineshop => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_Onlineshop", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_OnlineShop_FehlerhafteBestellungen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_OnlineShop_FehlerhafteBestellungen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_OnlineShop_Neukunden => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_OnlineShop_Neukunden", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_Einzustellende => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_Einzustellende", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_Laufende => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_Laufende", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_ZuAktualisierende => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_ZuAktualisierende", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_RechnungPdf => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_RechnungPdf", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_Rechnungskorrektur => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_Rechnungskorrektur", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_RechnungskorrekturPdf => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_RechnungskorrekturPdf", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Berichte => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Berichte", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Bestellabgleich => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Bestellabgleich", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Bestellungen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Bestellungen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_ExternalDocument => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_ExternalDocument", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_Wichtige_Ereignisse => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_Wichtige_Ereignisse", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeRetouren => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeRetouren", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeStornoanfragen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeStornoanfragen", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeStornos => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeStornos", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeVersanddaten => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeVersanddaten", resourceCulture);

    public static string? MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeZahlungen => ResourceManager.GetString("MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeZahlungen", resourceCulture);

    public static string? MarktplatzVerwaltungForm_InitializeLocalizations_Abgleich_starten => ResourceManager.GetString("MarktplatzVerwaltungForm_InitializeLocalizations_Abgleich_starten", resourceCulture);

    public static string? MarktplatzVerwaltungForm_InitializeLocalizations_CYLATRO_Fulfillment_Abgleich_starten => ResourceManager.GetString("MarktplatzVerwaltungForm_InitializeLocalizations_CYLATRO_Fulfillment_Abgleich_starten", resourceCulture);

    public static string? MarktplatzVerwaltungForm_InitializeLocalizations_Logbuch => ResourceManager.GetString("MarktplatzVerwaltungForm_InitializeLocalizations_Logbuch", resourceCulture);

    public static string? MarktplatzVerwaltungForm_InitializeLocalizations_VCS_Rechnungsduplikate => ResourceManager.GetString("MarktplatzVerwaltungForm_InitializeLocalizations_VCS_Rechnungsduplikate", resourceCulture);
}
