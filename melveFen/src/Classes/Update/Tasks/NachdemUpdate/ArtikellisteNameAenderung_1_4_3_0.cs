/*
 * Rewrites saved article-list layouts in the tUserClientLayoutMigration table, with StartVersion
 * tying the step to 1.4.3.0. Run loads the rows whose cName is the article-list layout key,
 * renames "Variationsartikel" to "Variationskindartikel" in each value, turns columnnames tags
 * into columns tags, and writes the rows back. The nested class maps these rows for both the query
 * and the update.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using prireTec;
using melveFen.Classes.Update.Interface;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    internal class ArtikellisteNameAenderung_1_4_3_0 : IPostVersionedUpdateTask
    {
        public int Sort => 0;

        public Version StartVersion => new Version(1, 4, 3, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // Clears the progress title because this task shows no text of its own.
            updateProgress.Titel = "";

            using var connection = DB.ConnectionFactory();
            var userlayouts = connection.Query<UserClientLayout>("SELECT * FROM tUserClientLayoutMigration WHERE cName = '" + DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name + "'");

            foreach (var userlayout in userlayouts)
            {
                var wert = userlayout.Wert.Replace("Variationsartikel", "Variationskindartikel");
                // For example "<columnnames>a</columnnames>" becomes "<columns>a</columns>" after
                // the next line, since "<columnnames>" does not match the closing tag.
                wert = wert.Replace("<columnnames>", "<columns>");
                wert = wert.Replace("</columnnames>", "</columns>");
                userlayout.Wert = wert;
            }

            // Writes back every loaded row in one call after the loop; with no matching rows
            // nothing is written.
            connection.Update(userlayouts);
        }

        /// <summary>
        /// Private mapping for the migration table, so this task does not depend on the shared
        /// layout entity.
        /// </summary>
        [Table("tUserClientLayoutMigration", Schema = "dbo")]
        sealed class UserClientLayout
        {
            [Column("kUserClientLayout", TypeName = "int"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
            public int UserClientLayoutId { get; set; }

            [Column("kBenutzer", TypeName = "int")]
            public int BenutzerId { get; set; }

            [MaxLength(255), Column("cRechnername", TypeName = "nvarchar")]
            public string Rechnername { get; set; }

            [MaxLength(255), Column("cName", TypeName = "varchar")]
            public string Name { get; set; }

            [Column("cWert", TypeName = "varchar")]
            public string Wert { get; set; }
        }
    }
}
