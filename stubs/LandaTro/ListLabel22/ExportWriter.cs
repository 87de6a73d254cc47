// Stand-in for List & Label 22 (the report engine behind JalteVan): what an export writes. No layout is rendered: the file holds the variables and the rows of the data member's table, as lines "name: value", in a plain file of the target's type.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using evrilix.ListLabel22.DataProviders;

namespace evrilix.ListLabel22
{
    internal static class ExportWriter
    {
        public static void Write(ExportConfiguration configuration, VariableCollection variables, IDataProvider data, string dataMember)
        {
            var zeilen = variables.Cast<Variable>().Select(v => new KeyValuePair<string, object>(v.Name, v.Value)).ToList();
            var zeilenDerTabelle = Zeilen(data, dataMember);

            string datei = configuration.ExportFile;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(datei)));
            // The rows read above: a record's fields are read once (a row reads each field through its getters).
            IEnumerable<string> text = Text(zeilen, zeilenDerTabelle);

            switch (configuration.ExportTarget)
            {
                case LlExportTarget.Pdf:
                    File.WriteAllBytes(datei, LandaTro.CLandaTro.Pdf(text.ToArray()));
                    break;
                case LlExportTarget.Html:
                case LlExportTarget.Xhtml:
                case LlExportTarget.Mhtml:
                    var html = new StringBuilder("<html><body><table>");
                    foreach (var zeile in zeilen.Concat(zeilenDerTabelle.SelectMany(z => z)))
                        html.Append("<tr><td>").Append(WebUtility.HtmlEncode(zeile.Key)).Append("</td><td>").Append(WebUtility.HtmlEncode(System.Convert.ToString(zeile.Value))).Append("</td></tr>");
                    File.WriteAllText(datei, html.Append("</table></body></html>").ToString(), Encoding.UTF8);
                    break;
                case LlExportTarget.Xml:
                    new XElement("Export",
                        new XElement("Variablen", zeilen.Select(z => new XElement("Variable", new XAttribute("Name", z.Key), System.Convert.ToString(z.Value)))),
                        zeilenDerTabelle.Select(z => new XElement("Zeile", z.Select(s => new XElement("Feld", new XAttribute("Name", s.Key), System.Convert.ToString(s.Value))))))
                        .Save(datei);
                    break;
                default:
                    File.WriteAllLines(datei, text, Encoding.UTF8);
                    break;
            }
        }

        /// <summary>The variables and the rows of the data member's table as lines "name: value".</summary>
        public static IEnumerable<string> Text(VariableCollection variables, IDataProvider data, string dataMember)
        {
            var zeilen = variables.Cast<Variable>().Select(v => new KeyValuePair<string, object>(v.Name, v.Value));
            return Text(zeilen, Zeilen(data, dataMember));
        }

        private static List<string> Text(IEnumerable<KeyValuePair<string, object>> zeilen, List<List<KeyValuePair<string, object>>> zeilenDerTabelle)
        {
            return zeilen.Concat(zeilenDerTabelle.SelectMany(z => z)).Select(z => z.Key + ": " + z.Value).ToList();
        }

        private static List<List<KeyValuePair<string, object>>> Zeilen(IDataProvider data, string dataMember)
        {
            ITable tabelle = data == null ? null : data.GetTable(dataMember) ?? data.Tables.FirstOrDefault();
            return tabelle == null ? new List<List<KeyValuePair<string, object>>>()
                : tabelle.Rows.Select(row => row.Columns.Select(c => new KeyValuePair<string, object>(tabelle.TableName + "." + c.ColumnName, c.Content)).ToList()).ToList();
        }
    }
}
