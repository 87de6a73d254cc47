/*
 * Removes the Bestandspuffer column from each saved user grid layout stored under the
 * ArtikelVerwaltungArtikelliste layout name. Run loads the layouts,
 * RemoveBestandspufferFromLayouts edits each layout's JSON in memory, and Save writes the list
 * back afterwards.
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

public class RemoveBestandspufferFromArtikelverwaltungUserLayouts : IPostVersionedUpdateTask
{
    public void RemoveBestandspufferFromLayouts(cylatroUserlayoutList userClientLayouts)
    {
        foreach (var userLayout in userClientLayouts)
        {
            var deserializeObject = JsonConvert.DeserializeObject<GridLayout>(userLayout.cWert);
            if (deserializeObject == null)
            {
                continue;
            }

            // The key match is exact and case-sensitive.
            if (deserializeObject.Columns.Any(x => x.Key.Equals("Bestandspuffer")))
            {
                deserializeObject.Columns.Remove("Bestandspuffer");
            }

            // Layouts that had no such column are still rewritten in the
            // GridLayoutSerializerSettings.Default format.
            userLayout.cWert = JsonConvert.SerializeObject(deserializeObject, GridLayoutSerializerSettings.Default);
        }
    }

    #region IUpdateTask

    /// <summary>
    /// The Mindestlagerbestand task edits the same layout name and has Sort 1.
    /// </summary>
    public int Sort => 2;

    #endregion

    #region IPostUpdateTask

    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        updateProgress.Titel = "RemoveBestandspufferFromArtikelverwaltungUserLayouts";

        var userClientLayouts = cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name);
        RemoveBestandspufferFromLayouts(userClientLayouts);
        // Nothing is stored until this call, and a layout skipped as null keeps its original text.
        userClientLayouts.Save();

        updateProgress.Titel = "RemoveBestandspufferFromArtikelverwaltungUserLayouts done.";
    }

    #endregion

    #region IPostVersionedUpdateTask

    public Version StartVersion => new(1, 6, 16, 0);

    #endregion
}
