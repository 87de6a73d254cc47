/*
 * Exception for failed communication with the online shop. The wrapping constructor supplies a
 * fixed German message and keeps the cause.
 */
using System;

namespace melveFen.Classes.dbeS;

public class WebSyncXmlException : Exception
{
    public WebSyncXmlException(string message) : base(message)
    {
    }
    
    public WebSyncXmlException(Exception innerException) : base("Fehler bei der Kommunikation mit dem Onlineshop", innerException)
    {
    }
}
