/*
 * Renames the EbayPreis and AmazonPreis columns in every user layout of the article list to
 * EbayVerkaufspreis and AmazonVerkaufspreis, while keeping their dictionary keys. Run loads the
 * layouts by list key, RenameColumns rewrites each entry's cWert JSON, the layout cache is
 * invalidated and the list is then saved. Renamecolumn rebuilds a column with the new name and
 * copies visibility, position, width, sort and unbound settings from the old one.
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
    public class RenameEbayPreisUndAmazonPreisInArtikellisteTask : IInlineUpdateTask
    {
        public int Sort => 3;

        public Version Version => new Version(1, 6, 19, 0);

        public void RenameColumns(cylatroUserlayoutList userClientLayouts)
        {
            foreach (var userClientLayout in userClientLayouts)
            {
                var layout =
                    JsonConvert.DeserializeObject<CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout.
                        GridLayout>(
                        userClientLayout.cWert);
                if (layout == null)
                {
                    continue;
                }

                const string ebayPreis = "EbayPreis";
                const string ebayPreisRenamed = "EbayVerkaufspreis";
                // The key EbayPreis is kept; Remove followed by Add under the same key only
                // replaces the stored column.
                if (layout.Columns.TryGetValue(ebayPreis, out var columnToChange1))
                {
                    var renamedColumn = Renamecolumn(columnToChange1, ebayPreisRenamed);
                    layout.Columns.Remove(ebayPreis);
                    layout.Columns.Add(ebayPreis, renamedColumn);
                }

                const string amazonPreis = "AmazonPreis";
                const string amazonPreisRenamed = "AmazonVerkaufspreis";
                if (layout.Columns.TryGetValue(amazonPreis, out var columnToChange2))
                {
                    var renamedColumn = Renamecolumn(columnToChange2, amazonPreisRenamed);
                    layout.Columns.Remove(amazonPreis);
                    layout.Columns.Add(amazonPreis, renamedColumn);
                }

                // Every layout that parses to a non-null value is reserialized with the shared
                // GridLayout settings, even when neither column was present.
                userClientLayout.cWert = JsonConvert.SerializeObject(layout, GridLayoutSerializerSettings.Default);
            }
        }

        private GridLayoutColumn Renamecolumn(GridLayoutColumn originalColumn, string columnName)
        {
            // A header equal to OriginalHeader is treated as unchanged, and then the new name also
            // becomes the header. For example, Header and OriginalHeader both EbayPreis gives the
            // header EbayVerkaufspreis. A custom header such as Preis eBay stays as it is, and
            // only the last argument takes EbayVerkaufspreis.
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

        /// <summary>
        /// Takes no progress reporter, so no status text is set. With no matching layouts
        /// RenameColumns does nothing, and the cache is still invalidated before Save.
        /// </summary>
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
            var instanceResolver = new InstanceResolver();
            instanceResolver.GetInstance<ILayoutDataGateway>()?.InvalidateCache();
        }
    }
}
