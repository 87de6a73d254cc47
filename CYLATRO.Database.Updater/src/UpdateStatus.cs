namespace CYLATRO.Database.Updater
{
    /// <summary>
    /// Der Stand des Updates eines Mandanten.
    /// </summary>
    public class UpdateStatus
    {
        public enum Status
        {
            InProgress,
            Success,
            Failed
        }
    }
}
