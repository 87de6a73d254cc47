using CYLATRO.Ausgabe.Vorlagen;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Ausgabe.Vorlagenverwaltung
{
    /// <summary>A building block of the template management, as the update tasks see it.</summary>
    public interface IVorlagenverwaltungVorlageBaustein
    {
        IVorlageBaustein VorlageBaustein { get; }
    }
}
