using System;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagensets;
using evrilix.ListLabel22;

namespace CYLATRO.Ausgabe.ListAndLabel
{
    /// <summary>
    /// Puts List &amp; Label projects into the template repository: new, empty ones, or the project files of older
    /// templates.
    /// </summary>
    public sealed class ListLabelRepositoryImporter
    {
        private readonly ListLabel _listLabel;
        private readonly IVorlageRepository _repository;
        private readonly bool _isFromImport;

        public ListLabelRepositoryImporter(ListLabel listLabel, IVorlageRepository repository, bool isFromImport)
        {
            _listLabel = listLabel;
            _repository = repository;
            _isFromImport = isFromImport;
        }

        /// <summary>
        /// <paramref name="name"/>, or where the repository holds an item of that name already, the name with the
        /// first free number: "Neuer Baustein (2)".
        /// </summary>
        public static string SuppressDuplicateName(string name, IVorlageRepository repository)
        {
            var namen = repository.GetAllBausteine().Select(item => item.Name)
                .Concat(repository.GetAllVorlagen().Select(item => item.Name))
                .ToList();
            string frei = name;
            for (int nummer = 2; namen.Contains(frei); nummer++)
            {
                frei = $"{name} ({nummer})";
            }

            return frei;
        }

        /// <summary>Writes an empty project under the metadata; its name (its id) is returned.</summary>
        public string CreateNewProject(string name, IVorlageMetadata metadata, Vorlagensettyp vorlagensettyp)
        {
            return ImportProject(name, metadata, vorlagensettyp, new byte[0]);
        }

        /// <summary>Writes the project file under the metadata; its name (its id) is returned.</summary>
        public string ImportProject(string name, IVorlageMetadata metadata, Vorlagensettyp vorlagensettyp, byte[] projekt)
        {
            var item = new VorlageMetadata
            {
                UniqueId = metadata.UniqueId == Guid.Empty ? Guid.NewGuid() : metadata.UniqueId,
                Name = name,
                VorlagensettypId = vorlagensettyp.Id,
                Origin = _isFromImport ? VorlageOrigin.Import : metadata.Origin,
                Geaendert = DateTime.Now
            };
            metadata.VorlagensettypId = vorlagensettyp.Id;
            _repository.SetContent(item, RepositoryItemTyp.Projekt, projekt ?? new byte[0]);
            return item.UniqueId.ToString();
        }
    }
}
