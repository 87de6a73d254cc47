/*
 * Lists the shipped templates of a type of template sets and a kind. These are the .vlg3 files of
 * one subfolder, sorted by path, with the empty template always added last. GetVorlageContent
 * returns a shipped file's bytes as they are. For a template without a file, it builds an
 * in-memory template file that holds a template and its empty project.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen.Standardvorlagen
{
    /// <summary>
    /// The templates shipped in the folder <c>Standardvorlagen</c> beside the program, one template file each under
    /// <c>{number of the type of template sets}/{number of the kind}/{name}.vlg3</c>, and for every kind the empty template, which
    /// prints with an empty project.
    /// </summary>
    public sealed class StandardvorlagenRepository : IStandardvorlagenRepository
    {
        public const string LeereVorlage = "Leere Vorlage";

        public static StandardvorlagenRepository Instance { get; } = new StandardvorlagenRepository(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Standardvorlagen"));

        private readonly string _ordner;

        public StandardvorlagenRepository(string ordner)
        {
            _ordner = ordner;
        }

        public IList<IStandardvorlage> GetStandardvorlagen(Vorlagensettyp vorlagensettyp, Vorlagentypen vorlagentyp)
        {
            // Example: the type of template sets with id 3 and a kind with value 7 give
            // {_ordner}/3/7.
            string ordner = Path.Combine(_ordner, vorlagensettyp.Id.ToString(), ((int)vorlagentyp).ToString());
            // A missing folder yields no shipped templates, so only the empty template is offered.
            IEnumerable<IStandardvorlage> geliefert = Directory.Exists(ordner)
                ? Directory.GetFiles(ordner, "*.vlg3").OrderBy(datei => datei).Select(datei => new Standardvorlage(Path.GetFileNameWithoutExtension(datei), vorlagensettyp, vorlagentyp, datei))
                : Enumerable.Empty<IStandardvorlage>();
            // The empty template comes last even where a file has the same name, which then gives
            // two entries of that name.
            return geliefert.Concat(new[] { new Standardvorlage(LeereVorlage, vorlagensettyp, vorlagentyp, null) }).ToList();
        }

        public byte[] GetVorlageContent(IStandardvorlage vorlage)
        {
            // Reads the file only for a Standardvorlage with a path; a null path or any other
            // implementation gets the empty template built below.
            if (vorlage is Standardvorlage { Datei: not null } datei)
            {
                return File.ReadAllBytes(datei.Datei);
            }

            var inhalt = new Vlg3ZipRepository();
            var repository = new Vlg3VorlageRepository(inhalt);
            var projekt = new VorlageMetadata { UniqueId = Guid.NewGuid(), Name = vorlage.Name, VorlagensettypId = vorlage.Vorlagensettyp.Id, Geaendert = DateTime.Now };
            // The project must be written before the template: passing the repository as its own
            // source makes CreateOrUpdateVorlage copy no projects.
            repository.SetContent(projekt, RepositoryItemTyp.Projekt, new byte[0]);
            // The template's project is given by the project's id as a string.
            repository.CreateOrUpdateVorlage(new Vorlage(vorlage.Name, vorlage.Vorlagentyp, vorlage.Vorlagensettyp, new VorlageListLabel(projekt.UniqueId.ToString())), repository);
            return inhalt.ToArray();
        }
    }
}
