using Newtonsoft.Json;

namespace CYLATRO.Data.DataGateway.Mapping
{
    /// <summary>
    /// How a grid layout (<see cref="Contracts.TransferObjects.BenutzerEinstellungen.GridLayout.GridLayout"/>) is written as
    /// JSON.
    /// </summary>
    public static class GridLayoutSerializerSettings
    {
        /// <summary>Json.NET's own settings (a column without a width of its own keeps NaN, written as text).</summary>
        public static JsonSerializerSettings Default { get; } = new JsonSerializerSettings();
    }
}
