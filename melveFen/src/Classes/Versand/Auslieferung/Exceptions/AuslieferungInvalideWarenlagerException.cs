/*
 * Signals that no warehouse has a storage location released for delivery; the title and the base
 * message use the same text, and there is no detail information.
 */
namespace melveFen.Classes.Versand.Auslieferung.Exceptions;

internal class AuslieferungInvalideWarenlagerException : AuslieferungException
{
    public AuslieferungInvalideWarenlagerException() 
        : base("Keine Warenlager für die Auslieferung vorhanden.")
    {
    }

    public override string GetDetailInformation()
    {
        return string.Empty;
    }

    public override string GetTitel()
    {
        return "Keine Warenlager für die Auslieferung vorhanden.";
    }

    public override string GetMessage()
    {
        return "Es kann kein Lager ermittelt werden, für das mindestens ein Lagerplatz vorhanden ist, der für die Auslieferung freigegeben ist.";
    }
}
