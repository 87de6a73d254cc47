using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Domain.Base;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>
    /// One way of output of <see cref="AusgabeEinstellungen"/>: whether it is on and the template set it puts out with,
    /// chosen among the sets of the element's type (the one given, else the type's standard set, else its first).
    /// </summary>
    public abstract class AusgabeEinstellungenBase : NotificationObject
    {
        private bool _istAktiv = true;
        private IVorlagenset _vorlagenset;

        protected AusgabeEinstellungenBase(IList<IVorlagenset> availableTemplateSets, IVorlagenset vorlagenset)
        {
            AvailableTemplateSets = availableTemplateSets;
            _vorlagenset = vorlagenset ?? availableTemplateSets.FirstOrDefault(set => set.IstStandard) ?? availableTemplateSets.FirstOrDefault();
        }

        public bool IstAktiv
        {
            get => _istAktiv;
            set => Set(ref _istAktiv, value);
        }

        public IVorlagenset Vorlagenset
        {
            get => _vorlagenset;
            set => Set(ref _vorlagenset, value);
        }

        /// <summary>The template sets of the element's type.</summary>
        public IList<IVorlagenset> AvailableTemplateSets { get; }
    }
}
