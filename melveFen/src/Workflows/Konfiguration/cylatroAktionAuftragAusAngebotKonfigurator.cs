/*
 * Adds nothing to the base WorkflowAktionConfigurator; the constructor only hands the workflow and
 * action on to it.
 */
using prireTec.classes.solsaTec;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
namespace melveFen.Workflows.Konfiguration
{
    public class cylatroAktionAuftragAusAngebotKonfigurator : WorkflowAktionConfigurator
    {
        public cylatroAktionAuftragAusAngebotKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }
    }
}
