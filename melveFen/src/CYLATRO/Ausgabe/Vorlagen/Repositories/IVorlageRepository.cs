using System;
using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// The templates, with the projects they print with, their building blocks and attachments.
    /// </summary>
    public interface IVorlageRepository : IVorlageBinaerRepository, IVorlageBausteinRepository
    {
        IList<IVorlage> GetAllVorlagen();

        /// <summary>The templates of the kind for the type of template sets.</summary>
        IList<IVorlage> GetAllVorlagen(Vorlagentypen vorlagentyp, Vorlagensettyp vorlagensettyp);

        /// <summary>The metadata of any item (template, project, building block, attachment); null where there is none.</summary>
        IVorlageMetadata GetItem(Guid id);

        /// <summary>The file of a project or attachment; null where there is none.</summary>
        byte[] GetContent(Guid id);

        /// <summary>Writes the file of a project under its metadata.</summary>
        void SetContent(IVorlageMetadata metadata, RepositoryItemTyp typ, byte[] content);

        /// <summary>
        /// Writes the template with the projects it prints with, taken from <paramref name="quelle"/>; with
        /// <paramref name="mitAbhaengigkeiten"/> also the building blocks and attachments of its type.
        /// </summary>
        void CreateOrUpdateVorlage(IVorlage vorlage, IVorlageRepository quelle, bool mitAbhaengigkeiten = false);

        /// <summary>Deletes the template and its projects.</summary>
        void DeleteVorlage(IVorlage vorlage);
    }
}
