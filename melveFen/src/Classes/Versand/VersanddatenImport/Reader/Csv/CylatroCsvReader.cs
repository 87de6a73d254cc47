using System;
using System.IO;
using System.Text;
using LumenWorks.Framework.IO.Csv;

namespace melveFen.Classes.Versand.VersanddatenImport.Reader.Csv
{
    /// <summary>
    /// Liest eine CSV-Datei Datensatz für Datensatz und meldet jeden über <see cref="HandleDataset"/>; die ersten
    /// <see cref="HeaderSize"/> Zeilen (Kopfzeilen) werden übersprungen. Felder in Anführungszeichen dürfen das
    /// Trennzeichen und Zeilenumbrüche enthalten.
    /// </summary>
    public class CylatroCsvReader
    {
        public event EventHandler<HandleDatasetEventArgs> HandleDataset;

        public char Delimiter { get; set; } = ';';

        /// <summary>Die Zahl der Zeilen vor dem ersten Datensatz.</summary>
        public int HeaderSize { get; set; }

        public void Parse(string fileName, Encoding encoding)
        {
            using (var reader = new StreamReader(fileName, encoding, true))
            {
                for (var i = 0; i < HeaderSize && reader.ReadLine() != null; i++)
                {
                }

                using (var csv = new CsvReader(reader, false, Delimiter, '"', '"', '\0', ValueTrimmingOptions.None))
                {
                    csv.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;
                    while (csv.ReadNextRecord())
                    {
                        var dataset = new string[csv.FieldCount];
                        csv.CopyCurrentRecordTo(dataset);
                        HandleDataset?.Invoke(this, new HandleDatasetEventArgs(dataset));
                    }
                }
            }
        }
    }
}
