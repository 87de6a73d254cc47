namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Ereignis, das Workflows auslöst (ein manuelles aus tWorkflowEvent): seine Nummer und sein Name.
    /// </summary>
    public class pelneVel
    {
        public pelneVel(int nEvent)
        {
            this.nEvent = nEvent;
        }

        public int nEvent { get; }

        public string cDisplayName { get; set; }
    }
}
