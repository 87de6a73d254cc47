/*
 * Serves the template repository to List & Label: item ids are Guid strings, a load writes the
 * stored project bytes into the engine's stream, and a save copies the engine's stream into the
 * item's project content, creating metadata for an id the repository lacks.
 */
using System;
using System.IO;
using System.Threading;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using evrilix.Reporting.Repository;

namespace CYLATRO.Ausgabe.ListAndLabel
{
    /// <summary>
    /// The template repository as List &amp; Label's repository: its projects and attachments by their id.
    /// </summary>
    public sealed class ListLabelRepositoryAdapter : IRepository
    {
        private readonly IVorlageRepository _repository;

        /// <param name="vorlage">The item whose project the engine opens.</param>
        public ListLabelRepositoryAdapter(IVorlageRepository repository, IVorlageMetadata vorlage)
        {
            _repository = repository;
            Vorlage = vorlage;
        }

        public IVorlageMetadata Vorlage { get; }

        /// <summary>
        /// A malformed id returns false instead of throwing, because TryParse fails before any
        /// lookup.
        /// </summary>
        public bool ContainsItem(string itemId) => Guid.TryParse(itemId, out Guid id) && _repository.GetItem(id) != null;

        public void LoadItem(string itemId, Stream destination, CancellationToken cancelToken)
        {
            // Guid.Parse throws on a malformed id; content that is missing writes nothing, so the
            // engine receives an empty project.
            byte[] content = _repository.GetContent(Guid.Parse(itemId)) ?? new byte[0];
            destination.Write(content, 0, content.Length);
        }

        public void CreateOrUpdateItem(evrilix.Reporting.Repository.RepositoryItem item, string userData, Stream sourceStream)
        {
            Guid id = Guid.Parse(item.InternalID);
            // An unknown id gets new metadata named by the item's descriptor; with no Vorlage its
            // set type id is 0.
            IVorlageMetadata metadata = _repository.GetItem(id) ?? new VorlageMetadata { UniqueId = id, Name = item.Descriptor, VorlagensettypId = Vorlage?.VorlagensettypId ?? 0 };
            using (var content = new MemoryStream())
            {
                sourceStream.CopyTo(content);
                metadata.Touch();
                _repository.SetContent(metadata, RepositoryItemTyp.Projekt, content.ToArray());
            }
        }
    }
}
