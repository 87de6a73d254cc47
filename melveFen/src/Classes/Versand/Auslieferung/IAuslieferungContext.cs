/*
 * Gives a delivery access to its collection of shipping methods.
 */
namespace melveFen.Classes.Versand.Auslieferung;

internal interface IAuslieferungContext
{
    AuslieferungVersandartCollection Versandarten { get; }
}
