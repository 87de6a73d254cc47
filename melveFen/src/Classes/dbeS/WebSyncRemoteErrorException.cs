/*
 * An exception that takes only a message and passes it unchanged to the base Exception
 * constructor.
 */
using System;

namespace melveFen.Classes.dbeS;

public class WebSyncRemoteErrorException : Exception
{
    public WebSyncRemoteErrorException(string message) : base(message)
    {
    }
}
