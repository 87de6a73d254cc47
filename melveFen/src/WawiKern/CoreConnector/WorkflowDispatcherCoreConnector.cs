using cyteVo;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using CYLATRO.Wawi.Contracts.CoreConnector;

namespace melveFen.WawiKern.CoreConnector
{
    /// <summary>
    /// Starts the workflows of a record's event as the core does: the record goes with the event's number to the
    /// receivers of <see cref="cyteVo.cyteVo.NotifyReceiver"/> (1 created, 2 changed or deleted, 3 an order or its
    /// state changed, as the program's own callers report them).
    /// </summary>
    public class WorkflowDispatcherCoreConnector : IWorkflowDispatcherCoreConnector
    {
        private const int Erstellt = 1;
        private const int Geaendert = 2;
        private const int AuftragGeaendert = 3;

        public void ExecuteWorkflowArtikelErstelltEvent(int kArtikel)
        {
            Melde(new jallaZa(), kArtikel, Erstellt, NotifyArguments.Insert);
        }

        public void ExecuteWorkflowArtikelGeaendertEvent(int kArtikel)
        {
            Melde(new jallaZa(), kArtikel, Geaendert, NotifyArguments.Update);
        }

        public void ExecuteWorkflowAuftragErstelltEvent(int kAuftrag)
        {
            Melde(new DispatchableAuftrag(), kAuftrag, Erstellt, NotifyArguments.Insert);
        }

        public void ExecuteWorkflowAuftragGeaendertEvent(int kAuftrag)
        {
            Melde(new DispatchableAuftrag(), kAuftrag, AuftragGeaendert, NotifyArguments.Changed);
        }

        public void ExecuteWorkflowAuftragStorniertEvent(int kAuftrag)
        {
            Melde(new DispatchableAuftrag(), kAuftrag, AuftragGeaendert, NotifyArguments.ChangeState);
        }

        public void ExecuteWorkflowLieferantenBestellungErstelltEvent(int kLieferantenBestellung)
        {
            Melde(new cylatroLieferantenbestellung(), kLieferantenBestellung, Erstellt, NotifyArguments.Insert);
        }

        public void ExecuteWorkflowLieferscheinGelöschtEvent(int kLieferschein)
        {
            Melde(new cylatroLieferschein(), kLieferschein, Geaendert, NotifyArguments.Deleted);
        }

        private static void Melde(cylatroObject oObjekt, int kSchluessel, int nEreignis, NotifyArguments eArgumente)
        {
            oObjekt.fillFromDB(kSchluessel);
            cyteVo.cyteVo.NotifyReceiver(oObjekt, nEreignis, eArgumente);
        }
    }
}
