namespace CYLATRO.Wawi.Contracts
{
    /// <summary>
    /// A form or control that sets its texts in the user's language.
    /// </summary>
    public interface ILocalizable
    {
        void InitializeLocalizations();
    }
}
