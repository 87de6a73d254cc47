using System;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// A shop beyond the first that is to be synced without the licence for several shops (Multishop).
/// </summary>
public class DbeSMissingMultishopLicense : Exception
{
    public DbeSMissingMultishopLicense(string shopname)
        : base("Für den Abgleich des Shops " + shopname + " ist eine Multishop-Lizenz nötig.")
    {
    }

    public string Description => Message;
}
