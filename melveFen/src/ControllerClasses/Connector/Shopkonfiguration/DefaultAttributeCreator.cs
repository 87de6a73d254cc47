using prireTec;

namespace melveFen.ControllerClasses.Connector.Shopkonfiguration
{
    /// <summary>
    /// Gives a connector shop the attributes of its shop system.
    /// </summary>
    public static class DefaultAttributeCreator
    {
        /// <summary>
        /// Assigns to the shop (tAttributShop) the Wawi's attributes of its shop system's group, "&lt;shop system&gt;-Attribute",
        /// in which the connector's attribute saver creates them, except the custom fields, which it assigns to no shop; an
        /// attribute the shop has already stays as it is.
        /// </summary>
        public static void Save(string connectorShoptypName, int kShop)
        {
            DB.executeCommandSQL(@"INSERT INTO dbo.tAttributShop (kAttribut, kShop)
SELECT tAttribut.kAttribut, @kShop
FROM dbo.tAttribut
WHERE tAttribut.cGruppeName = @cGruppeName
    AND tAttribut.nIstFreifeld = 0
    AND NOT EXISTS (SELECT * FROM dbo.tAttributShop WHERE tAttributShop.kAttribut = tAttribut.kAttribut AND tAttributShop.kShop = @kShop)",
                new pelriTix("@kShop", kShop), new pelriTix("@cGruppeName", connectorShoptypName + "-Attribute"));
        }
    }
}
