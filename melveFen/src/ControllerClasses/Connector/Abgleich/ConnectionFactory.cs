using prireTec.classes.ConnectorClasses.Exceptions;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Connector.Abgleich;

/// <summary>
/// Opens the connection to the connector of a shop.
/// </summary>
public static class ConnectionFactory
{
    /// <summary>
    /// The connector of the shop, once it has answered who it is; false with the reason in errorMessage when the shop
    /// names no valid address or its connector cannot be reached or refuses the shop's token. The shop keeps the kind
    /// of shop system that its connector names (<see cref="drameTor.ConnectorShoptypName"/>).
    /// </summary>
    public static bool GetConnection(drameTor shop, out Connector connector, out string errorMessage)
    {
        try
        {
            connector = new Connector(shop);
            shop.ConnectorShoptypName = connector.Identify();
            errorMessage = string.Empty;
            return true;
        }
        catch (ConnectorException ex)
        {
            connector = null;
            errorMessage = ex.Message;
            return false;
        }
    }
}
