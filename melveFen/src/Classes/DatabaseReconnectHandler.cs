using System;
using lormeDor;

namespace melveFen.Classes
{
    /// <summary>
    /// Tells the user when the connection to the database is lost (DB.ConnectionLost).
    /// </summary>
    public static class DatabaseReconnectHandler
    {
        public static void OnConnectionLost(object sender, EventArgs e)
        {
            cylatroErrorHandler.ShowMessage("Datenbankverbindung", "Die Verbindung zur Datenbank ist unterbrochen.",
                "Bitte prüfen Sie, ob der SQL Server erreichbar ist, und wiederholen Sie den Vorgang.");
        }
    }
}
