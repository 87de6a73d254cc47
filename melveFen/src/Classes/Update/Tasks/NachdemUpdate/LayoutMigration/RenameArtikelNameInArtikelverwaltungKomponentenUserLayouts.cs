/*
 * Moves every saved user layout of the article-management components grid from the column key Name
 * to ArtikelName, then saves the list and invalidates the layout cache. Run loads the layouts by
 * list key, and RemoveColumnFromLayouts rewrites each entry's cWert JSON in place. Save writes
 * them back, and only after that is the cache cleared.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Data.DataGateway.Mapping;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.LayoutMigration
{
    public class RenameArtikelNameInArtikelverwaltungKomponentenUserLayouts : IInlineUpdateTask
    {
        public int Sort => 1;

        public Version Version => new Version(1, 6, 16, 6);

        public void RemoveColumnFromLayouts(cylatroUserlayoutList userClientLayouts)
        {
            foreach (var userClientLayout in userClientLayouts)
            {
                var layout =
                    JsonConvert.DeserializeObject<GridLayout>(
                                      userClientLayout.cWert);
                if (layout == null)
                {
                    continue;
                }

                // Only the dictionary key changes; the column object, including its header, is
                // moved as it is. Add throws if the layout already holds an ArtikelName key.
                // Layouts without Name are left untouched and are not reserialized.
                if (layout.Columns.ContainsKey("Name"))
                {
                    var renameColumn = layout.Columns["Name"];
                    layout.Columns.Remove("Name");
                    layout.Columns.Add("ArtikelName", renameColumn);
                    userClientLayout.cWert = JsonConvert.SerializeObject(layout, GridLayoutSerializerSettings.Default);
                }
            }
        }

        public void Run()
        {
            var layoutvarkombiList = cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungKomponenten.Name);
            RemoveColumnFromLayouts(layoutvarkombiList);
            layoutvarkombiList.Save();
            ClearLayoutCache();
        }
        
        private void ClearLayoutCache()
        {
            InstanceResolver instanceResolver = new InstanceResolver();
            instanceResolver.GetInstance<ILayoutDataGateway>()?.InvalidateCache();
        }
    }
}
