using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg2
{
    /// <summary>
    /// The templates of a template file of the format 2 (.vlg), converted on import: a ZIP archive whose entry
    /// <c>vlg2.json</c> lists the templates with their projects.
    /// </summary>
    public sealed class Vlg2ConversionZipRepository
    {
        private const string Verzeichnis = "vlg2.json";

        private readonly List<Vlg2ExportData> _vorlagen;

        /// <param name="name">The name the templates get where the file names none.</param>
        /// <exception cref="Vlg2ZipRepositoryCorruptedException">The content is no template file of the format 2.</exception>
        public Vlg2ConversionZipRepository(string name, byte[] content)
        {
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(content), ZipArchiveMode.Read))
                {
                    ZipArchiveEntry entry = zip.GetEntry(Verzeichnis) ?? throw new Vlg2ZipRepositoryCorruptedException($"Keine Vorlagendatei des Formats 2: {Verzeichnis} fehlt.");
                    using (var reader = new StreamReader(entry.Open(), Encoding.UTF8))
                    {
                        _vorlagen = JsonConvert.DeserializeObject<List<Vlg2ExportData>>(reader.ReadToEnd()) ?? new List<Vlg2ExportData>();
                    }
                }
            }
            catch (Vlg2ZipRepositoryCorruptedException)
            {
                throw;
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is JsonException || ex is IOException || ex is ArgumentException)
            {
                throw new Vlg2ZipRepositoryCorruptedException(ex.Message, ex);
            }

            foreach (Vlg2ExportData vorlage in _vorlagen)
            {
                vorlage.Name = string.IsNullOrEmpty(vorlage.Name) ? name : vorlage.Name;
            }
        }

        public IEnumerable<Vlg2ExportData> FindAll() => _vorlagen;
    }
}
