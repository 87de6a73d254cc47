using System;

namespace CYLATRO.Wawi.Blockly.Blocks.Models;

/// <summary>
/// Anfragedaten für einen CRON Dialog.
/// </summary>
[Serializable]
internal class CronRequest
{
    /// <summary>
    /// Ein CRON string der Konfiguriert werden soll.
    /// </summary>
    public string Cron { get; set; }
}

/// <summary>
/// Antwortdaten für einen CRON Dialog.
/// </summary>
[Serializable]
internal class CronResponse
{
    /// <summary>
    /// Gibt an, ob der Dialog vom Benutzer abgebrochen worden ist.
    /// </summary>
    public bool Abort { get; set; }

    /// <summary>
    /// Der konfigurierte CRON.
    /// </summary>
    public string Cron { get; set; }
}
