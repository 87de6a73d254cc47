using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Data.DataGateway.Mapping;
using melveFen.Classes.Update.Interface;
using prireTec;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.LayoutMigration
{
    public class RemoveEpidFromArtikelverwaltungUserLayouts : IPostVersionedUpdateTask
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveEpidFromLayouts(cylatroUserlayoutList userClientLayouts)
        {
            foreach (var layout in userClientLayouts)
            {
                // A layout whose cWert deserializes to null is left as it is and skipped.
                var gridLayout = JsonConvert.DeserializeObject<GridLayout>(layout.cWert);
                if (gridLayout == null)
                {
                    continue;
                }

                if (gridLayout.Columns.Any(column => column.Key.ToUpper().Equals("EPID")))
                {
                    gridLayout.Columns.Remove("EPID");
                }

                // Every non-null layout is serialized again with the shared GridLayout settings,
                // even when it has no EPID column, so all stored layouts end up in that format.
                layout.cWert = JsonConvert.SerializeObject(gridLayout, GridLayoutSerializerSettings.Default);
            }
        }

        public int Sort
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => 1;
        }

        public Version StartVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => new Version(1, 4, 34, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = "Layoutmigration für Amazon EProdID";

            var artikelverwaltungUserLayouts =
                cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name);
            RemoveEpidFromLayouts(artikelverwaltungUserLayouts);
            artikelverwaltungUserLayouts.Save();

            updateProgress.Titel = "Layoutmigration abgeschlossen";
        }
    }
}
