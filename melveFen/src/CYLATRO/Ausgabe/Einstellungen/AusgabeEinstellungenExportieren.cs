using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>Exporting to a text or MHTML file: the template set.</summary>
    public class AusgabeEinstellungenExportieren : AusgabeEinstellungenBase
    {
        public AusgabeEinstellungenExportieren(IList<IVorlagenset> availableTemplateSets, IVorlagenset vorlagenset)
            : base(availableTemplateSets, vorlagenset)
        {
        }
    }
}
