using System;
using System.Collections.Generic;
using System.IO;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// Keeps the data of the items read in a folder of this computer, one file per item and change, so that an item not
    /// changed since is read from there and not from the repository below.
    /// </summary>
    public sealed class CachingRepositoryDecorator : IRepositoryStorage
    {
        private readonly string _cachePath;
        private readonly IRepositoryStorage _inner;
        private readonly Dictionary<Guid, RepositoryItem> _liste = new Dictionary<Guid, RepositoryItem>();

        public CachingRepositoryDecorator(string cachePath, IRepositoryStorage inner)
        {
            _cachePath = cachePath;
            _inner = inner;
        }

        /// <summary>The folder of the user's local application data that the cache uses.</summary>
        public static string GetDefaultCachePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CYLATRO", "Vorlagencache");
        }

        public IList<RepositoryItem> GetAllItems()
        {
            IList<RepositoryItem> items = _inner.GetAllItems();
            _liste.Clear();
            foreach (RepositoryItem item in items)
            {
                _liste[item.Id] = item;
            }

            return items;
        }

        public RepositoryItem GetItem(Guid id)
        {
            if (_liste.TryGetValue(id, out RepositoryItem bekannt))
            {
                string datei = CacheDatei(bekannt);
                if (File.Exists(datei))
                {
                    RepositoryItem item = bekannt.OhneDaten();
                    item.Data = File.ReadAllBytes(datei);
                    return item;
                }
            }

            RepositoryItem gelesen = _inner.GetItem(id);
            if (gelesen != null)
            {
                Schreiben(gelesen);
            }

            return gelesen;
        }

        public void CreateOrUpdateItem(RepositoryItem item)
        {
            _inner.CreateOrUpdateItem(item);
            Schreiben(item);
        }

        public void DeleteItem(Guid id)
        {
            _inner.DeleteItem(id);
            _liste.Remove(id);
        }

        private void Schreiben(RepositoryItem item)
        {
            _liste[item.Id] = item.OhneDaten();
            if (item.Data == null)
            {
                return;
            }

            try
            {
                Directory.CreateDirectory(_cachePath);
                File.WriteAllBytes(CacheDatei(item), item.Data);
            }
            catch (IOException)
            {
                // Without its cache the repository reads from below.
            }
            catch (UnauthorizedAccessException)
            {
                // Same.
            }
        }

        private string CacheDatei(RepositoryItem item) => Path.Combine(_cachePath, $"{item.Id:N}_{item.Geaendert.Ticks}");
    }
}
