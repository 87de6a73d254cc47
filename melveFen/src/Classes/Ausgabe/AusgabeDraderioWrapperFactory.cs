/*
 * Creates the Draderio wrapper and returns null instead of throwing if construction fails, so
 * callers must check for null.
 */
using System;
using CYLATRO.Ausgabe;

namespace melveFen.Classes.Ausgabe;

public static class AusgabeDraderioWrapperFactory
{
    public static IAusgabeDraderioWrapper CreateDraderioWrapper()
    {
        try
        {
            return new AusgabeDraderioWrapper();
        }
        catch (Exception)
        {
            return null;
        }
    }
}
