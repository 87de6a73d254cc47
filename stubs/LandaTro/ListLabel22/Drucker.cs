// Stand-in for List & Label 22 (the report engine behind JalteVan): the printer (a device, not rebuilt). Each print job is kept as a text file in the folder $LISTLABEL_DRUCKORDNER (else ListLabelDrucker in the temp folder): the printer, the copies and the lines that an export to text writes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using evrilix.ListLabel22.DataProviders;

namespace evrilix.ListLabel22
{
    internal static class Drucker
    {
        public static string Ordner => Environment.GetEnvironmentVariable("LISTLABEL_DRUCKORDNER") is string ordner && ordner.Length > 0
            ? ordner : Path.Combine(Path.GetTempPath(), "ListLabelDrucker");

        public static void Drucke(string drucker, int kopien, VariableCollection variables, IDataProvider data, string dataMember)
        {
            string name = string.IsNullOrEmpty(drucker) ? "Standarddrucker" : drucker;
            Directory.CreateDirectory(Ordner);
            var text = new List<string> { "Drucker: " + name, "Kopien: " + kopien };
            text.AddRange(ExportWriter.Text(variables, data, dataMember));
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            File.WriteAllLines(Path.Combine(Ordner, name + "-" + Guid.NewGuid().ToString("N") + ".txt"), text, Encoding.UTF8);
        }
    }
}
