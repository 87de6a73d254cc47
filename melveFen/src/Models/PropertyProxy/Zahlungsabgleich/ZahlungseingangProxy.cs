/*
 * Exposes one payment-matching transaction (cylatroZahlungsabgleichumsatz) to attribute-driven
 * views as an incoming payment. BrowsePK returns the transaction's own kZahlungsabgleichUmsatz key
 * rather than a BrowsePK on the wrapped object. Four properties have setters that write straight
 * into the wrapped object: purpose, reference ID, internal comment and visibility. Amount,
 * currency and sender data are read-only. Two navigation properties build new proxies from stored
 * keys on each read: the payment-module account and the assigned order.
 */
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.MVCModels.Browser.ProxyClasses;
using melveFen.Models.PropertyProxy.Auftrag;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using System.ComponentModel;

namespace melveFen.Models.PropertyProxy.Zahlungsabgleich;

/// <summary>
/// Zahlungseingang Proxy
/// </summary>
[DisplayName("Zahlungseingang")]
public sealed class ZahlungseingangProxy : PropertyProxyBaseClass<cylatroZahlungsabgleichumsatz>
{
    /// <summary>
    /// Konstruktor
    /// </summary>
    public ZahlungseingangProxy()
    {
        _proxyObject = new cylatroZahlungsabgleichumsatz();
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="kZahlungsabgleichUmsatz">Primärschlüssel</param>
    public ZahlungseingangProxy(int kZahlungsabgleichUmsatz)
    {
        // Passes the primary key to cylatroZahlungsabgleichumsatz's int constructor; any lookup
        // happens there.
        _proxyObject = new cylatroZahlungsabgleichumsatz(kZahlungsabgleichUmsatz);
    }




    /// <summary>
    /// Browsing
    /// </summary>
    [DisplayName( "--Suchen--")]
    [Visible(VisibleAttributeModes.Details)]
    [Description("")]
    public override int BrowsePK => _proxyObject.kZahlungsabgleichUmsatz;





    /// <summary>
    /// Verwendungszweck
    /// </summary>
    [DisplayName("Verwendungszweck")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(1)]
    [Description("Verwendungszweck")]
    public string Verwendungszweck
    {
        get { return _proxyObject.cVerwendungszweck; }
        // The setter writes to the wrapped object at once, so there is no staging copy to discard
        // if an edit is abandoned.
        set { _proxyObject.cVerwendungszweck = value; }
    }

    /// <summary>
    /// Transaktions-ID
    /// </summary>
    [DisplayName("Referenz Transaktions ID")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(1)]
    [Description("Referenz Transaktions ID")]
    public string ReferenzTransaktionsID
    {
        get => _proxyObject.cReferenzTransaktionID;
        set => _proxyObject.cReferenzTransaktionID = value;
    }

    /// <summary>
    /// Betrag
    /// </summary>
    [DisplayName("Betrag")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(2)]
    [Description("Betrag")]
    public decimal Betrag
    {
        // Read-only, so AddNew and Details can show the amount but cannot change it through this
        // proxy.
        get => _proxyObject.Betrag;
    }

    /// <summary>
    /// Waehrung Iso
    /// </summary>
    [DisplayName("Währung")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(3)]
    [Description("Währung")]
    public string Waehrung
    {
        get => _proxyObject.cWaehrungISO;
    }

    /// <summary>
    /// Senderdaten Name
    /// </summary>
    [DisplayName("Name")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(4)]
    [Description("Name des Senders")]
    public string Name
    {
        get => _proxyObject.cName;
    }

    /// <summary>
    /// Senderdaten Konto
    /// </summary>
    [DisplayName("Konto")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(5)]
    [Description("Konto des Senders (IBAN bei SEPA Transaktionen)")]
    public string Konto
    {
        get => _proxyObject.cKonto;
    }

    /// <summary>
    /// Senderdaten Kontozusatz
    /// </summary>
    [DisplayName("Kontozusatz")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(6)]
    [Description("Kontozusatz des Senders (BIC bei SEPA Transaktionen)")]
    public string Kontozusatz
    {
        get => _proxyObject.cKontozusatz;
    }

    /// <summary>
    /// Interner Kommentar
    /// </summary>
    [DisplayName("InternerKommentar")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details | VisibleAttributeModes.CreateSearchTerm)]
    [SortProperty(7)]
    [Description("Interner Kommentar")]
    public string InternerKommentar
    {
        get => _proxyObject.cInternerKommentar;
        set => _proxyObject.cInternerKommentar = value;
    }

    /// <summary>
    /// Sichtbar
    /// </summary>
    [DisplayName("Sichtbar")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(8)]
    [Description("Sichtbarkeit des Eintrags")]
    public bool Sichtbarkeit
    {
        // The view-facing name Sichtbarkeit maps one-to-one onto the wrapped bool nSichtbar in
        // both directions.
        get => _proxyObject.nSichtbar;
        set => _proxyObject.nSichtbar = value;
    }

    [DisplayName("Zahlungsmodul")]
    [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Details)]
    [SortProperty(9)]
    [Description("Zahlungsmodul")]
    public ZahlungsabgleichKontoSelectorProxy Zahlungsmodul
    {
        get
        {
            // Loads the account from the transaction's kZahlungsabgleichKonto key on each read, so
            // every access builds a new ZahlungsabgleichKonto and a new selector proxy.
            var konto = new ZahlungsabgleichKonto(_proxyObject.kZahlungsabgleichKonto);
            // Casting through object skips the compile-time conversion check, so an
            // InvalidCastException at run time is the only signal if ProxyObject is not a
            // DispatchableZahlungsabgleichKonto.
            return new ZahlungsabgleichKontoSelectorProxy((DispatchableZahlungsabgleichKonto)(object)konto.ProxyObject);
        }
    }

    /// <summary>
    /// Carries no Visible attribute, unlike the other properties here, and builds a new Auftrag
    /// from ZuweisungszielAuftragId each time it is read.
    /// </summary>
    [DisplayName("ZugewiesenerAuftrag")]
    [SortProperty(10)]
    [Description("Zugewiesener Auftrag")]
    public Auftrag.Auftrag ZugewiesenerAuftrag => new(_proxyObject.ZuweisungszielAuftragId);
}
