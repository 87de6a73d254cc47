/*
 * Renames six legacy column keys in every user layout of the article list to descriptive names,
 * both as dictionary keys and inside the stored format text. Run loads the layouts by list key
 * and, only if any exist, calls MigrateLayouts and saves them, updating the progress title before
 * and after. MigrateLayouts parses each entry's cWert, builds a new column dictionary with
 * MigrateColumn and rewrites the format string with MigrateFormats. It then stores a new
 * GridLayout built from both as JSON, and renameColumn rebuilds each column under its final name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen.GridLayout;
using CYLATRO.Data.DataGateway.Mapping;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Worker.Shared.Extensions;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;
using DialogResult = System.Windows.Forms.DialogResult;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.LayoutMigration
{
    public class UserLayoutMigration_1_6_27_1 : IPostVersionedUpdateTask
    {
        public int Sort => 0;

        public Version StartVersion => new Version(1, 6, 27, 1);

        private void MigrateLayouts(cylatroUserlayoutList userClientLayouts)
        {
            foreach (var userClientLayout in userClientLayouts)
            {
                var userLayout = JsonConvert.DeserializeObject<GridLayout>(userClientLayout.cWert);

                // The null-conditional also skips entries whose JSON parses to null. Layouts with
                // no columns keep their stored text, including any formats.
                if (userLayout?.Columns == null || !userLayout.Columns.Any())
                {
                    continue;
                }

                var renamedColumns = new Dictionary<string, string>()
                {
                    { "CzArtCombination", "ArtikelHatKombinationen" },
                    { "FaArticleBundleParent1", "ArtikelHatBundlemitglieder" },
                    { "FaArticleBundleComponent1", "ArtikelIstBundlemitglied" },
                    { "FaLastChange", "DatumVonLetzterArtikelbearbeitung" },
                    { "GnMinBuyingAmount", "ArtikelHatMindesteinkaufmenge" },
                    { "BIsPicklist", "ArtikelIstPickliste" }
                };

                var migratedColumns = MigrateColumn(userLayout.Columns, renamedColumns);

                var migratedFormats =
                    MigrateFormats(userLayout.Formats, renamedColumns);

                var migratedLayout = new GridLayout(migratedColumns, migratedFormats);

                userClientLayout.cWert = JsonConvert.SerializeObject(migratedLayout, GridLayoutSerializerSettings.Default);
            }
        }

        /// <summary>
        /// Returns a new dictionary and leaves the given one unchanged. Each entry, renamed or not,
        /// passes through renameColumn, so an unrenamed column whose header equals OriginalHeader
        /// gets its key as header. If two keys end up with the same name, such as CzArtCombination
        /// and an existing ArtikelHatKombinationen, the one enumerated first is kept and the other
        /// is dropped.
        /// </summary>
        private Dictionary<string, GridLayoutColumn> MigrateColumn(Dictionary<string, GridLayoutColumn> columns,
            IReadOnlyDictionary<string, string> renamedColumns)
        {
            Dictionary<string, GridLayoutColumn> migratedColumns = new Dictionary<string, GridLayoutColumn>();

            foreach (var (column, value) in columns)
            {
                if (renamedColumns.ContainsKey(column))
                {
                    var renamed = renamedColumns[column];
                    if (!migratedColumns.ContainsKey(renamed))
                    {
                        migratedColumns.Add(renamed, renameColumn(value, renamed));
                    }
                }
                else
                {
                    if (!migratedColumns.ContainsKey(column))
                    {
                        migratedColumns.Add(column, renameColumn(value, column));
                    }
                }
            }

            return migratedColumns;
        }

        private static string MigrateFormats(string oldFormat, Dictionary<string, string> renamedColumns)
        {
            // A missing format string is stored as empty, not null, in the migrated layout.
            if (oldFormat == null)
            {
                return string.Empty;
            }

            var newFormat = oldFormat;
            foreach ((string currentColumn, string renamed) in renamedColumns)
            {
                // This is plain substring replacement, so every occurrence is replaced wherever it
                // appears. A format naming BIsPicklist then names ArtikelIstPickliste, and a
                // longer name containing FaArticleBundleParent1 is changed too.
                newFormat = newFormat.Replace(currentColumn, renamed);
            }

            return newFormat;
        }

        private static GridLayoutColumn renameColumn(GridLayoutColumn originalColumn, string columnName)
        {
            // Follows the same rule as the column renames: an unchanged header, equal to
            // OriginalHeader, follows the new name, and a custom one is kept. The last argument
            // always takes columnName.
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
            updateProgress.Titel = "Migriere Benutzer-Layouts...";
            var artikelListLayout =
                cylatroUserlayoutList.FindByName(DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name);
            // With no matching layouts nothing is migrated or saved, and only the titles change.
            if (artikelListLayout.Any())
            {
                MigrateLayouts(artikelListLayout);
                artikelListLayout.Save();
            }

            updateProgress.Titel = "Migration der Benutzer-Layouts erfolgreich abgeschlossen";
        }
    }
}
