/*
 * Builds the save dialog for a template. The constructor that takes arguments stores the template
 * as the data source and prepares render data from the design object, telling the factory whether
 * the template's origin counts as an import. CreateForm hands that render data to a new form and
 * forwards the form's edit action as the VorlageBearbeiten event, so a caller can react to an edit
 * request.
 */
using melveFen.Classes;
using melveFen.Ausgabe.Vorlagenverwaltung.Speichern.Forms;
using CYLATRO.Ausgabe.Templates.Renderer;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Speichern
{
    internal sealed class VorlagenverwaltungVorlageSpeichernController : DialogControllerAsync<VorlagenverwaltungVorlageSpeichernController, VorlagenverwaltungVorlageSpeichernForm, VorlagenverwaltungVorlageSpeichern>
    {
        public VorlagenverwaltungVorlageSpeichernController()
        {
        }

        public VorlagenverwaltungVorlageSpeichernController(VorlagenverwaltungVorlageSpeichern vorlage, CYLATRO.Database.Ausgabe.Interfaces.IOutputable designObjekt)
        {
            _vorlage = vorlage;
            // Render data is computed once, here. With the parameterless constructor both fields
            // stay null, so CreateDatasource returns null and the form gets null RenderData.
            _renderData = AusgabeRenderDataFactory.GetRenderData(designObjekt, ((IVorlageMetadata)_vorlage.Vorlage.Vorlage).Origin.IsFromImport());
        }

        public event System.EventHandler<System.EventArgs> VorlageBearbeiten;

        private readonly VorlagenverwaltungVorlageSpeichern? _vorlage;
        private readonly prireTec.Templates.Renderer.IRenderData? _renderData;
        protected override VorlagenverwaltungVorlageSpeichern? CreateDatasource() => _vorlage;

        protected override VorlagenverwaltungVorlageSpeichernForm? CreateForm()
        {
            var form = new VorlagenverwaltungVorlageSpeichernForm { RenderData = _renderData };
            // The action's sender and args are dropped; subscribers always see this controller as
            // sender and EventArgs.Empty.
            form.ActionBearbeiten.Run += (object sender, System.EventArgs args) => OnVorlageBearbeiten();

            return form;
        }

        private void OnVorlageBearbeiten() =>
            VorlageBearbeiten?.Invoke(this, System.EventArgs.Empty);
    }
}
