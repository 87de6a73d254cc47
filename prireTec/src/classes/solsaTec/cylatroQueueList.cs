namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Einträge aus tQueue.
    /// </summary>
    public class cylatroQueueList : cylatroObjectList<cylatroQueue>
    {
        /// <summary>Die Einträge mit der Aktion (tQueue.nAction).</summary>
        public static cylatroQueueList FindByAction(int nAction)
        {
            return CreateAndFill<cylatroQueueList>("SELECT * FROM tQueue WHERE nAction = @nAction", true, new pelriTix("@nAction", nAction));
        }
    }
}
