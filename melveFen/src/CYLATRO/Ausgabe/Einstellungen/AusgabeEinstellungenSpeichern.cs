using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Einstellungen
{
    /// <summary>Saving as PDF: the template set, and the folder the files go to.</summary>
    public class AusgabeEinstellungenSpeichern : AusgabeEinstellungenBase
    {
        public AusgabeEinstellungenSpeichern(IList<IVorlagenset> availableTemplateSets, IVorlagenset vorlagenset)
            : base(availableTemplateSets, vorlagenset)
        {
        }

        /// <summary>The folder, or a DotLiquid template that names it from the document; none: the settings' path, else the temp folder.</summary>
        public string Ordner { get; set; }
    }
}
