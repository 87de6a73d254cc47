/*
 * Keeps templates, building blocks, binary items and projects as items of an IRepositoryStorage.
 * Each item holds a JSON descriptor and, for projects and binary items, its bytes. With
 * ReplaceGuids, each template read gets fresh ids for itself and its projects, and _neueIds maps
 * every fresh id back to the stored one, so GetItem and GetContent still find the stored item.
 * CreateOrUpdateVorlage copies from another repository in a set order: the projects, then the
 * template, then optionally the building blocks and binary items of its type, and last the
 * duplicates marked to be replaced. Dispose passes on to the storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using Newtonsoft.Json;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3
{
    /// <summary>
    /// The templates, building blocks, attachments and projects of the format 3, kept as items of a storage (the
    /// database through its decorators, or a template file). Read from a template file to import it
    /// (<see cref="ReplaceGuids"/>), each template and its projects get new ids, so that a file imported twice gives two
    /// templates.
    /// </summary>
    public sealed class Vlg3VorlageRepository : IVorlageRepository, IDisposable
    {
        /// <summary>
        /// Auto writes a type name wherever an object's runtime type differs from its declared
        /// type, so such members read back as the same class; reading and writing must use these
        /// same settings.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        private readonly IRepositoryStorage _storage;
        /// <summary>
        /// Maps each fresh id to the stored id; it only grows, by one entry per template and
        /// project read while ReplaceGuids is set.
        /// </summary>
        private readonly Dictionary<Guid, Guid> _neueIds = new Dictionary<Guid, Guid>();

        public Vlg3VorlageRepository(IRepositoryStorage storage)
        {
            _storage = storage;
        }

        /// <summary>Templates and their projects read get new ids.</summary>
        public bool ReplaceGuids { get; set; }

        /// <summary>The templates read are standard templates (made in this program, not imported).</summary>
        public bool IsStandardVorlage { get; set; }

        /// <summary>The building blocks and attachments of this file that the target holds already, and which of them it replaces.</summary>
        public Vlg3Duplicates Vlg3Duplicates { get; set; }

        public IList<IVorlage> GetAllVorlagen()
        {
            // Every call deserializes anew, so with ReplaceGuids two calls give the same template
            // two different ids.
            return Items(RepositoryItemTyp.Vorlage).Select(item => (IVorlage)LeseVorlage(item)).ToList();
        }

        public IList<IVorlage> GetAllVorlagen(Vorlagentypen vorlagentyp, Vorlagensettyp vorlagensettyp)
        {
            // Filters after reading all templates, so the filter also pays for the id replacement
            // of every template.
            return GetAllVorlagen().Where(vorlage => vorlage.Vorlagentyp == vorlagentyp && vorlage.VorlagensettypId == vorlagensettyp.Id).ToList();
        }

        public IVorlageMetadata GetItem(Guid id)
        {
            // Quelle turns a fresh id back into the stored one; ids this repository did not make
            // are looked up unchanged.
            RepositoryItem item = _storage.GetAllItems().FirstOrDefault(candidate => candidate.Id == Quelle(id));
            if (item == null)
            {
                return null;
            }

            VorlageMetadata metadata = item.Typ == RepositoryItemTyp.Vorlage ? LeseVorlage(item) : JsonConvert.DeserializeObject<VorlageMetadata>(item.Descriptor, JsonSettings);
            // The caller gets back the id it asked with, even for a template whose LeseVorlage
            // just gave it yet another fresh id.
            metadata.UniqueId = id;
            return metadata;
        }

        /// <summary>
        /// Null where the storage has no item with that id.
        /// </summary>
        public byte[] GetContent(Guid id) => _storage.GetItem(Quelle(id))?.Data;

        public void SetContent(IVorlageMetadata metadata, RepositoryItemTyp typ, byte[] content)
        {
            // The descriptor keeps only the five basic fields, so this suits projects and other
            // plain items, not templates; the item's Geaendert is always the time of writing.
            _storage.CreateOrUpdateItem(new RepositoryItem
            {
                Id = metadata.UniqueId,
                Typ = typ,
                VorlagensettypId = metadata.VorlagensettypId,
                Descriptor = JsonConvert.SerializeObject(new VorlageMetadata { UniqueId = metadata.UniqueId, Name = metadata.Name, Origin = metadata.Origin, VorlagensettypId = metadata.VorlagensettypId, Geaendert = metadata.Geaendert }, JsonSettings),
                Data = content,
                Geaendert = DateTime.Now
            });
        }

        public void CreateOrUpdateVorlage(IVorlage vorlage, IVorlageRepository quelle, bool mitAbhaengigkeiten = false)
        {
            // The condition ignores the project itself: it is true for all projects when the
            // source is another repository, and false for all when the source is this one. GetItem
            // returns the id asked for, so each project is written under the template's id for it,
            // which may be a fresh one.
            foreach (Guid projekt in Projekte(vorlage).Where(projekt => !ReferenceEquals(quelle, this)))
            {
                // Where the source has no such item, metadata is made from the template's name and
                // type, and the content becomes an empty array.
                IVorlageMetadata metadata = quelle.GetItem(projekt) ?? new VorlageMetadata { UniqueId = projekt, Name = vorlage.Name, VorlagensettypId = vorlage.VorlagensettypId, Origin = vorlage.Origin };
                SetContent(metadata, RepositoryItemTyp.Projekt, quelle.GetContent(projekt) ?? new byte[0]);
            }

            // The template is written after its projects, so its references already resolve when
            // it lands.
            Schreiben(vorlage, RepositoryItemTyp.Vorlage, vorlage.VorlagensettypId);

            if (mitAbhaengigkeiten)
            {
                // ZumTyp admits items of the template's own type and of any group above it.
                foreach (IVorlageBaustein baustein in quelle.GetAllBausteine().Where(baustein => ZumTyp(baustein.VorlagensettypId, vorlage.Vorlagensettyp)))
                {
                    CreateOrUpdateBaustein(baustein, quelle);
                }

                foreach (IVorlageBinaer binaer in quelle.GetAllVorlagenBinaer().Where(binaer => ZumTyp(binaer.VorlagensettypId, vorlage.Vorlagensettyp)))
                {
                    // Data is not part of the descriptor, so the bytes are read from the source
                    // before writing; binary items keep their ids, so no mapping is needed.
                    binaer.Data = quelle.GetContent(binaer.UniqueId);
                    CreateOrUpdateVorlageBinaer(binaer);
                }
            }

            // Runs last, so a duplicate marked Ersetzen ends up as the file's item, even where the
            // dependency step above has just written it.
            if (quelle is Vlg3VorlageRepository datei && datei.Vlg3Duplicates != null)
            {
                foreach (Vlg3Duplicate duplikat in datei.Vlg3Duplicates.Duplicates.Where(duplikat => duplikat.Ersetzen))
                {
                    // The raw item with its data is read by its unmapped id, since building blocks
                    // and binary items keep their ids.
                    RepositoryItem item = datei._storage.GetItem(duplikat.Quelle.UniqueId);
                    if (item != null)
                    {
                        _storage.CreateOrUpdateItem(item);
                    }
                }
            }
        }

        public void DeleteVorlage(IVorlage vorlage)
        {
            // The template's projects are deleted first; a project that another template also
            // names is deleted with it.
            foreach (Guid projekt in Projekte(vorlage))
            {
                _storage.DeleteItem(projekt);
            }

            _storage.DeleteItem(vorlage.UniqueId);
        }

        public IList<IVorlageBinaer> GetAllVorlagenBinaer()
        {
            // Data is not part of the descriptor, so each binary item comes back with null Data
            // until it is read through GetContent.
            return Items(RepositoryItemTyp.Binaer).Select(item => (IVorlageBinaer)JsonConvert.DeserializeObject<VorlageBinaer>(item.Descriptor, JsonSettings)).ToList();
        }

        public void CreateOrUpdateVorlageBinaer(IVorlageBinaer vorlageBinaer)
        {
            RepositoryItem item = Item(vorlageBinaer, RepositoryItemTyp.Binaer, vorlageBinaer.VorlagensettypId);
            // Where the caller gives no bytes, the stored ones are kept; an item without stored
            // bytes gets an empty array.
            item.Data = vorlageBinaer.Data ?? GetContent(vorlageBinaer.UniqueId) ?? new byte[0];
            _storage.CreateOrUpdateItem(item);
        }

        public void DeleteVorlageBinaer(IVorlageBinaer vorlageBinaer) => _storage.DeleteItem(vorlageBinaer.UniqueId);

        public IList<IVorlageBaustein> GetAllBausteine()
        {
            return Items(RepositoryItemTyp.Baustein).Select(item => (IVorlageBaustein)JsonConvert.DeserializeObject<VorlageBaustein>(item.Descriptor, JsonSettings)).ToList();
        }

        public void CreateOrUpdateBaustein(IVorlageBaustein baustein, IVorlageBausteinRepository quelle)
        {
            // The project is copied only from another repository that can also hand out projects;
            // from this one it is already in place.
            if (baustein.ListLabel != null && !ReferenceEquals(quelle, this) && quelle is IVorlageRepository projekte)
            {
                IVorlageMetadata metadata = projekte.GetItem(baustein.ListLabel.UniqueId) ?? new VorlageMetadata { UniqueId = baustein.ListLabel.UniqueId, Name = baustein.Name, VorlagensettypId = baustein.VorlagensettypId };
                SetContent(metadata, RepositoryItemTyp.Projekt, projekte.GetContent(baustein.ListLabel.UniqueId) ?? new byte[0]);
            }

            Schreiben(baustein, RepositoryItemTyp.Baustein, baustein.VorlagensettypId);
        }

        public void DeleteBaustein(IVorlageBaustein baustein)
        {
            // A building block's own project goes with it.
            if (baustein.ListLabel != null)
            {
                _storage.DeleteItem(baustein.ListLabel.UniqueId);
            }

            _storage.DeleteItem(baustein.UniqueId);
        }

        /// <summary>
        /// Only a disposable storage is disposed; for a Vlg3ZipRepository with a file name, this is
        /// when the file gets written.
        /// </summary>
        public void Dispose()
        {
            (_storage as IDisposable)?.Dispose();
        }

        /// <summary>True where an item of the type <paramref name="vorlagensettypId"/> serves the templates of <paramref name="typ"/> (its own type or a group above it).</summary>
        internal static bool ZumTyp(int vorlagensettypId, Vorlagensettyp typ)
        {
            // Converts the number through the type's own explicit conversion; a null result counts
            // as no match.
            Vorlagensettyp eigener = (Vorlagensettyp)vorlagensettypId;
            // Example: for a template type T inside group G, an item of type G matches, because G
            // has children, is among GetAll, and Enthaelt finds T below it.
            return eigener != null && (eigener == typ || eigener.Children.Any() && Vorlagensettyp.GetAll().Any(gruppe => gruppe == eigener && Enthaelt(gruppe, typ)));
        }

        /// <summary>
        /// Searches the children depth-first, at every level.
        /// </summary>
        private static bool Enthaelt(Vorlagensettyp gruppe, Vorlagensettyp typ) => gruppe.Children.Any(child => child == typ || Enthaelt(child, typ));

        private IEnumerable<RepositoryItem> Items(RepositoryItemTyp typ) => _storage.GetAllItems().Where(item => item.Typ == typ);

        private Vorlage LeseVorlage(RepositoryItem item)
        {
            var vorlage = JsonConvert.DeserializeObject<Vorlage>(item.Descriptor, JsonSettings);
            // Standard templates shipped with the program are marked as made in it (Wawi),
            // whatever origin the file holds.
            if (IsStandardVorlage)
            {
                vorlage.Origin = VorlageOrigin.Wawi;
            }

            if (ReplaceGuids)
            {
                vorlage.UniqueId = NeueId(vorlage.UniqueId);
                // Each project object found on the four ways of output gets a fresh id, and its
                // old id is kept so GetContent can still find the bytes.
                foreach (VorlageListLabel projekt in new[] { vorlage.Drucken.ListLabel, vorlage.Mailen.ListLabel, vorlage.Speichern.ListLabel, vorlage.Exportieren.ListLabel }.Where(projekt => projekt != null).Distinct())
                {
                    projekt.UniqueId = NeueId(projekt.UniqueId);
                }
            }

            return vorlage;
        }

        private Guid NeueId(Guid alt)
        {
            Guid neu = Guid.NewGuid();
            // The key is the new id and the value the old one, which is the direction Quelle looks
            // up.
            _neueIds[neu] = alt;
            return neu;
        }

        private Guid Quelle(Guid id) => _neueIds.TryGetValue(id, out Guid alt) ? alt : id;

        private static IEnumerable<Guid> Projekte(IVorlage vorlage)
        {
            // Ways of output may be null here, unlike in LeseVorlage. Distinct makes a shared
            // project appear once: if Drucken and Mailen share A and Speichern has B, the result
            // is A, B.
            return new[] { vorlage.Drucken?.ListLabel, vorlage.Mailen?.ListLabel, vorlage.Speichern?.ListLabel, vorlage.Exportieren?.ListLabel }
                .Where(projekt => projekt != null).Select(projekt => projekt.UniqueId).Distinct();
        }

        private void Schreiben(IVorlageMetadata metadata, RepositoryItemTyp typ, int vorlagensettypId)
        {
            _storage.CreateOrUpdateItem(Item(metadata, typ, vorlagensettypId));
        }

        private static RepositoryItem Item(IVorlageMetadata metadata, RepositoryItemTyp typ, int vorlagensettypId)
        {
            return new RepositoryItem
            {
                Id = metadata.UniqueId,
                Typ = typ,
                VorlagensettypId = vorlagensettypId,
                Descriptor = JsonConvert.SerializeObject(metadata, JsonSettings),
                Geaendert = metadata.Geaendert == default ? DateTime.Now : metadata.Geaendert
            };
        }
    }
}
