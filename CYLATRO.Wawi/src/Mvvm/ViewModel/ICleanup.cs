namespace CYLATRO.Mvvm.ViewModel
{
    /// <summary>
    /// Lets go of what it holds (event handlers, references) when it is no longer shown.
    /// </summary>
    public interface ICleanup
    {
        void Cleanup();
    }
}
