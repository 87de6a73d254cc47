using System;

namespace CYLATRO.Wawi.Blockly.Blocks.Models;

/// <summary>
/// Anfragedaten für einen Pfad Auswahl Dialog.
/// </summary>
[Serializable]
internal class BlocklyPathRequest
{
    /// <summary>
    /// Gibt an, ob kein Pfad in Path vorhanden ist.
    /// </summary>
    public bool IsEmpty { get; set; }

    /// <summary>
    /// Vorbelegter Pfad.
    /// </summary>
    public string Path { get; set; }
}

/// <summary>
/// Antwortdaten für einen Pfad Auswahl Dialog.
/// </summary>
[Serializable]
internal class BlocklyPathResponse
{
    /// <summary>
    /// Gibt an, wen der Benutzer der Dialog aborted hat.
    /// </summary>
    public bool Abort { get; set; }

    /// <summary>
    /// (Wenn nicht Abort) der gewählte Pfad
    /// </summary>
    public string Path { get; set; }
}
