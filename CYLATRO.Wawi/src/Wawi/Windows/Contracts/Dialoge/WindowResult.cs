namespace CYLATRO.Wawi.Windows.Contracts.Dialoge
{
    /// <summary>
    /// The outcome of a window: whether it was confirmed, and its view model.
    /// </summary>
    public class WindowResult<TViewModel>
    {
        public WindowResult(bool confirmed, TViewModel result)
        {
            Confirmed = confirmed;
            Result = result;
        }

        public bool Confirmed { get; }

        public TViewModel Result { get; }
    }
}
