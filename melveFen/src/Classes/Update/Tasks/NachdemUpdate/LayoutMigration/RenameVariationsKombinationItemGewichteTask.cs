/*
 * Renames the Weight and FinalWeight columns in every user layout of the variation-combination
 * list to KombinationItemWeight and KombinationItemeFinalWeight, while keeping their dictionary
 * keys. As a post-versioned task, Run gets a progress object and sets its title before and after
 * the work. In between it loads the layouts by list key, lets RenameColumns rewrite each entry's
 * cWert JSON and then saves the list. Renamecolumn rebuilds a column under the new name from the
 * old column's settings.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Data.DataGateway.Mapping;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.LayoutMigration
{
    public class RenameVariationsKombinationItemGewichteTask : IPostVersionedUpdateTask
    {
        public int Sort => 3;

        public Version StartVersion => new Version(1, 6, 17, 0);

        public void RenameColumns(cylatroUserlayoutList userClientLayouts)
        {
            foreach (var userClientLayout in userClientLayouts)
            {
                var layout =
                    JsonConvert.DeserializeObject<GridLayout>(
                        userClientLayout.cWert);
                // A null result from the JSON parse leaves that entry's stored text as it is.
                if (layout == null)
                {
                    continue;
                }

                const string weightKey = "Weight";
                const string weightRenamed = "KombinationItemWeight";
                // The two lookups are independent: a layout can have either column, both or none,
                // and it is reserialized in every case.
                if (layout.Columns.TryGetValue(weightKey, out var columnToChange1))
                {
                    var renamedColumn = Renamecolumn(columnToChange1, weightRenamed);
                    layout.Columns.Remove(weightKey);
                    // Remove and Add under the same key Weight replace the stored column; the key
                    // itself does not change.
                    layout.Columns.Add(weightKey, renamedColumn);
                }

                const string finalWeightKey = "FinalWeight";
                const string finalWeightRenamed = "KombinationItemeFinalWeight";
                if (layout.Columns.TryGetValue(finalWeightKey, out var columnToChange2))
                {
                    var renamedColumn = Renamecolumn(columnToChange2, finalWeightRenamed);
                    layout.Columns.Remove(finalWeightKey);
                    layout.Columns.Add(finalWeightKey, renamedColumn);
                }

                userClientLayout.cWert = JsonConvert.SerializeObject(layout, GridLayoutSerializerSettings.Default);
            }
        }

        private GridLayoutColumn Renamecolumn(GridLayoutColumn originalColumn, string columnName)
        {
            // An unchanged header, one equal to OriginalHeader, is replaced by the new name; for
            // example, Weight becomes KombinationItemWeight. A custom header is kept, and only the
            // last argument takes the new name.
            bool headerVisible = originalColumn.Header == originalColumn.OriginalHeader;
            if (headerVisible)
            {
                return new GridLayoutColumn(columnName,
                    originalColumn.Visible,
                    originalColumn.VisibleIndex,
                    originalColumn.ShowInColumnChooser,
                    originalColumn.UnboundType,
                    originalColumn.UnboundExpression,
                    originalColumn.Width,
                    originalColumn.SortIndex,
                    originalColumn.SortOrder,
                    columnName);
            }

            return new GridLayoutColumn(originalColumn.Header,
                originalColumn.Visible,
                originalColumn.VisibleIndex,
                originalColumn.ShowInColumnChooser,
                originalColumn.UnboundType,
                originalColumn.UnboundExpression,
                originalColumn.Width,
                originalColumn.SortIndex,
                originalColumn.SortOrder,
                columnName);
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = "Variationen-Layout wird angepasst...";
            var layoutV2Kompo =
                cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelDetailsVarkombisList.Name);
            RenameColumns(layoutV2Kompo);
            // The second title is set only if Save returns without throwing.
            layoutV2Kompo.Save();
            updateProgress.Titel = "Anpassung an Variationen-Layout erfolgreich abgeschlossen ...";
        }
    }
}
