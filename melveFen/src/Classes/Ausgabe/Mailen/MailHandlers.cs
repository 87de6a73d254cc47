/*
 * Turns exceptions raised while sending mail into warning dialogs. MailServerExceptionHandler
 * passes each exception through an ordered handler list and stops at the first handler that
 * returns Handeled. Each handler checks whether the exception is its kind and, if so, shows a
 * dialog through MailErrorData. If no handler matches, nothing is shown and the exception is not
 * rethrown.
 */
using System;
using System.Collections.Generic;

namespace melveFen.Classes.Ausgabe.Mailen;

internal static class MailExtensions
{
    internal static void WhileNotHandled(this List<IMailServerResponseHandler> responseHandler, Func<IMailServerResponseHandler, MailServerResponse> handeldFunc)
    {
        foreach (IMailServerResponseHandler mailServerResponseHandler in responseHandler)
        {
            // Any result other than Handeled lets the next handler in the list try.
            if (handeldFunc.Invoke(mailServerResponseHandler).Equals(MailServerResponse.Handeled))
            {
                break;
            }
        }
    }
}

internal class MailServerExceptionHandler
{
    private readonly List<IMailServerResponseHandler> _responseHandler = [];

    internal MailServerExceptionHandler()
    {
        // Handlers are tried in the order added, so the SMTP 535 handler is asked before the
        // ServerException handler.
        _responseHandler.Add(new SmtpAuthenticationFailedHandler());
        _responseHandler.Add(new ServerExceptionHandler());
    }

    internal void ParserException(Exception ex)
    {
        _responseHandler.WhileNotHandled(handler => handler.HandleException(ex));
    }
}

internal class ServerExceptionHandler : IMailServerResponseHandler
{
    public MailServerResponse HandleException(Exception ex)
    {
        if (!IsHandledExceptionType(ex))
        {
            return MailServerResponse.Unhandeld;
        }

        // The exception message becomes the resolution text. The empty original message leaves the
        // dialog with that text alone.
        var mailErrorData = new MailErrorData(ex.Message, Properties.Resources.ServerExceptionHandler_ErrorTitle, string.Empty);
        mailErrorData.ShowErrorDialog();

        return MailServerResponse.Handeled;
    }

    public bool IsHandledExceptionType(Exception ex)
    {
        return ex is Limilabs.Client.ServerException;
    }
}

internal abstract class SmtpResponseHandler : IMailServerResponseHandler
{
    protected const string ErrorType = "SMTP Error";

    protected abstract int Code { get; }

    protected abstract string Resolution { get; }

    protected abstract string Title { get; }

    public bool IsHandledExceptionType(Exception ex)
    {
        if (ex is not CYLATRO.Mailing.SmtpResponseException smtpResponseException)
        {
            return false;
        }

        // Matches only an SmtpResponseException whose code equals the subclass's Code, for example
        // 535.
        return smtpResponseException.ResponseCode.Equals(Code);
    }

    public MailServerResponse HandleException(Exception ex)
    {
        if (!IsHandledExceptionType(ex))
        {
            return MailServerResponse.Unhandeld;
        }

        var responseMessage = ((CYLATRO.Mailing.SmtpResponseException)ex).ResponseMessage;
        var mailErrorData = new MailErrorData(Resolution, Title, responseMessage);
        mailErrorData.ShowErrorDialog();
        return MailServerResponse.Handeled;
    }
}

internal class SmtpAuthenticationFailedHandler : SmtpResponseHandler
{
    private readonly string TranslatedMessage = Properties.Resources.SmtpAuthenticationFaildHandler_AuthentifizierungFehlgeschlagen;

    protected override int Code
    {
        get { return 535; }
    }

    protected override string Resolution
    {
        get { return Properties.Resources.SmtpAuthenticationFaildHandler_Resolution; }
    }

    protected override string Title
    {
        // For code 535 this gives the translated message followed by "(SMTP Error 535)".
        get { return $"{TranslatedMessage} ({ErrorType} {Code})"; }
    }
}
