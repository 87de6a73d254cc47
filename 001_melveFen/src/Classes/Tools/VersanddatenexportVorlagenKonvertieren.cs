// Stand-in: the conversion of an old shipping export template (tAdressExportVorlage) into a template of the new
// shipping data export; the first commit holds neither the conversion nor the new template layer it writes to, so
// Konvertieren converts nothing.
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Tools
{
    /// <summary>
    /// Converts old shipping export templates into templates of the new shipping data export.
    /// </summary>
    public class VersanddatenexportVorlagenKonvertieren
    {
        /// <summary>
        /// Converts the given template; the stand-in leaves it as it is.
        /// </summary>
        public void Konvertieren(cylatroAdressexportvorlage oVorlage)
        {
        }
    }
}
