/*
 * Removes the Bestandspuffer column from each saved user grid layout stored under the
 * ArtikelVerwaltungKomponentenVaeter layout name. Run loads the matching layouts,
 * RemoveBestandspufferFromLayouts rewrites each layout's JSON in memory, and Save then writes the
 * whole list back, so the edit step must come before Save.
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

public class RemoveBestandspufferFromArtikelverwaltungStuecklistenUserLayouts : IPostVersionedUpdateTask
{
    public void RemoveBestandspufferFromLayouts(cylatroUserlayoutList userClientLayouts)
    {
        foreach (var userLayout in userClientLayouts)
        {
            // A value that deserializes to null is skipped and keeps its stored text unchanged.
            var deserializeObject = JsonConvert.DeserializeObject<GridLayout>(userLayout.cWert);
            if (deserializeObject == null)
            {
                continue;
            }

            if (deserializeObject.Columns.Any(x => x.Key.Equals("Bestandspuffer")))
            {
                deserializeObject.Columns.Remove("Bestandspuffer");
            }

            // Every non-null layout is re-serialized with GridLayoutSerializerSettings.Default, so
            // layouts without the column are rewritten too.
            userLayout.cWert = JsonConvert.SerializeObject(deserializeObject, GridLayoutSerializerSettings.Default);
        }
    }

    #region IUpdateTask

    public int Sort => 3;

    #endregion

    #region IPostUpdateTask

    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        updateProgress.Titel = "RemoveBestandspufferFromArtikelverwaltungStuecklistenUserLayouts";

        var userClientLayouts = cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungKomponentenVaeter.Name);
        RemoveBestandspufferFromLayouts(userClientLayouts);
        // Persists all edited layouts in one call; without it the changes stay in memory only.
        userClientLayouts.Save();

        updateProgress.Titel = "RemoveBestandspufferFromArtikelverwaltungStuecklistenUserLayouts done.";
    }

    #endregion

    #region IPostVersionedUpdateTask

    public Version StartVersion => new(1, 6, 16, 0);

    #endregion
}
