/*
 * Wraps a cylatroFulfillmentauftrag so that a list view can show five of its text fields as
 * read-only columns, arranged by DisplayIndex from 1 to 5.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.classes.solsaTec;
using CYLATRO.Ausgabe;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses;

public class FulfillmentAuftragProxy : ProxyBaseClass<cylatroFulfillmentauftrag> {

    /// <summary>
    /// The order goes to the base class, whose _proxyObject each property reads on every access, so
    /// the columns show the object's current values.
    /// </summary>
    public FulfillmentAuftragProxy(cylatroFulfillmentauftrag proxyObject) : base(proxyObject) {

    }

    [ListViewColumn("OutboundId", IsEditable = false, DisplayIndex = 1)]
    public string OutboundId => _proxyObject.cOutboundId;
    
    [ListViewColumn("Bestellnummer", IsEditable = false, DisplayIndex = 2)]
    public string BestellNummer => _proxyObject.cBestellnummer;

    [ListViewColumn("Lieferscheinnummer", IsEditable = false, DisplayIndex = 3)]
    public string LieferscheinNummer => _proxyObject.cLieferscheinnummer;
    
    [ListViewColumn("Lieferadresse-Vorname", IsEditable = false, DisplayIndex = 4)]
    public string LieferAdresseVorname => _proxyObject.cLieferAdresseVorname;
    
    /// <summary>
    /// The last column reads the delivery-address name field, even though the property itself is
    /// simply called Name.
    /// </summary>
    [ListViewColumn("Lieferadresse-Name", IsEditable = false, DisplayIndex = 5)]
    public string Name => _proxyObject.cLieferAdresseName;
}
