using System;

namespace CYLATRO.Wawi.Blockly.Blocks.Models;

/// <summary>
/// Anfragedaten für einen Dotliquid Designer Dialog.
/// </summary>
[Serializable]
internal class DotLiquidSelectRequest
{
    /// <summary>
    /// Das DotLiquid welches im Dialog vorbelegt ist, falls vorhanden.
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// Ein gültiger Typname einer Entität.
    /// </summary>
    public string EntityType { get; set; }

    /// <summary>
    /// Gibt an, ob Value leer ist.
    /// </summary>
    public bool IsEmpty { get; set; }
}

/// <summary>
/// Antwortdaten für einen Dotliquid Designer Dialog.
/// </summary>
[Serializable]
internal class DotLiquidSelectResponse
{
    /// <summary>
    /// Gibt an, ob der Dialog vom Benutzer abgebrochen worden ist.
    /// </summary>
    public bool Abort { get; set; }

    /// <summary>
    /// Konfiguriertes DotLiquid.
    /// </summary>
    public string Value { get; set; }
}
