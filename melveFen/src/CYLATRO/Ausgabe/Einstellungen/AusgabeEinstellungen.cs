using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Domain.Base;
using prireTec.Attributes;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>
    /// How an output element is put out: its modes, each with its settings (<see cref="Drucken"/>, <see cref="Faxen"/>,
    /// <see cref="Mailen"/>, <see cref="Speichern"/>, <see cref="Exportieren"/>; null where the mode is not asked) and the
    /// template set it puts out with, among the sets of the element's type; the template of the form type where the
    /// element's type has no set with a template (0: the first of the type) and the file a save or an export writes.
    /// </summary>
    public class AusgabeEinstellungen : NotificationObject
    {
        /// <summary>Prints the element with its type's standard set.</summary>
        public AusgabeEinstellungen(IAusgabeElement ausgabeElement)
            : this(ausgabeElement, AusgabeModus.Drucken)
        {
        }

        public AusgabeEinstellungen(IAusgabeElement ausgabeElement, AusgabeModus modus)
            : this(ausgabeElement, modus, (IVorlagenset)null)
        {
        }

        /// <summary>Puts the element out with the template set <paramref name="kVorlagenset"/> (0 or unknown: the type's standard set).</summary>
        public AusgabeEinstellungen(IAusgabeElement ausgabeElement, AusgabeModus modus, int kVorlagenset)
            : this(ausgabeElement, modus, Vorlagensets(ausgabeElement, null).FirstOrDefault(set => set.Id == kVorlagenset))
        {
        }

        /// <param name="vorlagenset">The template set of each mode; null: the type's standard set.</param>
        /// <param name="vorlagensets">The sets offered; null: all sets of the element's type.</param>
        public AusgabeEinstellungen(IAusgabeElement ausgabeElement, AusgabeModus modus, IVorlagenset vorlagenset, IList<IVorlagenset> vorlagensets = null)
        {
            AusgabeElement = ausgabeElement;
            Modus = modus;
            IList<IVorlagenset> sets = Vorlagensets(ausgabeElement, vorlagensets);
            if (modus.HasFlag(AusgabeModus.Drucken))
                Drucken = Beobachten(new AusgabeEinstellungenDrucken(sets, vorlagenset));
            if (modus.HasFlag(AusgabeModus.Fax))
                Faxen = Beobachten(new AusgabeEinstellungenFaxen(sets, vorlagenset));
            if (modus.HasFlag(AusgabeModus.Email))
                Mailen = Beobachten(new AusgabeEinstellungenMailen(sets, vorlagenset));
            if (modus.HasFlag(AusgabeModus.Speichern))
                Speichern = Beobachten(new AusgabeEinstellungenSpeichern(sets, vorlagenset));
            if (modus.HasFlag(AusgabeModus.Export))
                Exportieren = Beobachten(new AusgabeEinstellungenExportieren(sets, vorlagenset));
        }

        public IAusgabeElement AusgabeElement { get; }

        public AusgabeModus Modus { get; set; }

        public AusgabeEinstellungenDrucken Drucken { get; }

        public AusgabeEinstellungenFaxen Faxen { get; }

        public AusgabeEinstellungenMailen Mailen { get; }

        public AusgabeEinstellungenSpeichern Speichern { get; }

        public AusgabeEinstellungenExportieren Exportieren { get; }

        /// <summary>False while a mode that is on has no template set to put out with.</summary>
        public bool IsValid => new AusgabeEinstellungenBase[] { Drucken, Faxen, Mailen, Speichern, Exportieren }
            .All(einstellung => einstellung == null || !einstellung.IstAktiv || einstellung.Vorlagenset != null);

        /// <summary>The template (tLLVorlage.kLLVorlage) where no set is put out with; 0 takes the first one of the element's type.</summary>
        public int Vorlage { get; set; }

        /// <summary>The file a save or an export writes.</summary>
        public string Pfad { get; set; } = string.Empty;

        private static IList<IVorlagenset> Vorlagensets(IAusgabeElement ausgabeElement, IList<IVorlagenset> vorlagensets)
        {
            return vorlagensets ?? VorlagensetRepository.ReadOnlyInstance.FindAll().Where(set => set.Vorlagensettyp == ausgabeElement.Vorlagensettyp).ToList();
        }

        private T Beobachten<T>(T einstellung) where T : AusgabeEinstellungenBase
        {
            einstellung.PropertyChanged += (sender, e) => OnPropertyChanged(nameof(IsValid));
            return einstellung;
        }
    }
}
