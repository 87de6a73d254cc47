/*
 * Counts the print template rows at start-up and, only if there are none, returns an action that
 * imports the standard templates; otherwise the returned action does nothing. Its SortOrder of 0
 * is lower than the int.MaxValue used by the other hooks here.
 */
using System;
using CYLATRO.Database;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using Microsoft.Data.SqlClient;

namespace melveFen.Classes.Startup.Hooks;

internal class DruckvorlagenCheck : IStartupHook
{
    public System.Action Run()
    {
        if (!VorlagenExists())
        {
            return CreateStandardVorlagen;
        }
        
        return () => { };
    }

    private static bool VorlagenExists()
    {
        const string CHECK_IF_VORLAGEN_EXIST_QUERY = "SELECT COUNT(*) AS Anzahl FROM Report.tVorlage";
        var sqlCommand = new SqlCommand(CHECK_IF_VORLAGEN_EXIST_QUERY);

        var anzahl = DbConnectionManager.Current.GetDbConnection().ExecuteScalar<int>(sqlCommand);
        return anzahl > 0;
    }

    private void CreateStandardVorlagen()
    {
        var importer = new VorlagenverwaltungStandardvorlagenImporter();
        importer.ImportAllStandardvorlagen();
        importer.SyncToDatabase();
    }

    public bool StartWithWorker => false;
    
    public int SortOrder => 0;
}
