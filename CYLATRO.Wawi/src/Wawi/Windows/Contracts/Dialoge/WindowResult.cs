namespace CYLATRO.Wawi.Windows.Contracts.Dialoge
{
    /// <summary>
    /// The outcome of a window: whether it was confirmed, and its view model.
    /// </summary>
    public class WindowResult<TViewModel>
    {
        public WindowResult(bool success, TViewModel result)
        {
            Success = success;
            Result = result;
        }

        public bool Success { get; }

        public TViewModel Result { get; }
    }
}
