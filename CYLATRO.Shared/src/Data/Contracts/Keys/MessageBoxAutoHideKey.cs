namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Names a message that the user may hide, so that hiding it is remembered for that message only.
    /// </summary>
    public class MessageBoxAutoHideKey
    {
        public MessageBoxAutoHideKey(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
