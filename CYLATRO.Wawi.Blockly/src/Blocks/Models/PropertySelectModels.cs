using System;

namespace CYLATRO.Wawi.Blockly.Blocks.Models;

/// <summary>
/// Anfragedaten für einen Eigenschaft AuswahlDialog.
/// </summary>
[Serializable]
internal class PropertySelectRequest
{
    /// <summary>
    /// Ein vorbelegter Pfad für eine Eigenschaft.
    /// </summary>
    public string Path { get; set; }

    /// <summary>
    /// Ein gültiger Typname einer Entität.
    /// </summary>
    public string EntityType { get; set; }
}

/// <summary>
/// Antwortdaten einer eines Eigenschaft AuswahlDialogs.
/// </summary>
[Serializable]
internal class PropertySelectResponse
{
    /// <summary>
    /// Gibt an, ob der Dialog vom Benutzer abgebrochen worden ist.
    /// </summary>
    public bool Abort { get; set; }

    /// <summary>
    /// Der gewählte Pfad.
    /// </summary>
    public string Path { get; set; }
}
