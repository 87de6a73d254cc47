/*
 * Export writer for shipping data that pairs the base ExportWriter with a
 * VersanddatenExportRenderer and the given export template.
 */
using prireTec.classes.solsaTec;
using melveFen.Classes.Templates.Renderer;

namespace melveFen.Classes.Versand.VersanddatenExport
{
    /// <summary>
    ///     Class for exporting shipping data.
    /// </summary>
    internal class VersanddatenExportWriter : ExportWriter<VersanddatenRenderData>
    {
        public VersanddatenExportWriter(cylatroExportvorlage oVorlage)
            : base(new VersanddatenExportRenderer(), oVorlage)
        {
        }
    }
}
