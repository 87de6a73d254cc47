using CYLATRO.Ausgabe.Vorlagen;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Ausgabe.Vorlagenverwaltung
{
    /// <summary>A template of the template management, as the update tasks see it.</summary>
    public interface IVorlagenverwaltungVorlage
    {
        IVorlage Vorlage { get; }
    }
}
