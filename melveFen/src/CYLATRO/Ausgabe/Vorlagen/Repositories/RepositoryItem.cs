using System;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// One item of the template repository: its descriptor (the item's metadata, for a template the whole template, as
    /// JSON) and its data (a project's or an attachment's file; null where the item has none, or where a listing left
    /// it out).
    /// </summary>
    public sealed class RepositoryItem
    {
        public Guid Id { get; set; }

        public RepositoryItemTyp Typ { get; set; }

        public int VorlagensettypId { get; set; }

        public string Descriptor { get; set; }

        public byte[] Data { get; set; }

        public DateTime Geaendert { get; set; }

        /// <summary>A copy without the data.</summary>
        public RepositoryItem OhneDaten() => new RepositoryItem { Id = Id, Typ = Typ, VorlagensettypId = VorlagensettypId, Descriptor = Descriptor, Geaendert = Geaendert };
    }
}
