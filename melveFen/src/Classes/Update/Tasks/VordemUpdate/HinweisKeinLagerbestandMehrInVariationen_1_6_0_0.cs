/*
 * Reads the rows of the HinweisKeinLagerbestandMehrInVariationen select query into Artikel
 * objects. When there are any, it shows them as an HTML table in an update message and writes the
 * same rows as a semicolon-separated .csv file to the message framework's storage stream.
 * Headlines supplies the column titles to both outputs, and GenerateMessage and WriteExportFile
 * must write each row's values in that same order. When the query returns no rows, neither a
 * message nor a file is produced.
 */
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using prireTec;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    internal class HinweisKeinLagerbestandMehrInVariationen_1_6_0_0 : IPreVersionedUpdateTask
    {
        /// <summary>
        /// Each Column attribute names the query result column that the property stands for, for
        /// example kArtikel for ArtikelId.
        /// </summary>
        private class Artikel
        {
            [Column("kArtikel")]
            public int ArtikelId { get; set; }

            [Column("cArtNr")]
            public string Artikelnummer { get; set; }

            [Column("kEigenschaft")]
            public int VariationsId { get; set; }

            [Column("Variationsname")]
            public string VariationsName { get; set; }

            [Column("kEigenschaftWert")]
            public int VariationsWertId { get; set; }

            [Column("Variationswert")]
            public string VariationsWertName { get; set; }

            [Column("fLagerbestand")]
            public int Lagerbestand { get; set; }
        }

        /// <summary>
        /// The order of these titles is the column order of both the HTML table and the CSV file.
        /// Adding or moving a title needs the same change in both row writers.
        /// </summary>
        private static readonly List<string> Headlines = new List<string>
        {
            "Id",
            "Artikelnummer",
            "Variationsnameid",
            "Variationsname",
            "Variationswertid",
            "Variationswert",
            "Lagerbestand"
        };

        public int Sort => 100;

        public Version StartVersion => new Version(1, 6, 0, 0);

        /// <summary>
        /// Builds only the tr rows: one header row from Headlines, then one row per article. No
        /// table element is written here; the result is the last argument to
        /// SetMessageWithStandardHtmlTemplate.
        /// </summary>
        private static string GenerateMessage(IEnumerable<Artikel> anzuzeigendeArtikel)
        {
            var message = new StringBuilder();
            message.Append("<tr>");
            foreach (var headline in Headlines)
            {
                AppendHeaderCell(message, headline);
            }
            message.AppendLine("</tr>");
            foreach (var artikel in anzuzeigendeArtikel)
            {
                message.Append("<tr>");
                AppendCell(message, artikel.ArtikelId);
                AppendCell(message, artikel.Artikelnummer);
                AppendCell(message, artikel.VariationsId);
                AppendCell(message, artikel.VariationsName);
                AppendCell(message, artikel.VariationsWertId);
                AppendCell(message, artikel.VariationsWertName);
                AppendCell(message, artikel.Lagerbestand);
                message.AppendLine("</tr>");
            }
            return message.ToString();
        }

        private static void AppendCell<T>(StringBuilder message, T value)
        {
            message.Append("<td>");
            // Values are HTML-encoded, so names containing HTML characters appear in the
            // table as written.
            message.Append(System.Net.WebUtility.HtmlEncode(Convert.ToString(value)));
            message.Append("</td>");
        }

        /// <summary>
        /// Quotes a CSV field only when it contains a semicolon, a quote or a line break, and
        /// doubles any inner quotes. For example, a;b becomes "a;b" and say "hi" becomes "say
        /// ""hi""", while 42 stays 42.
        /// </summary>
        private static string CsvField(object value)
        {
            var text = Convert.ToString(value);
            // A null value is returned as null, and string.Join writes it as an empty field.
            if (text == null || text.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// The header text is appended without encoding; only the fixed Headlines strings are
        /// passed here.
        /// </summary>
        private static void AppendHeaderCell<T>(StringBuilder message, T value)
        {
            message.Append("<th>");
            message.Append(value);
            message.Append("</th>");
        }

        private static void WriteExportFile(Stream stream, Encoding encoding, IEnumerable<Artikel> anzuzeigendeArtikel)
        {
            // Disposing the StreamWriter flushes it and also closes the stream obtained from
            // GetStorageStream.
            using (var sw = new StreamWriter(stream, encoding))
            {
                // The first line holds the titles joined by semicolons, e.g.
                // Id;Artikelnummer;Variationsnameid;…
                sw.WriteLine(string.Join(";", Headlines));
                foreach (var artikel in anzuzeigendeArtikel)
                {
                    // Fields containing a semicolon, quote or line break are quoted, so they stay
                    // in their own column.
                    sw.WriteLine(string.Join(";", new object[] {
                        artikel.ArtikelId,
                        artikel.Artikelnummer,
                        artikel.VariationsId,
                        artikel.VariationsName,
                        artikel.VariationsWertId,
                        artikel.VariationsWertName,
                        artikel.Lagerbestand
                    }.Select(CsvField)));
                }
            }
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, IntPtr owner)
        {
            using (var connection = DB.ConnectionFactory())
            {
                connection.Open();
                var anzuzeigendeArtikel = connection.Query<Artikel>(DatabaseUpdateMessages.HinweisKeinLagerbestandMehrInVariationen_Select_Query);
                // An empty result ends the task before any message or file is created.
                if (!anzuzeigendeArtikel.Any())
                {
                    return;
                }
                meldungsFramework.SetMessageWithStandardHtmlTemplate(
                    Resources.UpdateResources.HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_Produkt_Bereich,
                    Resources.UpdateResources.HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_HeadLine,
                    Resources.UpdateResources.HinweisKeinLagerbestandMehrInVariationen_UpdateMessage_Text,
                    GenerateMessage(anzuzeigendeArtikel)
                );
                // The file name comes from a resource, with .csv as its extension.
                WriteExportFile(
                    meldungsFramework.GetStorageStream(Resources.UpdateResources.HinweisKeinLagerbestandMehrInVariationen_ExportedFileName, ".csv"),
                    Encoding.UTF8,
                    anzuzeigendeArtikel
                );
            }
        }
    }
}
