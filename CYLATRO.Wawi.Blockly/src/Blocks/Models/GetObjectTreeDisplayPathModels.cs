using System;

namespace CYLATRO.Wawi.Blockly.Blocks.Models;

/// <summary>
/// Anfragedaten für lesende Operation.
/// </summary>
[Serializable]
internal class GetObjectTreeDisplayPathRequest
{
    /// <summary>
    /// Gültiger Typname einer Entität.
    /// Die Eingabe in Path muss eine navigierbare Objektstruktur von EntityType sein
    /// </summary>
    public string EntityType { get; set; }

    /// <summary>
    /// Ein Pfad zu einer Eigenschaft in EntityType. (Beispiel: Header.Id)
    /// </summary>
    public string Path { get; set; }
}

/// <summary>
/// Antwortdaten für lesenden Operation.
/// </summary>
[Serializable]
internal class GetObjectTreeDisplayPathResponse
{
    /// <summary>
    /// Either the readable path or, on failure, a resource message text.
    /// </summary>
    public string Value { get; set; }

    /// <summary>
    /// True only for an unknown type or property; a missing entity type returns a message with this
    /// still false.
    /// </summary>
    public bool HasError { get; set; }
}
