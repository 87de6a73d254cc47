/*
 * Defines the fixed set of menu nodes for marketplace management as enum members. Each named node
 * carries a DataAnnotations Display attribute, whose Name is a property name of
 * CommonFormsResources. It also carries a MarktplatzKnotenData attribute that holds a German text
 * and, for nested nodes, the parent member. The parent links form four roots (Amazon, Ebay,
 * WeitereVerkaufskanaele, Onlineshop) at most three levels deep, and every parent is declared
 * above its children. Only Undefined sets an explicit value, so the members count up from 0 to
 * CustomListView at 60.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using melveFen.Forms.Marktplatzverwaltung.CommonForms.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.CommonModels;

/// <summary>
/// Die Knoten des Menübaums der Marktplatzverwaltung, in der Reihenfolge des Baums. Der Text eines Knotens ist der seines
/// Eintrags in CommonFormsResources (MarktplatzKnotenControl_TreeNode_…), sein Elternknoten der, unter dessen Eintrag der
/// Schlüssel steht; die Zahlen nennt keine Datei.
/// </summary>
public enum MarktplatzKnoten
{
    /// <summary>Kein Knoten; Elternknoten der obersten Einträge.</summary>
    Undefined = 0,

    /// <summary>
    /// Name is written with nameof, so renaming or deleting the resource property breaks the build
    /// rather than leaving a key that resolves to nothing. With ResourceType set,
    /// DisplayAttribute.GetName returns the localized string read from CommonFormsResources, while
    /// the Name property itself holds only the key. As a root, Amazon passes only a text to
    /// MarktplatzKnotenData and no parent; its value is 1, and its subtree runs through
    /// AmazonAbgleichAngebote at 23.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Amazon")]
    Amazon,

    /// <summary>
    /// Member name, resource key and data text are three separate spellings here:
    /// AmazonBestellverwaltung, Amazon_Bestellungen and Bestellungen. A search for one of them does
    /// not find the others.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Bestellungen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Bestellungen", MarktplatzKnoten.Amazon)]
    AmazonBestellverwaltung,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Angebote), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Angebote", MarktplatzKnoten.Amazon)]
    AmazonAngebotsverwaltung,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Aufzuschaltende_Angebote), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Aufzuschaltende Angebote", MarktplatzKnoten.Amazon)]
    AmazonAufzuschaltendeAngebote,

    /// <summary>
    /// The key ends in Lister2 and the member in New, while the data text is plain Lister. Two
    /// children below name this member as their parent, which makes it one of five Amazon children
    /// that have children of their own.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Lister2), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Lister", MarktplatzKnoten.Amazon)]
    AmazonListerNew,

    /// <summary>
    /// The parent here is AmazonListerNew rather than Amazon, which puts this node on the third and
    /// deepest level the enum uses. The parent argument is an attribute constant of this same enum,
    /// so a renamed or deleted parent member fails to compile.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Lister2LaufendeAngebote), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Laufende Angebote", MarktplatzKnoten.AmazonListerNew)]
    AmazonListerNewLaufendeAngebote,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Lister2EinzustellendeAngebote), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Einzustellende Angebote", MarktplatzKnoten.AmazonListerNew)]
    AmazonListerNewEinzustellendeAngebote,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_MultiChannelAuftraege), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Multi-Channel-Aufträge", MarktplatzKnoten.Amazon)]
    AmazonMultiChannelAuftraege,

    /// <summary>
    /// The member and key use Return while the text is Retouren; the value is 9.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Return), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Retouren", MarktplatzKnoten.Amazon)]
    AmazonReturn,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_StornoAnfragen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Stornoanfragen", MarktplatzKnoten.Amazon)]
    AmazonStornoAnfragen,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Gutschriften", MarktplatzKnoten.Amazon)]
    AmazonGutschriften,

    /// <summary>
    /// AFN and MFN stand unchanged in the text and in the key suffix. Their shared parent,
    /// AmazonGutschriften, has value 11, and they follow as 12 and 13.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften_AFN), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("AFN", MarktplatzKnoten.AmazonGutschriften)]
    AmazonGutschriftenAFN,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Gutschriften_MFN), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("MFN", MarktplatzKnoten.AmazonGutschriften)]
    AmazonGutschriftenMFN,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Abrechnungen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Abrechnungen", MarktplatzKnoten.Amazon)]
    AmazonAbrechnungsdaten,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Buchungsdaten", MarktplatzKnoten.Amazon)]
    AmazonBuchungsdaten,

    /// <summary>
    /// The key suffix is Vcs, the member puts Vcs before Buchungsdaten, and the text is the
    /// upper-case VCS.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten_Vcs), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("VCS", MarktplatzKnoten.AmazonBuchungsdaten)]
    AmazonVcsBuchungsdaten,

    /// <summary>
    /// The text VCS-Lite appears again on AmazonVcsLiteBelegupload under a different parent, so the
    /// data text alone does not identify a node. The enum member does, and within this enum so does
    /// the pair of text and parent.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Buchungsdaten_VcsLite), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("VCS-Lite", MarktplatzKnoten.AmazonBuchungsdaten)]
    AmazonVcsLiteBuchungsdaten,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Belegupload), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Belegupload", MarktplatzKnoten.Amazon)]
    AmazonBelegupload,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_BeleguploadIdu), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("IDU", MarktplatzKnoten.AmazonBelegupload)]
    AmazonIduBelegupload,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_BeleguploadVcsLite), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("VCS-Lite", MarktplatzKnoten.AmazonBelegupload)]
    AmazonVcsLiteBelegupload,

    /// <summary>
    /// The member says Abgleich while its key and text say Synchronisierung. Its two children keep
    /// the Abgleich prefix in their member names and the Synchronisierung prefix in their keys.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Synchronisierung", MarktplatzKnoten.Amazon)]
    AmazonAbgleich,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung_Aktualisierende_Bestellungen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende Bestellungen", MarktplatzKnoten.AmazonAbgleich)]
    AmazonAbgleichBestellungen,

    /// <summary>
    /// The text Zu aktualisierende Angebote appears again under EbayAngebote; the parent is what
    /// tells the two apart. Value 23 is the last of the Amazon subtree.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Amazon_Synchronisierung_Aktualisierende_Angebote), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende Angebote", MarktplatzKnoten.AmazonAbgleich)]
    AmazonAbgleichAngebote,

    /// <summary>
    /// Second root, value 24. The eBay subtree ends at EbayGeloeschteBestellungen, 38.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("eBay")]
    Ebay,

    /// <summary>
    /// This node has nine children, the most of any node below a root. Amazon, with twelve direct
    /// children, has the most overall.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Angebote", MarktplatzKnoten.Ebay)]
    EbayAngebote,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Laufend), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Laufend", MarktplatzKnoten.EbayAngebote)]
    EbayLaufendeAngebote,

    /// <summary>
    /// Unlike its siblings this member carries only the MarktplatzKnotenData attribute. Reading its
    /// Display attribute returns nothing, and no CommonFormsResources entry is tied to it. Its
    /// value is 27, between EbayLaufendeAngebote at 26 and EbayEinzustellendeAngebote at 28.
    /// </summary>
    [MarktplatzKnotenData("Marketing", MarktplatzKnoten.EbayAngebote)]
    EbayMarketingAngebote,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Einzustellend), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Einzustellend", MarktplatzKnoten.EbayAngebote)]
    EbayEinzustellendeAngebote,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Nicht_Laufend), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Nicht laufend", MarktplatzKnoten.EbayAngebote)]
    EbayNichtLaufendeAngebote,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Aktualisierende_Angebote), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende Angebote", MarktplatzKnoten.EbayAngebote)]
    EbayZuAktualisierendeAngebote,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Vorlagen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Vorlagen", MarktplatzKnoten.EbayAngebote)]
    EbayAngebotsvorlagen,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Preisvorschlaege), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Preisvorschläge", MarktplatzKnoten.EbayAngebote)]
    EbayPreisvorschlaege,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Kundenanfragen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Kundenanfragen", MarktplatzKnoten.EbayAngebote)]
    EbayKundenanfragen,

    /// <summary>
    /// The member says Kundenfeedback while its key and text say Kundenbewertung.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Angebote_Kundenbewertung), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Kundenbewertung", MarktplatzKnoten.EbayAngebote)]
    EbayKundenfeedback,

    /// <summary>
    /// This node is a child of the root Ebay, not of EbayAngebote. It sits level with EbayAngebote,
    /// and its three children follow at 36 to 38.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Bestellungen", MarktplatzKnoten.Ebay)]
    EbayBestellungen,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Offen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Offen", MarktplatzKnoten.EbayBestellungen)]
    EbayOffeneBestellungen,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Abgeschlossen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Abgeschlossen", MarktplatzKnoten.EbayBestellungen)]
    EbayAbgeschlosseneBestellungen,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Ebay_Bestellungen_Geloescht), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Gelöscht", MarktplatzKnoten.EbayBestellungen)]
    EbayGeloeschteBestellungen,

    /// <summary>
    /// Third root, value 39. Its key segment is WeitereChannel and its member prefix is
    /// WeitereVerkaufskanaele, and every descendant's key and member keep that split.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Weitere Verkaufskanäle")]
    WeitereVerkaufskanaele,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Angebote", MarktplatzKnoten.WeitereVerkaufskanaele)]
    WeitereVerkaufskanaeleAngebote,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_Laufende), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Laufende", MarktplatzKnoten.WeitereVerkaufskanaeleAngebote)]
    WeitereVerkaufskanaeleAngeboteLaufende,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_Einzustellende), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Einzustellende", MarktplatzKnoten.WeitereVerkaufskanaeleAngebote)]
    WeitereVerkaufskanaeleAngeboteEinzustellende,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Angebote_ZuAktualisierende), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende", MarktplatzKnoten.WeitereVerkaufskanaeleAngebote)]
    WeitereVerkaufskanaeleAngeboteZuAktualisierende,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Bestellungen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Bestellungen", MarktplatzKnoten.WeitereVerkaufskanaele)]
    WeitereVerkaufskanaeleBestellungen,

    /// <summary>
    /// Five children name this node as their parent; they run from value 46 to 50.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Bestellabgleich), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Bestellabgleich", MarktplatzKnoten.WeitereVerkaufskanaele)]
    WeitereVerkaufskanaeleBestellabgleich,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeZahlungen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende Zahlungen", MarktplatzKnoten.WeitereVerkaufskanaeleBestellabgleich)]
    WeitereVerkaufskanaeleZuAktualisierendeZahlungen,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeRetouren), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende Retouren", MarktplatzKnoten.WeitereVerkaufskanaeleBestellabgleich)]
    WeitereVerkaufskanaeleZuAktualisierendeRetouren,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeVersanddaten), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende Versanddaten", MarktplatzKnoten.WeitereVerkaufskanaeleBestellabgleich)]
    WeitereVerkaufskanaeleZuAktualisierendeVersanddaten,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeStornos), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende Stornos", MarktplatzKnoten.WeitereVerkaufskanaeleBestellabgleich)]
    WeitereVerkaufskanaeleZuAktualisierendeStornos,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_ZuAktualisierendeStornoanfragen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Zu aktualisierende Stornoanfragen", MarktplatzKnoten.WeitereVerkaufskanaeleBestellabgleich)]
    WeitereVerkaufskanaeleZuAktualisierendeStornoanfragen,

    /// <summary>
    /// A second Belegupload text, next to AmazonBelegupload; the two differ by parent.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Belegupload", MarktplatzKnoten.WeitereVerkaufskanaele)]
    WeitereVerkaufskanaeleBelegupload,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_Rechnungskorrektur), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Rechnungskorrektur", MarktplatzKnoten.WeitereVerkaufskanaeleBelegupload)]
    WeitereVerkaufskanaeleBeleguploadRechnungskorrektur,

    /// <summary>
    /// The text carries (PDF) while the key and member end in Pdf. The nameof argument must match
    /// the resource property's spelling exactly, including case.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_RechnungPdf), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Rechnung (PDF)", MarktplatzKnoten.WeitereVerkaufskanaeleBelegupload)]
    WeitereVerkaufskanaeleBeleguploadRechnungPdf,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Belegupload_RechnungskorrekturPdf), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Rechnungskorrektur (PDF)", MarktplatzKnoten.WeitereVerkaufskanaeleBelegupload)]
    WeitereVerkaufskanaeleBeleguploadRechnungskorrekturPdf,

    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_Wichtige_Ereignisse), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Wichtige Ereignisse", MarktplatzKnoten.WeitereVerkaufskanaele)]
    WeitereVerkaufskanaeleWichtigeEreignisse,

    /// <summary>
    /// The member and key end in English ExternalDocument, while the text is German Externe Belege.
    /// This is the last node under WeitereVerkaufskanaele, at 56.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_WeitereChannel_ExternalDocument), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Externe Belege", MarktplatzKnoten.WeitereVerkaufskanaele)]
    WeitereVerkaufskanaeleExternalDocument,

    /// <summary>
    /// Fourth root, value 57. Its own key segment is Onlineshop, but its children's keys use
    /// OnlineShop with a capital S. Each nameof must follow the resource property's exact casing,
    /// not the member's.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_Onlineshop), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Onlineshop")]
    Onlineshop,

    /// <summary>
    /// The children sit directly under the root, so this subtree is only two levels deep.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_OnlineShop_FehlerhafteBestellungen), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Fehlerhafte Bestellungen", MarktplatzKnoten.Onlineshop)]
    OnlineshopFehlerhafteBestellungen,

    /// <summary>
    /// Neukunden is the last member with attributes, at value 59. A node appended here leaves every
    /// earlier value unchanged. Inserting or reordering a member above shifts every later value by
    /// one, CustomListView included, which matters to anything that stores or compares these
    /// numbers.
    /// </summary>
    [Display(Name = nameof(CommonFormsResources.MarktplatzKnotenControl_TreeNode_OnlineShop_Neukunden), ResourceType = typeof(CommonFormsResources))]
    [MarktplatzKnotenData("Neukunden", MarktplatzKnoten.Onlineshop)]
    OnlineshopNeukunden,

    /// <summary>Eine eigene Übersicht (Custom Query); Bild und Text gibt ihr Knoten selbst.</summary>
    CustomListView
}
