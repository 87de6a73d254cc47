using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using melveFen.ControllerClasses.Connector.Abgleich;
using prireTec.classes.ConnectorClasses.Exceptions;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Connector;

/// <summary>
/// The customers of a connector shop that the Wawi hands on to the shop's connector.
/// </summary>
public static class CustomerSync
{
    /// <summary>
    /// Activates the shop's customers in the connector shop, each in its customer group, as the XML lists them
    /// (&lt;aktiviere_kunden&gt;&lt;tkunde kKunde="…" kKundenGruppe="…"/&gt;…); throws <see cref="ConnectorException"/>
    /// when the shop's connector cannot be reached.
    /// </summary>
    public static void KundenAktivieren(string xml, int kShop)
    {
        if (!ConnectionFactory.GetConnection(new drameTor(kShop), out var connector, out string cFehler))
        {
            throw new ConnectorException("Fehler beim Verbindungsaufbau: " + cFehler);
        }

        connector.ActivateCustomers(XElement.Parse(xml).Elements("tkunde")
            .Select(kunde => new KeyValuePair<int, int>((int)kunde.Attribute("kKunde"), (int)kunde.Attribute("kKundenGruppe"))));
    }
}
