using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Ausgabe.Elemente;
using prireTec.Attributes;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Ausgabe.Einstellungen
{
    /// <summary>
    /// Output settings of a form (tFormular): a print goes to the first printer of the form's print settings for the
    /// user at this workplace; without a form the workplace's printer of the element's type is taken.
    /// </summary>
    public class cylatroAusgabeEinstellungen : AusgabeEinstellungen
    {
        public cylatroAusgabeEinstellungen(IAusgabeElement ausgabeElement, AusgabeModus modus, cylatroFormular formular)
            : base(ausgabeElement, modus)
        {
            Formular = formular;
            if (formular != null && Drucken != null && !string.IsNullOrEmpty(formular.DruckEinstellung.cDruckername1))
            {
                Drucken.Drucker1 = DruckerRepository.Instance.Get(formular.DruckEinstellung.cDruckername1);
            }
        }

        /// <summary>Die Einstellungen ohne Formular: gedruckt wird auf den Drucker des Arbeitsplatzes für die Art des Elements.</summary>
        public cylatroAusgabeEinstellungen(IAusgabeElement ausgabeElement, AusgabeModus modus)
            : this(ausgabeElement, modus, null)
        {
        }

        public cylatroFormular Formular { get; }

        /// <summary>
        /// The template sets the element can be printed with; where there is more than one, the delivery note window lets the user
        /// choose in the extended settings.
        /// </summary>
        public System.Collections.Generic.IEnumerable<CYLATRO.Ausgabe.Vorlagensets.IVorlagenset> Formulare =>
            Drucken?.AvailableTemplateSets ?? (System.Collections.Generic.IEnumerable<CYLATRO.Ausgabe.Vorlagensets.IVorlagenset>)new CYLATRO.Ausgabe.Vorlagensets.IVorlagenset[0];
    }
}
