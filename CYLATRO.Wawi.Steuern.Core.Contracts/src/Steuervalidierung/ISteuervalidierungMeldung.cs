/*
 * Exposes two read-only strings per message: BetroffeneEinstellung and Fehlerbeschreibung.
 */
namespace CYLATRO.Wawi.Steuern.Core.Contracts.Steuervalidierung;

public interface ISteuervalidierungMeldung
{
    string BetroffeneEinstellung { get; }

    string Fehlerbeschreibung { get; }
}
