using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>Saving as PDF: the template set.</summary>
    public class AusgabeEinstellungenSpeichern : AusgabeEinstellungenBase
    {
        public AusgabeEinstellungenSpeichern(IList<IVorlagenset> availableTemplateSets, IVorlagenset vorlagenset)
            : base(availableTemplateSets, vorlagenset)
        {
        }
    }
}
