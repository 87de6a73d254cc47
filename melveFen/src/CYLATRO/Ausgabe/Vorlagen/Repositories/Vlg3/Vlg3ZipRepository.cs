/*
 * Keeps the items of a template file in memory, keyed by id. Reading a file means parsing
 * vlg3.json, the list of items, and then filling each item's Data from its entry daten/{id}.
 * ToArray builds the same layout anew from the dictionary. With a file name, Dispose writes the
 * whole archive to that file. Without one, the content is only available through ToArray.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3
{
    /// <summary>
    /// The items of a template file (.vlg3): a ZIP archive holding the list of items (<c>vlg3.json</c>) and the data of
    /// each item (<c>daten/{id}</c>). A file to write is written when the repository is disposed.
    /// </summary>
    public sealed class Vlg3ZipRepository : IRepositoryStorage, IDisposable
    {
        internal const string Verzeichnis = "vlg3.json";

        private readonly string _dateiname;
        /// <summary>
        /// One item per id; a later item with the same id replaces an earlier one.
        /// </summary>
        private readonly Dictionary<Guid, RepositoryItem> _items = new Dictionary<Guid, RepositoryItem>();

        /// <summary>Reads the items of the file's content.</summary>
        /// <exception cref="InvalidDataException">The content is no template file.</exception>
        public Vlg3ZipRepository(byte[] content)
        {
            // This repository has no file name, so Dispose writes nothing.
            Lesen(new MemoryStream(content));
        }

        /// <summary>A file to write; without <paramref name="overwriteFile"/> the items of an existing file are kept.</summary>
        public Vlg3ZipRepository(string dateiname, bool overwriteFile)
        {
            _dateiname = dateiname;
            // With overwriteFile set, the repository starts empty and Dispose replaces the file
            // completely.
            if (!overwriteFile && File.Exists(dateiname))
            {
                Lesen(new MemoryStream(File.ReadAllBytes(dateiname)));
            }
        }

        /// <summary>
        /// Lists the items through OhneDaten, the same form written to vlg3.json; GetItem below
        /// returns the stored object itself, so changing it changes the repository.
        /// </summary>
        public IList<RepositoryItem> GetAllItems() => _items.Values.Select(item => item.OhneDaten()).ToList();

        public RepositoryItem GetItem(Guid id) => _items.TryGetValue(id, out RepositoryItem item) ? item : null;

        /// <summary>
        /// Stores the caller's object itself, replacing any item with the same id.
        /// </summary>
        public void CreateOrUpdateItem(RepositoryItem item) => _items[item.Id] = item;

        /// <summary>
        /// An unknown id is ignored.
        /// </summary>
        public void DeleteItem(Guid id) => _items.Remove(id);

        public void Dispose()
        {
            if (_dateiname != null)
            {
                // Rewrites the whole archive on every Dispose.
                File.WriteAllBytes(_dateiname, ToArray());
            }
        }

        /// <summary>The template file's content.</summary>
        public byte[] ToArray()
        {
            using (var inhalt = new MemoryStream())
            {
                // leaveOpen keeps inhalt usable, and the inner using must end before ToArray,
                // because the archive is only complete once it is disposed.
                using (var zip = new ZipArchive(inhalt, ZipArchiveMode.Create, true))
                {
                    Schreiben(zip, Verzeichnis, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(_items.Values.Select(item => item.OhneDaten()).ToList())));
                    // Items without data get no entry and read back with their Data as stored in
                    // the list.
                    foreach (RepositoryItem item in _items.Values.Where(item => item.Data != null))
                    {
                        // The format "N" writes the Guid as 32 hex digits without hyphens, the
                        // same name Lesen looks up.
                        Schreiben(zip, $"daten/{item.Id:N}", item.Data);
                    }
                }

                return inhalt.ToArray();
            }
        }

        /// <summary>An empty template file to fill and read with <see cref="ToArray"/>.</summary>
        public Vlg3ZipRepository()
        {
        }

        private void Lesen(Stream stream)
        {
            ZipArchive zip;
            try
            {
                // Any failure to open the archive reaches the caller as an InvalidDataException,
                // either the original one or one wrapping the other exception.
                zip = new ZipArchive(stream, ZipArchiveMode.Read);
            }
            catch (InvalidDataException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new InvalidDataException(ex.Message, ex);
            }

            using (zip)
            {
                // An archive without vlg3.json is rejected as no template file.
                ZipArchiveEntry verzeichnis = zip.GetEntry(Verzeichnis) ?? throw new InvalidDataException($"Keine Vorlagendatei: {Verzeichnis} fehlt.");
                List<RepositoryItem> items;
                using (var reader = new StreamReader(verzeichnis.Open(), Encoding.UTF8))
                {
                    items = JsonConvert.DeserializeObject<List<RepositoryItem>>(reader.ReadToEnd());
                }

                foreach (RepositoryItem item in items)
                {
                    // An item whose data entry is missing keeps the Data it has from the list.
                    ZipArchiveEntry daten = zip.GetEntry($"daten/{item.Id:N}");
                    if (daten != null)
                    {
                        using (Stream quelle = daten.Open())
                        using (var ziel = new MemoryStream())
                        {
                            quelle.CopyTo(ziel);
                            item.Data = ziel.ToArray();
                        }
                    }

                    // A later item with the same id replaces the earlier one.
                    _items[item.Id] = item;
                }
            }
        }

        private static void Schreiben(ZipArchive zip, string name, byte[] daten)
        {
            using (Stream ziel = zip.CreateEntry(name).Open())
            {
                ziel.Write(daten, 0, daten.Length);
            }
        }
    }
}
