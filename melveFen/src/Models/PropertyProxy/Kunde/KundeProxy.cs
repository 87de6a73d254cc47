/*
 * Defines the customer proxies shown as "Kunden": one over plain customer records and one over
 * customer details with company, address and VAT-id fields.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using System.ComponentModel;

namespace melveFen.Models.PropertyProxy.Kunde;

[DisplayName("Kunden")]
public class KundendetailsProxy : KundeBaseProxy<cylatroKundendetails>
{
    public KundendetailsProxy(cylatroKundendetails proxyObject) : base(proxyObject)
    {
    }

    public KundendetailsProxy() : base(new cylatroKundendetails())
    {
    }

    /// <summary>
    /// Loads the details for the given customer key through the cylatroKundendetails constructor.
    /// </summary>
    public KundendetailsProxy(int kKunde) : base(new cylatroKundendetails(kKunde))
    {
    }

    /// <summary>
    /// All properties are read-only pass-throughs to the wrapped details object, so each read
    /// reflects its current state.
    /// </summary>
    public int kFirma => _proxyObject.kFirma;

    public string cFirma => _proxyObject.cFirma;

    public string cStrasse => _proxyObject.cStrasse;

    public string cPLZ => _proxyObject.cPLZ;

    public string cOrt => _proxyObject.cOrt;

    public string cUSTID => _proxyObject.cUSTID;

    public bool nUSTIDErfolgreichGeprüft => _proxyObject.nUSTIDErfolgreichGeprüft;

    public System.DateTime dDatumUSTIDErfolgreichGeprüft => _proxyObject.dDatumUSTIDErfolgreichGeprüft;
}

[DisplayName("Kunden")]
public class KundeProxy : KundeBaseProxy<cylatroKunde>
{
    public KundeProxy(cylatroKunde proxyObject) : base(proxyObject)
    {
    }

    public KundeProxy() : base(new cylatroKunde())
    {
    }
}
