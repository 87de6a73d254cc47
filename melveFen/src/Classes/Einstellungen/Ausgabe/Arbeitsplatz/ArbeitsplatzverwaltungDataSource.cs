/*
 * Builds the editable list of per-template-set printer settings for one user on one computer name.
 * The constructor loads that user's stored settings once, then reads every template set, keeps
 * only those whose type allows printing, labels or faxing, and pairs each with its stored setting
 * or a newly made default. Each pair is wrapped together with the printer repository; the wrappers
 * write edits into their settings entity, and Save hands the whole list to the settings
 * repository.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Database.Repositories.Report;
using VorlagensetRepository = CYLATRO.Database.Repositories.Report.VorlagensetRepository;

namespace melveFen.Classes.Einstellungen.Ausgabe.Arbeitsplatz
{
    /// <summary>
    /// The printers of the template sets for one user on one computer: each set that prints, labels or faxes, with its
    /// stored settings (Report.tVorlagensetEinstellung) or, where none is stored, one copy on the default printer.
    /// </summary>
    public sealed class ArbeitsplatzverwaltungDataSource
    {
        /// <summary>
        /// A set qualifies when its type shares at least one of these flags; a type allowing only
        /// Faxen passes, because its AND with this mask is nonzero.
        /// </summary>
        private const Vorlagentypen Druckbar = Vorlagentypen.Drucken | Vorlagentypen.Etiketten | Vorlagentypen.Faxen;

        private readonly VorlagensetEinstellungRepository _einstellungRepository;
        private readonly IDruckerRepository _drucker;

        public ArbeitsplatzverwaltungDataSource(IDatabaseConnection connection, IDruckerRepository drucker, int benutzerId, string rechnername)
        {
            _drucker = drucker;
            _einstellungRepository = new VorlagensetEinstellungRepository(connection);
            IList<VorlagensetEinstellungEntity> einstellungen = _einstellungRepository.FindAllByBenutzerIdUndRechner(benutzerId, rechnername);
            // The pattern match is false when the cast yields null, so such sets are dropped too.
            // Where no stored setting matches, the default prints one copy on the default printer;
            // the fax goes to the default printer only if the type allows faxing, otherwise to
            // Drucker.None. If several stored settings share a set id, FirstOrDefault takes the
            // first.
            Einstellungen = new BindingList<ArbeitsplatzverwaltungVorlagensetEinstellungen>(new VorlagensetRepository(connection)
                .FindAll()
                .Where(vorlagenset => ((Vorlagensettyp)vorlagenset.Vorlagensettyp) is Vorlagensettyp typ && (typ.ErlaubteVorlagentypen & Druckbar) != 0)
                .Select(vorlagenset => new ArbeitsplatzverwaltungVorlagensetEinstellungen(
                    vorlagenset,
                    einstellungen.FirstOrDefault(einstellung => einstellung.VorlagensetId == vorlagenset.Id)
                        ?? new VorlagensetEinstellungEntity
                        {
                            Druckername1 = Drucker.Standarddrucker.Value,
                            Kopien1 = 1,
                            Faxname = ((Vorlagensettyp)vorlagenset.Vorlagensettyp).ErlaubteVorlagentypen.HasFlag(Vorlagentypen.Faxen) ? Drucker.Standarddrucker.Value : Drucker.None.Value,
                            BenutzerId = benutzerId,
                            Rechnername = rechnername
                        },
                    drucker))
                .ToList());
        }

        /// <summary>
        /// Rebuilt on each read: the three fixed choices come first, then every printer from the
        /// repository.
        /// </summary>
        public IList<Drucker> VerfügbareDrucker => new[] { Drucker.Standarddrucker, Drucker.AusVorlage, Drucker.None }.Concat(_drucker.GetAll()).ToList();

        /// <summary>
        /// The fax list puts None first and has no AusVorlage entry.
        /// </summary>
        public IList<Drucker> VerfügbareFaxdrucker => new[] { Drucker.None, Drucker.Standarddrucker }.Concat(_drucker.GetAll()).ToList();

        public BindingList<ArbeitsplatzverwaltungVorlagensetEinstellungen> Einstellungen { get; }

        /// <summary>Writes the printers of every set: new settings inserted, stored ones updated.</summary>
        public void Save()
        {
            // The list is passed as bound, so it carries every change the wrappers' setters made
            // to their entities.
            _einstellungRepository.SyncToDatabase(Einstellungen);
        }
    }
}
