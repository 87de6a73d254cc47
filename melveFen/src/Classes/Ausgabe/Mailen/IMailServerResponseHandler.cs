/*
 * Maps a mail-server exception to a result saying whether the handler dealt with it.
 */
namespace melveFen.Classes.Ausgabe.Mailen;

using System;

public enum MailServerResponse
{
    Handeled,
    Unhandeld
}

internal interface IMailServerResponseHandler
{
    MailServerResponse HandleException(Exception ex);
}
