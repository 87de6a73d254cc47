using System.Drawing;

namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;

/// <summary>
/// Manage actions logs.
/// </summary>
public interface ILogManager
{
    /// <summary>
    /// Write a log entry.
    /// </summary>
    /// <param name="user">User responsible for the action.</param>
    /// <param name="message">Log message.</param>
    /// <param name="type">Log type.</param>
    /// <param name="color">Specify what color should log message be rendered in.</param>
    /// <param name="iconShown"> If a icon is shown in the left of the entry.</param>
    public void WriteLog(string user, string message, LogEntry.Type type = LogEntry.Type.Success, Color? color = null, bool iconShown = false);
}
