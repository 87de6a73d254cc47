/*
 * Holds writes and deletes in an ordered list of id and item pairs until Commit replays them on
 * the storage below. Reads lay that list over the storage's own items. For example, writing item A
 * and then deleting it makes GetAllItems leave A out and GetItem(A) return null, while the storage
 * below still holds A until Commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// Holds back the writes and deletes until <see cref="Commit"/> hands them on in their order; until then the reads
    /// see them already.
    /// </summary>
    public sealed class TransactionRepositoryDecorator : IRepositoryStorage
    {
        private readonly IRepositoryStorage _inner;
        /// <summary>
        /// A null item marks a delete. Entries for the same id are all kept in their order, so the
        /// last one decides what reads see.
        /// </summary>
        private readonly List<KeyValuePair<Guid, RepositoryItem>> _ausstehend = new List<KeyValuePair<Guid, RepositoryItem>>();

        public TransactionRepositoryDecorator(IRepositoryStorage inner)
        {
            _inner = inner;
        }

        public IList<RepositoryItem> GetAllItems()
        {
            Dictionary<Guid, RepositoryItem> items = _inner.GetAllItems().ToDictionary(item => item.Id);
            foreach (KeyValuePair<Guid, RepositoryItem> aenderung in _ausstehend)
            {
                if (aenderung.Value == null)
                {
                    items.Remove(aenderung.Key);
                }
                else
                {
                    // Pending writes are listed without their data, as the interface promises for
                    // listings.
                    items[aenderung.Key] = aenderung.Value.OhneDaten();
                }
            }

            return items.Values.ToList();
        }

        public RepositoryItem GetItem(Guid id)
        {
            int index = _ausstehend.FindLastIndex(aenderung => aenderung.Key == id);
            // The last pending entry wins: the item as written, with its data, or null after a
            // delete.
            return index >= 0 ? _ausstehend[index].Value : _inner.GetItem(id);
        }

        public void CreateOrUpdateItem(RepositoryItem item)
        {
            _ausstehend.Add(new KeyValuePair<Guid, RepositoryItem>(item.Id, item));
        }

        public void DeleteItem(Guid id)
        {
            _ausstehend.Add(new KeyValuePair<Guid, RepositoryItem>(id, null));
        }

        /// <summary>Hands the writes and deletes held back on to the repository below.</summary>
        public void Commit()
        {
            foreach (KeyValuePair<Guid, RepositoryItem> aenderung in _ausstehend)
            {
                if (aenderung.Value == null)
                {
                    _inner.DeleteItem(aenderung.Key);
                }
                else
                {
                    _inner.CreateOrUpdateItem(aenderung.Value);
                }
            }

            // The list is cleared only after every change has been handed on; if an inner call
            // throws, all entries stay and a later Commit starts again from the first.
            _ausstehend.Clear();
        }
    }
}
