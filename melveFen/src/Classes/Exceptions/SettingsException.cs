using System;

namespace melveFen.Classes.Exceptions;

/// <summary>
/// Raised when stored settings are missing or cannot be used; the message says which.
/// </summary>
public class SettingsException : Exception
{
    public SettingsException(string message)
        : base(message)
    {
    }

    public SettingsException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
