namespace CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen
{
    /// <summary>
    /// The change of the payment matching modules' stored logins to the modules' instance ids, as the client's core
    /// connector runs it: whether there are modules, and the change itself.
    /// </summary>
    public interface IHbciIdentifzierungsWechselService
    {
        bool HasModules();

        void ExecuteChange();
    }
}
