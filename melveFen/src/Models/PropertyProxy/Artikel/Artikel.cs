/*
 * Exposes an article record to workflows, printing and search as read-only properties that forward
 * to the wrapped jallaZa record held in _proxyObject. DisplayName gives each property its shown
 * name, and Visible decides where it appears. The article model behind IArtikelProxy is built from
 * the same record the first time it is read and then kept, so later reads share one instance.
 */
using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Logging;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.Artikel;

/// <summary>
/// The article (tArtikel) as workflows and templates see it: the article of a pick (<c>PickProxy</c>) and
/// the "Artikel" that an SCX attribute template reads (<c>ScxRenderData</c>). Its key and display
/// value (the article number) are the record's.
/// </summary>
[DisplayName("Artikel")]
public class Artikel : PropertyProxyBaseClass<jallaZa>, IArtikelProxy
{
    /// <summary>
    /// Cache for the explicit IArtikelProxy.ArtikelObj. It stays null until that property is first
    /// read, and afterwards it holds the model built over this record.
    /// </summary>
    private IArtikel _artikelObj;

    /// <summary>
    /// Wraps the given record. Every property below reads _proxyObject again on each access and
    /// keeps no copy of the values.
    /// </summary>
    public Artikel(jallaZa artikel) : base(artikel)
    {
    }

    /// <summary>
    /// Creates the record from the key and hands it to the record constructor, so both ways of
    /// building a proxy wrap a record in the same way.
    /// </summary>
    public Artikel(int kArtikel) : this(new jallaZa(kArtikel))
    {
    }

    /// <summary>The article model of the record, created on first read (as the article lists create it).</summary>
    IArtikel IArtikelProxy.ArtikelObj => _artikelObj ??= new prireTec.classes.Models.Artikeldetails.Artikel(_proxyObject, new ArtikelRepositoryFactory(), new ArtikelLogWriter());

    /// <summary>
    /// The internal key is visible to users, printing and workflows but carries no Searching flag,
    /// so searches cannot match on it.
    /// </summary>
    [DisplayName("InterneArtikelnummer")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public int kArtikel => _proxyObject.kArtikel;

    /// <summary>
    /// Article number and name are the only properties here that also carry Searching, so they are
    /// the fields a search over articles can match on.
    /// </summary>
    [DisplayName("Artikelnummer")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow | VisibleAttributeModes.Searching)]
    public string cArtNr => _proxyObject.cArtNr;

    [DisplayName("Name")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow | VisibleAttributeModes.Searching)]
    public string cName => _proxyObject.cName;

    [DisplayName("EAN")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public string cBarcode => _proxyObject.cBarcode;

    [DisplayName("HAN")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public string cHAN => _proxyObject.cHAN;

    [DisplayName("ISBN")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public string cISBN => _proxyObject.cISBN;

    [DisplayName("UPC")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public string cUPC => _proxyObject.cUPC;

    [DisplayName("ASIN")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public string cASIN => _proxyObject.cASIN;

    [DisplayName("Hersteller")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public string cHersteller => _proxyObject.cHersteller;

    [DisplayName("TARIC")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public string cTaric => _proxyObject.cTaric;

    [DisplayName("Herkunftsland")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public string cHerkunftsland => _proxyObject.cHerkunftsland;

    /// <summary>
    /// Shipping weight (fGewicht) and article weight (fArtGewicht) are separate record fields,
    /// shown under different names.
    /// </summary>
    [DisplayName("Versandgewicht")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public double fGewicht => _proxyObject.fGewicht;

    [DisplayName("Artikelgewicht")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public double fArtGewicht => _proxyObject.fArtGewicht;

    /// <summary>
    /// Width, height and length are passed through as double, with no conversion in this class.
    /// </summary>
    [DisplayName("Breite")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public double fBreite => _proxyObject.fBreite;

    [DisplayName("Höhe")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public double fHoehe => _proxyObject.fHoehe;

    [DisplayName("Länge")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Workflow)]
    public double fLaenge => _proxyObject.fLaenge;
}
