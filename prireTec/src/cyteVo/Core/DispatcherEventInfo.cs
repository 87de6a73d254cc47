namespace cyteVo.Core
{
    /// <summary>
    /// Ein Ereignis, das Workflows an einer Objektart startet (tWorkflowEvent): seine Nummer, die die Workflows des
    /// Ereignisses tragen (tWorkflow.nEvent), und sein Name.
    /// </summary>
    public class DispatcherEventInfo
    {
        public DispatcherEventInfo(int nId, string cName)
        {
            ID = nId;
            Name = cName;
        }

        public int ID { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
