/*
 * Renames the IstMindestbestand column of every user layout of the article list to
 * ArtikelHatMindestbestand, while keeping its dictionary key. Run loads the layouts by list key,
 * RenameColumns rewrites each entry's cWert JSON, the layout cache is invalidated and the list is
 * saved. Renamecolumn rebuilds the column with the new name and copies every other shown setting.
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
    public class RenameIstMindestbestandInArtikellisteTask : IInlineUpdateTask
    {
        public int Sort => 3;

        public Version Version => new Version(1, 6, 33, 0);

        public void RenameColumns(cylatroUserlayoutList userClientLayouts)
        {
            foreach (var userClientLayout in userClientLayouts)
            {
                var layout =
                    JsonConvert.DeserializeObject<GridLayout>(
                        userClientLayout.cWert);
                // Entries whose JSON yields null are skipped and keep their stored text unchanged.
                if (layout == null)
                {
                    continue;
                }

                const string istMindestbestandKey = "IstMindestbestand";
                const string istMindestbestandRenamed = "ArtikelHatMindestbestand";
                // The key stays IstMindestbestand and only the stored column is replaced. A layout
                // without this column is still reserialized below with the shared settings.
                if (layout.Columns.TryGetValue(istMindestbestandKey, out var columnToChange))
                {
                    var renamedColumn = Renamecolumn(columnToChange, istMindestbestandRenamed);
                    layout.Columns.Remove(istMindestbestandKey);
                    layout.Columns.Add(istMindestbestandKey, renamedColumn);
                }

                userClientLayout.cWert = JsonConvert.SerializeObject(layout, GridLayoutSerializerSettings.Default);
            }
        }

        private GridLayoutColumn Renamecolumn(GridLayoutColumn originalColumn, string columnName)
        {
            // A header equal to OriginalHeader is treated as unchanged, so it follows the rename:
            // IstMindestbestand/IstMindestbestand becomes ArtikelHatMindestbestand. A custom
            // header such as Mindestbestand? stays, while the last argument still takes the new
            // name.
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

        public void Run()
        {
            var layoutArtikelliste =
                cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name);
            RenameColumns(layoutArtikelliste);
            ClearLayoutCache();
            layoutArtikelliste.Save();
        }

        private void ClearLayoutCache()
        {
            // GetInstance may yield null. In that case no cache is invalidated, and Run still goes
            // on to Save.
            var instanceResolver = new InstanceResolver();
            instanceResolver.GetInstance<ILayoutDataGateway>()?.InvalidateCache();
        }
    }
}
