using CYLATRO.Ausgabe.Vorlagen;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Ausgabe.Vorlagenverwaltung
{
    /// <summary>An attachment of the template management, as the update tasks see it.</summary>
    public interface IVorlagenverwaltungVorlageBinaer
    {
        IVorlageBinaer VorlageBinaer { get; }
    }
}
