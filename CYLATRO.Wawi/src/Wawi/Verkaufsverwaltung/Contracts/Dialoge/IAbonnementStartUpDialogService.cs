namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge
{
    /// <summary>
    /// The dialog of the subscriptions that are due, shown after the login.
    /// </summary>
    public interface IAbonnementStartUpDialogService
    {
        void Show();
    }
}
