using System.Linq;
using CYLATRO.Ausgabe.Vorlagen.Standardvorlagen;
using CYLATRO.Ausgabe.Vorlagensets;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    /// <summary>
    /// Installs the standard templates that the program ships (<see cref="StandardvorlagenRepository"/>) into the
    /// template sets of their types, through the template management's data source: the imports only prepare the sets
    /// and templates, <see cref="SyncToDatabase"/> writes them (Report.tVorlagenset, Report.tVorlage).
    /// </summary>
    public class VorlagenverwaltungStandardvorlagenImporter
    {
        private readonly VorlagenverwaltungDataSource _dataSource;

        public VorlagenverwaltungStandardvorlagenImporter()
            : this(new VorlagenverwaltungDataSource(prireTec.DB.DatabaseConnection()))
        {
        }

        internal VorlagenverwaltungStandardvorlagenImporter(VorlagenverwaltungDataSource dataSource)
        {
            _dataSource = dataSource;
        }

        /// <summary>
        /// Gives every type of template sets a set with the standard templates of the kind its documents are output
        /// with (printed, else labels, else mailed); sets and templates that exist stay as they are.
        /// </summary>
        public void ImportAllStandardvorlagen()
        {
            var settings = new StandardvorlagenImportSettings
            {
                VorlagensetImportMode = StandardvorlagenImportMode.CreateIfNotExist,
                VorlagenImportMode = StandardvorlagenImportMode.CreateIfNotExist
            };

            foreach (Vorlagensettyp vorlagensettyp in Vorlagensettyp.GetAll().Where(typ => !typ.Children.Any()))
            {
                Vorlagentypen vorlagentyp = new[] { Vorlagentypen.Drucken, Vorlagentypen.Etiketten, Vorlagentypen.Mailen }
                    .FirstOrDefault(typ => vorlagensettyp.ErlaubteVorlagentypen.HasFlag(typ));
                if (vorlagentyp != Vorlagentypen.Keine)
                {
                    ImportVorlage(vorlagensettyp, vorlagentyp, settings);
                }
            }
        }

        /// <summary>
        /// Imports the standard templates of a kind into a set of the type: the shipped ones, else the empty template.
        /// The set is the type's default set (or its first), or a new one where there is none or the settings ask for a
        /// new one; a template whose name the set already holds for the kind is imported again only where the settings
        /// ask for new ones.
        /// </summary>
        public void ImportVorlage(Vorlagensettyp vorlagensettyp, Vorlagentypen vorlagentyp, StandardvorlagenImportSettings settings)
        {
            VorlagenverwaltungVorlagenset vorlagenset = settings.VorlagensetImportMode == StandardvorlagenImportMode.CreateIfNotExist
                ? _dataSource.Vorlagensets.Where(set => set.Vorlagensettyp == vorlagensettyp).OrderByDescending(set => set.IstStandard).FirstOrDefault()
                : null;
            if (vorlagenset == null)
            {
                vorlagenset = _dataSource.VorlagensetCreate(vorlagensettyp, false);
                vorlagenset.Name = vorlagensettyp.Name;
            }

            VorlagenverwaltungVorlagenList vorlagen = vorlagenset.Liste(vorlagentyp);

            var standardvorlagen = vorlagen.GetStandardVorlagen(vorlagentyp).ToList();
            if (standardvorlagen.Count > 1)
            {
                standardvorlagen.RemoveAll(vorlage => vorlage.Name == StandardvorlagenRepository.LeereVorlage);
            }

            foreach (IStandardvorlage standardvorlage in standardvorlagen)
            {
                if (settings.VorlagenImportMode == StandardvorlagenImportMode.CreateIfNotExist && vorlagen.Any(vorlage => vorlage.Name == standardvorlage.Name))
                {
                    continue;
                }

                _dataSource.ImportStandardVorlage(standardvorlage, vorlagen, _dataSource.CreateVlg3Duplicates(standardvorlage), standardvorlage.Name);
            }
        }

        /// <summary>Writes the imported sets and templates to the database.</summary>
        public void SyncToDatabase()
        {
            _dataSource.SyncToDatabase();
        }
    }
}
