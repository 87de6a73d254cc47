/*
 * Sits between a caller and the storage below, compressing item data with GZip on every write and
 * decompressing it on reads. Listings and deletes pass straight through, since listings carry no
 * data. Reads recognise compressed data by the GZip header bytes, so data stored uncompressed
 * comes back exactly as it was stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// Writes the data of the items compressed (GZip) and reads them back uncompressed; data that was stored
    /// uncompressed is read as it is.
    /// </summary>
    public sealed class CompressionRepositoryDecorator : IRepositoryStorage
    {
        private readonly IRepositoryStorage _inner;

        public CompressionRepositoryDecorator(IRepositoryStorage inner)
        {
            _inner = inner;
        }

        public IList<RepositoryItem> GetAllItems() => _inner.GetAllItems();

        public RepositoryItem GetItem(Guid id)
        {
            RepositoryItem item = _inner.GetItem(id);
            // 0x1F 0x8B is the GZip header signature; null data, data of two bytes or fewer, or
            // data without this header is returned unchanged.
            if (item?.Data != null && item.Data.Length > 2 && item.Data[0] == 0x1F && item.Data[1] == 0x8B)
            {
                using (var gzip = new GZipStream(new MemoryStream(item.Data), CompressionMode.Decompress))
                using (var ziel = new MemoryStream())
                {
                    gzip.CopyTo(ziel);
                    // The decompressed bytes replace the data on the item the storage below
                    // returned.
                    item.Data = ziel.ToArray();
                }
            }

            return item;
        }

        public void CreateOrUpdateItem(RepositoryItem item)
        {
            // Compressing into a copy leaves the caller's item holding its uncompressed bytes;
            // null data is passed on as null.
            RepositoryItem komprimiert = item.OhneDaten();
            if (item.Data != null)
            {
                using (var ziel = new MemoryStream())
                {
                    // leaveOpen keeps ziel usable after the GZipStream is disposed, and disposing
                    // it first flushes the last compressed block, so ToArray has to come after
                    // this inner using.
                    using (var gzip = new GZipStream(ziel, CompressionMode.Compress, true))
                    {
                        gzip.Write(item.Data, 0, item.Data.Length);
                    }

                    komprimiert.Data = ziel.ToArray();
                }
            }

            _inner.CreateOrUpdateItem(komprimiert);
        }

        public void DeleteItem(Guid id) => _inner.DeleteItem(id);
    }
}
