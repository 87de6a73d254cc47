/*
 * Implements ILogManager by ignoring every WriteLog call.
 */
using System.Drawing;

namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.Abgleich.Logger;

public class NullLogManager : ILogManager
{
    public void WriteLog(string user, string message, LogEntry.Type type = LogEntry.Type.Success, Color? color = null, bool iconShown = false)
    {
    }
}
