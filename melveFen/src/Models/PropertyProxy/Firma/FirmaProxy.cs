/*
 * Presents a cylatroFirma as a read-only property set whose DisplayName, Description and
 * VisibleAttribute markings decide where each value shows up, such as browse lists, filters,
 * reports, workflows or drop scripts. Every property reads straight through to the wrapped
 * company, so a proxy reflects that object's current state. The custom fields appear twice: as a
 * dynamic FirmaEigeneFelder tree for reports and workflows, and as a grouped attribute map for
 * drop scripts.
 */
using System.ComponentModel;

using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;

using CYLATRO.Framework.Core.Tools.Attributes;
using VisibleAttributeModes = CYLATRO.Framework.Core.Tools.Attributes.VisibleAttributeModes;

namespace melveFen.Models.PropertyProxy.Firma;

/// <summary>
/// The wrapped company lives in _proxyObject from the base class; each constructor sets it and
/// nothing here replaces it later.
/// </summary>
public class FirmaProxy : PropertyProxyBaseClass<cylatroFirma>
{
    public FirmaProxy()
    {
        _proxyObject = new cylatroFirma();
    }

    public FirmaProxy(cylatroFirma proxyObject)
    {
        _proxyObject = proxyObject;
    }

    /// <summary>
    /// Passes the key to cylatroFirma's int constructor; nothing here rejects keys of zero or
    /// below.
    /// </summary>
    public FirmaProxy(int kFirma)
    {
        _proxyObject = new cylatroFirma(kFirma);
    }

    /// <summary>
    /// Marked for reports only, under the display name "--Suchen--", and forwards the company's own
    /// BrowsePK.
    /// </summary>
    [Description("")]
    [DisplayName("--Suchen--")]
    [VisibleAttribute(VisibleAttributeModes.Report)]
    public override int BrowsePK => _proxyObject.BrowsePK;

    [Description("UmsatzsteuerID der Firma")]
    [DisplayName("UstID")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cUSTID => _proxyObject.cUSTID;

    /// <summary>
    /// Exposes the whole FirmaKontodaten object rather than a single text value.
    /// </summary>
    [DisplayName("Bankverbindung")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public FirmaKontodaten Bankverbindung => _proxyObject.Bankverbindung;

    /// <summary>
    /// Shown only to drop scripts, while EigeneFelder and EigeneFelderLiquid both use this key to
    /// find the company's custom fields.
    /// </summary>
    [Description("PK der Firma")]
    [DisplayName("InterneFirmennummer")]
    [VisibleAttribute(VisibleAttributeModes.DropScript)]
    public int kFirma => _proxyObject.kFirma;

    [Description("Firmenname")]
    [DisplayName("Name")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Report | VisibleAttributeModes.Filter)]
    public string cName => _proxyObject.cName;

    [Description("Unternehmer / Inhaber der Firma")]
    [DisplayName("Unternehmer")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cUnternehmer => _proxyObject.cUnternehmer;

    [Description("Strasse der Firma")]
    [DisplayName("Straße")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cStrasse => _proxyObject.cStrasse;

    [Description("Postleitzahl der Firma")]
    [DisplayName("PLZ")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cPLZ => _proxyObject.cPLZ;

    [Description("Ort der Firma")]
    [DisplayName("Ort")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cOrt => _proxyObject.cOrt;

    /// <summary>
    /// This is the country as text under "Landname"; the Land property below exposes the
    /// cylatroLand object under "Land".
    /// </summary>
    [Description("Land der Firma")]
    [DisplayName("Landname")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cLand => _proxyObject.cLand;

    [Description("Telefonnummer der Firma")]
    [DisplayName("Telefon")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cTel => _proxyObject.cTel;

    [Description("Faxnummer der Firma")]
    [DisplayName("Fax")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cFax => _proxyObject.cFax;

    /// <summary>
    /// Reads the sender from the company's EMailEinstellungen object, one level deeper than the
    /// other text properties.
    /// </summary>
    [Description("EMail-Absender der Firma")]
    [DisplayName("EMailAbsender")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string MailAbsender => _proxyObject.EMailEinstellungen.cAbsender;

    [Description("Hauptemailadresse der Firma")]
    [DisplayName("EMail")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cEMail => _proxyObject.cEMail;

    [Description("PayPal EMailadresse der Firma")]
    [DisplayName("PayPalEMail")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string PayPalEMail => _proxyObject.cPayPalEMail;

    [Description("Webadresse der Firma")]
    [DisplayName("Homepage")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cWWW => _proxyObject.cWWW;

    [Description("Steuernummer der Firma")]
    [DisplayName("Steuernummer")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cSteuerNr => _proxyObject.cSteuerNr;

    [Description("Kundennummer für DHL Intraship. Für Sendungsdatenexport zu DHL Intraship notwendig")]
    [DisplayName("IntrashipKundennummer")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cIntrashipKdNr => _proxyObject.cIntrashipKdNr;

    [Description("Kundennummer für UPS. Für Sendungsdatenexport zu UPS notwendig")]
    [DisplayName("UPSKundennummer")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cUPSKdNr => _proxyObject.cUPSKdNr;

    [Description("Fußzeile, die in Druckformularen genutzt werden kann")]
    [DisplayName("Fußzeile")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cFusszeile => _proxyObject.cFusszeile;

    [Description("Gläubiger ID der Firma")]
    [DisplayName("GläubigerID")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public string cGlaeubigerID => _proxyObject.cGlaeubigerID;

    [DisplayName("Land")]
    [VisibleAttribute(VisibleAttributeModes.Browse | VisibleAttributeModes.Filter)]
    public cylatroLand Land => _proxyObject.Land;

    /// <summary>
    /// Builds a new FirmaEigeneFelder on every read, so its map list is keyed by the company's
    /// kFirma at that moment; the groups are listed for reports and workflows.
    /// </summary>
    [DisplayName("Eigene Felder")]
    [VisibleAttribute(VisibleAttributeModes.Report | VisibleAttributeModes.Workflow)]
    [SortPropertyAttribute(9)]
    public EigeneFelder.FirmaEigeneFelder EigeneFelder => new EigeneFelder.FirmaEigeneFelder(_proxyObject);

    /// <summary>
    /// Offered only to drop scripts. Each read creates a FirmaEigeneFelderService, loads the fields
    /// for kFirma and groups them into an AttributeMap, so nothing is cached between reads.
    /// </summary>
    [DisplayName("EigeneFelder")]
    [VisibleAttribute(VisibleAttributeModes.DropScript)]
    public AttributeMaps.AttributeMap EigeneFelderLiquid
    {
        get
        {
            var eigeneFelderService = new EigeneFelder.FirmaEigeneFelderService();
            var eigeneFelder = eigeneFelderService.Get(_proxyObject.kFirma);
            return eigeneFelderService.ToGroupedMap(eigeneFelder);
        }
    }
}
