using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Properties;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    [UsedImplicitly]
    // ReSharper disable once UnusedType.Global
    internal class VouchersMigration_1_6_30_0 : IPostVersionedUpdateTask
    {
        public Version StartVersion
        {
            get
            {
                return new Version(1, 6, 30, 0);
            }
        }

        public int Sort
        {
            get
            {
                return 0;
            }
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            IList<string> articles;
            using (var dbConn = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // string.Format turns 0 into the literal filter kEigenschaftWert = '0';
                // ArtikelnummerEntity maps only cArtNr, so each row yields just its article
                // number.
                articles = dbConn.FindAllWhere<ArtikelnummerEntity>(string.Format("kEigenschaftWert = '{0}'", 0))
                .Select(entity => entity.Artikelnummer)
                .ToList();
            }

            // No matching article means no message is posted at all.
            if (articles.IsEmpty())
            {
                return;
            }

            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Es wurde m mindestens einem Artikel ein Gutscheinhaken gesetzt bei der Tötigkeit die in der Meldung beschrieben ist ist etwas schief gelaufen. Bitte überprüfen Sie diese Artikel bzw. setzen Sie den Haken manuell: ");
            foreach (var artikel in articles)
            {
                // Each article number goes on its own line after the intro text, so two articles
                // give the intro plus two lines.
                stringBuilder.AppendFormat("{0}{1}", artikel, Environment.NewLine);
            }
            meldungsFramework.SetMessageWithStandardHtmlTemplate("Artikel überprüfen - Gutscheinhaken", "Fehler beim setzen eines Gutscheinhakens", stringBuilder.ToString(), "");
        }
    }

    /// <summary>
    /// Maps only the cArtNr column of tArtikel; the setter is marked UsedImplicitly because no code
    /// here assigns it.
    /// </summary>
    [Table("tArtikel", Schema = "dbo")]
    internal class ArtikelnummerEntity
    {
        [Column("cArtNr")]
        public string Artikelnummer { get; [UsedImplicitly] set; }
    }
}
