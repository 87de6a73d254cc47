using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Writes a stock file (Amazon's flat file): the field ids as the header line, then one line an item, the values
    /// separated by tabs (tabs and line breaks inside a value become spaces). The file goes into the folder CYLATRO/Amazon
    /// in the temp folder (chosen, README), named after the table (the group) and the time.
    /// </summary>
    public class LagerbestandsdateiCreator : ILagerbestandsdateiCreator
    {
        public string Create(DataTable vorlage)
        {
            var datei = new StringBuilder();
            datei.Append(string.Join("\t", vorlage.Columns.Cast<DataColumn>().Select(column => column.ColumnName))).Append("\r\n");
            foreach (DataRow row in vorlage.Rows)
            {
                datei.Append(string.Join("\t", row.ItemArray.Select(wert => Convert.ToString(wert).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ')))).Append("\r\n");
            }
            string ordner = Path.Combine(Path.GetTempPath(), "CYLATRO", "Amazon");
            Directory.CreateDirectory(ordner);
            string name = string.Concat((vorlage.TableName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff")).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            string pfad = Path.Combine(ordner, name + ".txt");
            File.WriteAllText(pfad, datei.ToString(), Encoding.UTF8);
            return pfad;
        }
    }
}
