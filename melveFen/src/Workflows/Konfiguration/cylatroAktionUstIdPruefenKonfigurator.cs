using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration
{
    /// <summary>
    /// Configuration panel for the VAT-ID check step; it adds no controls beyond those of the base
    /// configurator.
    /// </summary>
    public class cylatroAktionUstIdPruefenKonfigurator : WorkflowAktionConfigurator
    {
        public cylatroAktionUstIdPruefenKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }

        public cylatroAktionUstIdPruefen Aktion
        {
            get
            {
                // The cast throws if the bound data source is not a cylatroAktionUstIdPruefen.
                return (cylatroAktionUstIdPruefen)DataSource;
            }
        }
    }
}
