/*
 * Adds the fax printer to the template set chosen by the base class. The fax printer starts as the
 * template's own and is picked from that choice followed by the installed printers.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>Faxing: the template set and the fax printer.</summary>
    public class AusgabeEinstellungenFaxen : AusgabeEinstellungenBase
    {
        private Drucker _fax = Drucker.AusVorlage;

        public AusgabeEinstellungenFaxen(IList<IVorlagenset> availableTemplateSets, IVorlagenset vorlagenset)
            : base(availableTemplateSets, vorlagenset)
        {
            // Unlike printing, neither the system default nor "no printer" is offered here.
            VerfügbareFaxdrucker = new[] { Drucker.AusVorlage }.Concat(DruckerRepository.Instance.GetAll()).ToList();
        }

        public Drucker Fax
        {
            get => _fax;
            set => Set(ref _fax, value);
        }

        public IList<Drucker> VerfügbareFaxdrucker { get; }
    }
}
