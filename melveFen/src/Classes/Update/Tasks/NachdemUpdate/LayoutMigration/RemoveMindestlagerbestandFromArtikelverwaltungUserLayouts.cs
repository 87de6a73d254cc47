/*
 * Removes the Mindestlagerbestand column from each saved user grid layout under the
 * ArtikelVerwaltungArtikelliste layout name. Run loads the layouts,
 * RemoveMindestlagerbestandFromLayouts changes each layout's JSON in memory, and Save stores the
 * list afterwards.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Data.DataGateway.Mapping;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.LayoutMigration;

public class RemoveMindestlagerbestandFromArtikelverwaltungUserLayouts : IPostVersionedUpdateTask
{
    public void RemoveMindestlagerbestandFromLayouts(cylatroUserlayoutList userClientLayouts)
    {
        foreach (var userLayout in userClientLayouts)
        {
            // Layouts whose text deserializes to null are passed over and left as stored.
            var deserializeObject = JsonConvert.DeserializeObject<GridLayout>(userLayout.cWert);
            if (deserializeObject == null)
            {
                continue;
            }

            if (deserializeObject.Columns.Any(x => x.Key.Equals("Mindestlagerbestand", StringComparison.InvariantCultureIgnoreCase)))
            {
                deserializeObject.Columns.Remove("Mindestlagerbestand");
            }

            // Each remaining layout is written back with GridLayoutSerializerSettings.Default,
            // whether or not a column was removed.
            userLayout.cWert = JsonConvert.SerializeObject(deserializeObject, GridLayoutSerializerSettings.Default);
        }
    }

    #region IUpdateTask

    /// <summary>
    /// Sort 1 is below the 2 used by the Bestandspuffer task for the same layout name.
    /// </summary>
    public int Sort => 1;

    #endregion

    #region IPostUpdateTask

    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        updateProgress.Titel = "RemoveMindestlagerbestandFromArtikelverwaltungUserLayouts";

        var userClientLayouts = cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name);
        RemoveMindestlagerbestandFromLayouts(userClientLayouts);
        // Saves only after the whole list has been edited, so the edit pass must run first.
        userClientLayouts.Save();

        updateProgress.Titel = "RemoveMindestlagerbestandFromArtikelverwaltungUserLayouts done.";
    }

    #endregion

    #region IPostVersionedUpdateTask

    public Version StartVersion => new(1, 6, 14, 0);

    #endregion
}
