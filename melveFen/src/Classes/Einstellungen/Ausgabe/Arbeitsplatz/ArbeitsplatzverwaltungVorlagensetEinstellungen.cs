/*
 * Presents one template set and its settings entity as a list-view row, with the ListViewColumn
 * attributes giving each column's header and position. Getters read from the held entity,
 * resolving stored printer names through the printer repository. Setters write back into that same
 * entity and then raise a change notification named after the property. Both entities are exposed
 * through the explicit interface members.
 */
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Database.Entities.Report;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Classes.Einstellungen.Ausgabe.Arbeitsplatz
{
    /// <summary>
    /// The printers of one template set for the user on this computer (Report.tVorlagensetEinstellung): two printers
    /// with their number of copies, and the fax printer.
    /// </summary>
    public sealed class ArbeitsplatzverwaltungVorlagensetEinstellungen : NotificationObject, IVorlagensetEntities
    {
        private readonly VorlagensetEntity _vorlagenset;
        private readonly VorlagensetEinstellungEntity _einstellung;
        private readonly IDruckerRepository _drucker;

        public ArbeitsplatzverwaltungVorlagensetEinstellungen(VorlagensetEntity vorlagenset, VorlagensetEinstellungEntity einstellung, IDruckerRepository drucker)
        {
            _vorlagenset = vorlagenset;
            _einstellung = einstellung;
            _drucker = drucker;
        }

        /// <summary>
        /// The property returns null when the cast of the stored type yields null.
        /// </summary>
        [ListViewColumn("Vorlagensettyp", DisplayIndex = 0)]
        public string Vorlagensettyp => ((Vorlagensettyp)_vorlagenset.Vorlagensettyp)?.Name;

        [ListViewColumn("Vorlagenset", DisplayIndex = 1, FillsFreeSpace = true)]
        public string Name => _vorlagenset.Name;

        [ListViewColumn("Drucker 1", DisplayIndex = 2)]
        public Drucker Drucker1
        {
            // Only the printer name is stored, so each read looks the printer up again through the
            // repository.
            get => _drucker.Get(_einstellung.Druckername1);
            // A null printer stores a null name, and the getter then passes that null to the
            // lookup.
            set => Setzen(() => _einstellung.Druckername1 = value?.Value);
        }

        [ListViewColumn("Exemplare 1", DisplayIndex = 3)]
        public int Drucker1AnzahlExemplare
        {
            get => _einstellung.Kopien1;
            set => Setzen(() => _einstellung.Kopien1 = value);
        }

        [ListViewColumn("Drucker 2", DisplayIndex = 4)]
        public Drucker Drucker2
        {
            get => _drucker.Get(_einstellung.Druckername2);
            set => Setzen(() => _einstellung.Druckername2 = value?.Value);
        }

        [ListViewColumn("Exemplare 2", DisplayIndex = 5)]
        public int Drucker2AnzahlExemplare
        {
            get => _einstellung.Kopien2;
            set => Setzen(() => _einstellung.Kopien2 = value);
        }

        [ListViewColumn("Fax", DisplayIndex = 6)]
        public Drucker Fax
        {
            get => _drucker.Get(_einstellung.Faxname);
            set => Setzen(() => _einstellung.Faxname = value?.Value);
        }

        VorlagensetEntity IVorlagensetEntities.Vorlagenset => _vorlagenset;

        VorlagensetEinstellungEntity IVorlagensetEntities.Einstellung => _einstellung;

        /// <summary>
        /// The assignment runs before the notification, so listeners read the new value.
        /// CallerMemberName supplies the calling property's name, so setting Drucker2 raises a
        /// change for "Drucker2". The notification is raised on every set, even when the value has
        /// not changed.
        /// </summary>
        private void Setzen(System.Action setzen, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            setzen();
            OnPropertyChanged(propertyName);
        }
    }
}
