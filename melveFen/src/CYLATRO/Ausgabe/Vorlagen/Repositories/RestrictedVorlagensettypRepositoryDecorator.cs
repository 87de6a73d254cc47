/*
 * Wraps a template repository so that one template's designer sees only that template, its
 * projects, and the items of its type of template sets. Reads are filtered: templates by their
 * exact type id, building blocks and attachments by ZumTyp, single items by the template's id or
 * ZumTyp. Writes and deletes go to the inner repository unfiltered. File content is handed out
 * only for items that pass the same check as GetItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// Shows of a repository only what the designer of one template may use: the template with its projects, and the
    /// building blocks and attachments of its type of template sets (or of a group above it), so that List &amp; Label
    /// finds no item of another type.
    /// </summary>
    public sealed class RestrictedVorlagensettypRepositoryDecorator : IVorlageRepository
    {
        private readonly IVorlageRepository _inner;
        private readonly Vorlagensettyp _vorlagensettyp;
        private readonly Guid _vorlageId;

        public RestrictedVorlagensettypRepositoryDecorator(IVorlageRepository inner, Vorlagensettyp vorlagensettyp, Guid vorlageId)
        {
            _inner = inner;
            _vorlagensettyp = vorlagensettyp;
            _vorlageId = vorlageId;
        }

        /// <summary>
        /// The template being designed stays in the list by its id even when its type id differs;
        /// every other template needs exactly this type's Id.
        /// </summary>
        public IList<IVorlage> GetAllVorlagen() => _inner.GetAllVorlagen().Where(vorlage => vorlage.UniqueId == _vorlageId || vorlage.VorlagensettypId == _vorlagensettyp.Id).ToList();

        /// <summary>
        /// A type other than this one, compared with ==, yields an empty list rather than an error.
        /// </summary>
        public IList<IVorlage> GetAllVorlagen(Vorlagentypen vorlagentyp, Vorlagensettyp vorlagensettyp) => vorlagensettyp == _vorlagensettyp ? _inner.GetAllVorlagen(vorlagentyp, vorlagensettyp) : new List<IVorlage>();

        public IVorlageMetadata GetItem(Guid id)
        {
            IVorlageMetadata item = _inner.GetItem(id);
            // A hidden item returns null, just as a missing one does, so callers cannot tell the
            // two apart.
            return item != null && (id == _vorlageId || Vlg3VorlageRepository.ZumTyp(item.VorlagensettypId, _vorlagensettyp)) ? item : null;
        }

        /// <summary>
        /// Asking GetItem first keeps the files of hidden items out of reach; they also come back
        /// as null.
        /// </summary>
        public byte[] GetContent(Guid id) => GetItem(id) != null ? _inner.GetContent(id) : null;

        /// <summary>
        /// Writes and deletes pass through without the type check that the reads apply.
        /// </summary>
        public void SetContent(IVorlageMetadata metadata, RepositoryItemTyp typ, byte[] content) => _inner.SetContent(metadata, typ, content);

        public void CreateOrUpdateVorlage(IVorlage vorlage, IVorlageRepository quelle, bool mitAbhaengigkeiten = false) => _inner.CreateOrUpdateVorlage(vorlage, quelle, mitAbhaengigkeiten);

        public void DeleteVorlage(IVorlage vorlage) => _inner.DeleteVorlage(vorlage);

        /// <summary>
        /// Building blocks and attachments go through ZumTyp, which admits more types than the
        /// exact id match the templates use.
        /// </summary>
        public IList<IVorlageBinaer> GetAllVorlagenBinaer() => _inner.GetAllVorlagenBinaer().Where(binaer => Vlg3VorlageRepository.ZumTyp(binaer.VorlagensettypId, _vorlagensettyp)).ToList();

        public void CreateOrUpdateVorlageBinaer(IVorlageBinaer vorlageBinaer) => _inner.CreateOrUpdateVorlageBinaer(vorlageBinaer);

        public void DeleteVorlageBinaer(IVorlageBinaer vorlageBinaer) => _inner.DeleteVorlageBinaer(vorlageBinaer);

        public IList<IVorlageBaustein> GetAllBausteine() => _inner.GetAllBausteine().Where(baustein => Vlg3VorlageRepository.ZumTyp(baustein.VorlagensettypId, _vorlagensettyp)).ToList();

        public void CreateOrUpdateBaustein(IVorlageBaustein baustein, IVorlageBausteinRepository quelle) => _inner.CreateOrUpdateBaustein(baustein, quelle);

        public void DeleteBaustein(IVorlageBaustein baustein) => _inner.DeleteBaustein(baustein);
    }
}
