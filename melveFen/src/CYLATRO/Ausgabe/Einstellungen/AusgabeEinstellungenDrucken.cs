using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>
    /// Printing: the template set and up to two printers with their copies; the first printer is the one stored for
    /// the set for the signed-in user on this computer, else the system's default printer.
    /// </summary>
    public class AusgabeEinstellungenDrucken : AusgabeEinstellungenBase
    {
        private Drucker _drucker1 = Drucker.Standarddrucker;
        private int _drucker1AnzahlExemplare = 1;
        private Drucker _drucker2 = Drucker.None;
        private int _drucker2AnzahlExemplare;

        public AusgabeEinstellungenDrucken(IList<IVorlagenset> availableTemplateSets, IVorlagenset vorlagenset)
            : base(availableTemplateSets, vorlagenset)
        {
            VerfügbareDrucker = new[] { Drucker.Standarddrucker, Drucker.AusVorlage, Drucker.None }.Concat(DruckerRepository.Instance.GetAll()).ToList();
        }

        public Drucker Drucker1
        {
            get => _drucker1;
            set => Set(ref _drucker1, value);
        }

        public int Drucker1AnzahlExemplare
        {
            get => _drucker1AnzahlExemplare;
            set => Set(ref _drucker1AnzahlExemplare, value);
        }

        public Drucker Drucker2
        {
            get => _drucker2;
            set => Set(ref _drucker2, value);
        }

        public int Drucker2AnzahlExemplare
        {
            get => _drucker2AnzahlExemplare;
            set => Set(ref _drucker2AnzahlExemplare, value);
        }

        /// <summary>The label slots to leave empty on the first sheet (the shipping labels of the delivery note window).</summary>
        // Stand-in: the print connector (035 cylatroLLConnector) takes no first label slot; the offset is kept, not applied.
        public int nOffset { get; set; }

        /// <summary>The choices that name no printer, then the printers installed on this computer.</summary>
        public IList<Drucker> VerfügbareDrucker { get; }
    }
}
