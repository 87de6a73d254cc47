using System;

namespace melveFen.Workflows.Konfiguration.Forms;

/// <summary>
/// Hilfsklasse für eine Versandart, deren Id 0 ist, wenn keine Versandart gesetzt ist.<br/>
/// Außerdem hat jede Instanz einen Namen, der über die ToString-Methode zurück gegeben werden kann.
/// </summary>
public class Versandart
{
    private readonly prireTec.classes.solsaTec.cylatroVersandart? _versandart;
    private readonly string _name;

    /// <summary>
    /// Yields 0 only for the placeholder.
    /// </summary>
    public int Id => _versandart?.kVersandArt ?? 0;

    /// <summary>
    /// Shared placeholder with no backing record, so its Id is 0; every unset shipping method
    /// refers to this one mutable static instance.
    /// </summary>
    public static Versandart Empty = new Versandart("Bitte wählen");
    
    private Versandart(string name)
    {
        _name = name;
    }

    public Versandart(prireTec.classes.solsaTec.cylatroVersandart versandart)
    {
        // Rejects null here so only the placeholder constructor can leave the record unset.
        _versandart = versandart ?? throw new ArgumentNullException(nameof(versandart));
        _name = versandart.cName;
    }

    public override string ToString()
    {
        return _name;
    }
}
