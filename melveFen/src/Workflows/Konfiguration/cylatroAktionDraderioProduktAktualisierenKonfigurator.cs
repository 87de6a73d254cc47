using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration
{
    /// <summary>
    /// Configuration panel for the step that puts the article into the fulfillment network; the step has no settings, so
    /// it adds no controls beyond those of the base configurator.
    /// </summary>
    public class cylatroAktionDraderioProduktAktualisierenKonfigurator : WorkflowAktionConfigurator
    {
        public cylatroAktionDraderioProduktAktualisierenKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }
    }
}
