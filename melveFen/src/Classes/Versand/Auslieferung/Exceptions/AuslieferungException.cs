namespace melveFen.Classes.Versand.Auslieferung.Exceptions;

/// <summary>
/// A fault of the delivery that the user is told of: its title, message and details (<see cref="AuslieferungInvalideWarenlagerException"/>).
/// </summary>
internal abstract class AuslieferungException : System.Exception
{
    protected AuslieferungException(string message)
        : base(message)
    {
    }

    public abstract string GetDetailInformation();

    public abstract string GetTitel();

    public abstract string GetMessage();
}
