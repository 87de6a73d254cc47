/*
 * Lets a caller read and replace an editor's text and the IRenderer paired with it.
 */
using melveFen.Classes.Templates.Renderer;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport.Vorlageneditor
{
    internal interface IVorlagenEditor
    {
        string Text { get; set; }
        IRenderer Renderer { get; set; }
    }
}
