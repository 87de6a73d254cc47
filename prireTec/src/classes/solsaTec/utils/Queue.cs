namespace prireTec.classes.solsaTec.utils
{
    /// <summary>Die Aufträge der Abgleichswarteschlange (<see cref="cylatroQueue.nAction"/>).</summary>
    public static class Queue
    {
        public enum Actions : short
        {
            /// <summary>Den Datensatz beim Abgleich anlegen oder ändern.</summary>
            InsertOrUpdate = 1
        }
    }
}
