/*
 * Moves saved article-list grid layouts from the column key IstBestandsfuehrendAlt to
 * IstBestandsfuehrend and gives that column the header from Resources. Run loads the layouts by
 * name. MigrateUserlayouts deserializes each layout's JSON, rebuilds its columns with
 * HandleColumnMigration and HandleRename, rewrites key names in its format string with
 * HandleFormatMigration, and serializes a new GridLayout back into cWert. Run saves the list and
 * invalidates the layout cache only after every layout is rewritten, and only if layouts were
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.DataGateway.Mapping;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.Properties;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Worker.Shared.Extensions;
using Newtonsoft.Json;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.LayoutMigration
{
    public class UserLayoutMigration_1_6_29_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;

        public Version StartVersion => new Version(1, 6, 29, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = $"Benutzerlayouts werden migriert (Artikelverwaltung - 1.6.0.0 - Nachbearbeitung)";

            // With no matching layouts, migration, Save and cache invalidation are all skipped.
            var userLayoutList = cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name);

            if (userLayoutList.Any())
            {
                MigrateUserlayouts(userLayoutList);
                userLayoutList.Save();
                InvalidateLayoutCache();
            }

            updateProgress.Titel = $"Benutzerlayouts wurden migriert (Artikelverwaltung - 1.6.0.0 - Nachbearbeitung)";
        }

        private void MigrateUserlayouts(cylatroUserlayoutList userLayoutList)
        {
            foreach (cylatroUserlayout userLayout in userLayoutList)
            {
                // Layouts whose JSON yields no object or no columns keep their cWert unchanged.
                var gridLayout = JsonConvert.DeserializeObject<GridLayout>(userLayout.cWert);
                if (gridLayout?.Columns is null || !gridLayout.Columns.Any())
                {
                    continue;
                }

                // Each key is a stored column key, and its value holds the key to store the column
                // under and the header to give it. Both entries target IstBestandsfuehrend, so an
                // old and a current column in one layout collapse into one.
                var migrationMap = new Dictionary<string, (string newHeader, string oldHeader)>
                {
                    { ArtikelVerwaltung.ColumnNames.IstBestandsfuehrendAlt, (ArtikelVerwaltung.ColumnNames.IstBestandsfuehrend, Resources.Artikelliste_SpalteBestandsführungAktiv_Name) },
                    { ArtikelVerwaltung.ColumnNames.IstBestandsfuehrend, (ArtikelVerwaltung.ColumnNames.IstBestandsfuehrend, Resources.Artikelliste_SpalteBestandsführungAktiv_Name) }
                };

                Dictionary<string, GridLayoutColumn> columns = HandleColumnMigration(gridLayout.Columns, migrationMap);
                var formats = HandleFormatMigration(gridLayout.Formats, migrationMap);
                var newGridLayout = new GridLayout(columns, formats);

                userLayout.cWert = JsonConvert.SerializeObject(newGridLayout, MappingExtensions.GridLayoutSerializerSettings.Default);
            }
        }

        private void InvalidateLayoutCache()
        {
            var resolver = new InstanceResolver();
            // If no gateway is resolved, invalidation is skipped.
            resolver.GetInstance<ILayoutDataGateway>()?.InvalidateCache();
        }

        /// <summary>
        /// A mapped column is added under its target key only if that key is still free, so when
        /// both keys are present the one enumerated first wins and the other is dropped. Every
        /// target key is itself a map key, so an unmapped column can never claim it and make Add
        /// throw.
        /// </summary>
        private Dictionary<string, GridLayoutColumn> HandleColumnMigration(Dictionary<string, GridLayoutColumn> columns, Dictionary<string, (string NewHeader, string OldHeader)> migrationMap)
        {
            var newColumns = new Dictionary<string, GridLayoutColumn>();
            foreach (var (column, columnObject) in columns)
            {
                if (migrationMap.ContainsKey(column))
                {
                    var (newHeader, oldHeader) = migrationMap[column];
                    if (!newColumns.ContainsKey(newHeader))
                    {
                        newColumns.Add(newHeader, HandleRename(columnObject, oldHeader));
                    }
                }
                else // use as default value if not in migration map
                {
                    // Passing the column's own header keeps Header and sets OriginalHeader to it.
                    newColumns.Add(column, HandleRename(columnObject, columnObject.Header));
                }
            }

            return newColumns;
        }

        /// <summary>
        /// Null becomes an empty string. Otherwise each map key is replaced by its target as a
        /// plain substring.
        /// </summary>
        private static string HandleFormatMigration(string format, Dictionary<string, (string NewHeader, string OldHeader)> migrationMap)
        {
            if (format is null)
            {
                return string.Empty;
            }

            string updatedFormat = format;
            foreach (var (column, (newColumn, _)) in migrationMap)
            {
                updatedFormat = updatedFormat.Replace(column, newColumn);
            }

            return updatedFormat;
        }

        /// <summary>
        /// The result's OriginalHeader is always header. Example: Header A with OriginalHeader A
        /// and header B gives Header B, while a renamed Header Mine with OriginalHeader A stays
        /// Mine and gets OriginalHeader B.
        /// </summary>
        private static GridLayoutColumn HandleRename(GridLayoutColumn column, string header)
        {
            // replace the header only if the user did not rename the column
            if (column.Header == column.OriginalHeader)
            {
                return new GridLayoutColumn(header, column.Visible, column.VisibleIndex, column.ShowInColumnChooser, column.UnboundType, column.UnboundExpression, column.Width, column.SortIndex, column.SortOrder, header);
            }

            return new GridLayoutColumn(column.Header, column.Visible, column.VisibleIndex, column.ShowInColumnChooser, column.UnboundType, column.UnboundExpression, column.Width, column.SortIndex, column.SortOrder, header);
        }
    }
}
