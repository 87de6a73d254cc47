namespace melveFen.Workflows.Konfiguration;

/// <summary>
/// A Label
/// </summary>
public interface ILabel
{
    /// <summary>
    /// Displayed label text.
    /// </summary>
    string Text { get; set; }
}
