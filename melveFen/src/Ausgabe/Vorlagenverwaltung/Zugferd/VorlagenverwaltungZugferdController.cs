/*
 * Opens the Zugferd editing dialog for the controller's data source.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Zugferd.Forms;
using melveFen.Classes;
using CYLATRO.Ausgabe.Templates.Renderer;
using CYLATRO.Database.Ausgabe.Interfaces;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Zugferd
{
    internal class VorlagenverwaltungZugferdController : DialogController<VorlagenverwaltungVorlageZugferd>
    {
        public VorlagenverwaltungZugferdController()
        {
        }

        public VorlagenverwaltungZugferdController(VorlagenverwaltungVorlageZugferd datasource)
            : base(datasource)
        {
        }

        /// <summary>
        /// Render data is built fresh on each call from the design object and the caller's import
        /// flag. The form is disposed once ShowDialog returns.
        /// </summary>
        public void Run(object designObjekt, bool isFromImport)
        {
            using var form = new VorlagenverwaltungVorlageZugferdForm { DataSource = DataSource, RenderData = AusgabeRenderDataFactory.GetRenderData(designObjekt, isFromImport) };

            ShowDialog(form);
        }
    }
}
