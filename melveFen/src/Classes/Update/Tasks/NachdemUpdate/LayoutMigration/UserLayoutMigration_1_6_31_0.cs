/*
 * Moves saved grid layouts of four article-management lists from old column keys to current ones
 * and gives each migrated column the header from Resources. Run loads each list by name. For each
 * non-empty list, MigrateUserlayouts deserializes every layout's JSON, rebuilds its columns
 * through HandleColumnMigration and HandleRename, rewrites quoted key names in its format string
 * through HandleFormatMigration, and serializes a new GridLayout back into cWert before the list
 * is saved. The layout cache is invalidated once, after all four lists, whether or not any layouts
 * were found.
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
    public class UserLayoutMigration_1_6_31_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;

        public Version StartVersion => new Version(1, 6, 31, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = "Benutzerlayouts werden migriert (Artikelverwaltung - 1.6.0.0 - Nachbearbeitung)";

            var userLayoutLists = new List<cylatroUserlayoutList>();
            // All four lists are migrated with the same map, so a key that never occurs in a
            // list's layouts simply has no effect there.
            userLayoutLists.Add(cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name));
            userLayoutLists.Add(cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungKomponenten.Name));
            userLayoutLists.Add(cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungKomponentenVaeter.Name));
            userLayoutLists.Add(cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungVarkombiKinder.Name));

            foreach (var userLayoutList in userLayoutLists)
            {
                // Empty lists are neither migrated nor saved.
                if (userLayoutList.Any())
                {
                    MigrateUserlayouts(userLayoutList);
                    userLayoutList.Save();
                }
            }

            // Runs even when every list was empty, and only after all saves.
            InvalidateLayoutCache();

            updateProgress.Titel = "Benutzerlayouts wurden migriert (Artikelverwaltung - 1.6.0.0 - Nachbearbeitung)";
        }

        private void MigrateUserlayouts(cylatroUserlayoutList userLayoutList)
        {
            foreach (cylatroUserlayout userLayout in userLayoutList)
            {
                var gridLayout = JsonConvert.DeserializeObject<GridLayout>(userLayout.cWert);
                // Layouts whose JSON yields no object or no columns keep their cWert unchanged.
                if (gridLayout?.Columns is null || !gridLayout.Columns.Any())
                {
                    continue;
                }

                // Each key is a stored column key, and its value holds the target key and the
                // header from Resources. Every current key maps to itself and each old key to its
                // current one. So IstBestandsfuehrend, IstBestandsfuehrendAlt and
                // IstBestandsfuehrendAlt2 all collapse into IstBestandsfuehrend, and the same
                // happens for Shop, UeberverkaufMoeglich, Seriennummer and VarkombiVater.
                var migrationMap = new Dictionary<string, (string newHeader, string oldHeader)>
                {
                    { ArtikelVerwaltung.ColumnNames.IstBestandsfuehrend, (ArtikelVerwaltung.ColumnNames.IstBestandsfuehrend, Resources.Artikelliste_SpalteBestandsführungAktiv_Name) },
                    { ArtikelVerwaltung.ColumnNames.IstBestandsfuehrendAlt, (ArtikelVerwaltung.ColumnNames.IstBestandsfuehrend, Resources.Artikelliste_SpalteBestandsführungAktiv_Name) },
                    { ArtikelVerwaltung.ColumnNames.IstBestandsfuehrendAlt2, (ArtikelVerwaltung.ColumnNames.IstBestandsfuehrend, Resources.Artikelliste_SpalteBestandsführungAktiv_Name) },
                    { ArtikelVerwaltung.ColumnNames.Shop, (ArtikelVerwaltung.ColumnNames.Shop, Resources.Artikelliste_SpalteShopAktiv_Name) },
                    { ArtikelVerwaltung.ColumnNames.ShopAlt, (ArtikelVerwaltung.ColumnNames.Shop, Resources.Artikelliste_SpalteShopAktiv_Name) },
                    { ArtikelVerwaltung.ColumnNames.UeberverkaufMoeglich, (ArtikelVerwaltung.ColumnNames.UeberverkaufMoeglich, Resources.Artikelliste_SpalteUeberverkaufMoeglich_Name) },
                    { ArtikelVerwaltung.ColumnNames.UeberverkaufMoeglichAlt, (ArtikelVerwaltung.ColumnNames.UeberverkaufMoeglich, Resources.Artikelliste_SpalteUeberverkaufMoeglich_Name) },
                    { ArtikelVerwaltung.ColumnNames.Seriennummer, (ArtikelVerwaltung.ColumnNames.Seriennummer, Resources.Artikelliste_SpalteSeriennummer_Name) },
                    { ArtikelVerwaltung.ColumnNames.SeriennummerAlt, (ArtikelVerwaltung.ColumnNames.Seriennummer, Resources.Artikelliste_SpalteSeriennummer_Name) },
                    { ArtikelVerwaltung.ColumnNames.VarkombiVater, (ArtikelVerwaltung.ColumnNames.VarkombiVater, Resources.Artikelliste_SpalteVarkombiVater_Name) },
                    { ArtikelVerwaltung.ColumnNames.VarkombiVaterAlt, (ArtikelVerwaltung.ColumnNames.VarkombiVater, Resources.Artikelliste_SpalteVarkombiVater_Name) }
                };

                Dictionary<string, GridLayoutColumn> columns = HandleColumnMigration(gridLayout.Columns, migrationMap);
                var formats = HandleFormatMigration(gridLayout.Formats, migrationMap);
                var newGridLayout = new GridLayout(columns, formats);

                // Only the in-memory entry changes; Run stores it with Save.
                userLayout.cWert = JsonConvert.SerializeObject(newGridLayout, MappingExtensions.GridLayoutSerializerSettings.Default);
            }
        }

        private void InvalidateLayoutCache()
        {
            var resolver = new InstanceResolver();
            // Skipped if no gateway is resolved.
            resolver.GetInstance<ILayoutDataGateway>()?.InvalidateCache();
        }

        /// <summary>
        /// Output keeps the input's enumeration order. A mapped column goes under its target key
        /// only if that key is still free, so when a layout holds several keys of one group, the
        /// first one enumerated keeps its settings and the others are dropped. Since every target
        /// is itself a map key, an unmapped column cannot take a target key and make Add throw.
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
                    // The column's own header is passed, so Header stays and OriginalHeader takes
                    // its value.
                    newColumns.Add(column, HandleRename(columnObject, columnObject.Header));
                }
            }

            return newColumns;
        }

        /// <summary>
        /// Null becomes an empty string. Keys are matched together with their surrounding double
        /// quotes, so only a whole quoted key is renamed. A quoted old key becomes the quoted new
        /// key, while a longer quoted name that merely contains it is left alone. Entries that map
        /// a key to itself change nothing.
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
                updatedFormat = updatedFormat.Replace("\"" + column + "\"", "\"" + newColumn + "\"");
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
