/*
 * Removes the column stored under the key "Kein Bestellvorschlag" from every saved article-list
 * grid layout that has it, re-serializing only those layouts, then saves the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Update.Interface;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Data.DataGateway.Mapping;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;

namespace melveFen.Data.Update.ArtikelVerwaltung._1_6_0_0.PostUpdates
{
    public class RemoveKeinBestellvorschlagFromArtikelverwaltungUserLayouts : IInlineUpdateTask
    {
        public int Sort => 1;

        public Version Version => new Version(1, 6, 0, 0);

        public void Run()
        {
            cylatroUserlayoutList userClientLayouts = cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name);
            RemoveColumnFromLayouts(userClientLayouts);
            // Save runs even when no layout changed.
            userClientLayouts.Save();
        }

        public void RemoveColumnFromLayouts(cylatroUserlayoutList userClientLayouts)
        {
            foreach (var layout in userClientLayouts)
            {
                var gridLayout = JsonConvert.DeserializeObject<GridLayout>(layout.cWert);
                // Layouts with no object or no columns count as 0 and are skipped. Dictionary keys
                // are unique, so the count is only ever 0 or 1.
                if ((gridLayout?.Columns?.Count(columnKeyValuePair => columnKeyValuePair.Key.Equals("Kein Bestellvorschlag")) ?? 0) == 1)
                {
                    _ = gridLayout.Columns.Remove("Kein Bestellvorschlag");
                    // Formats are kept as they are; only the column entry is removed.
                    layout.cWert = JsonConvert.SerializeObject(gridLayout, GridLayoutSerializerSettings.Default);
                }
            }
        }
    }
}
