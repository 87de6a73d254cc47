using System;
using CYLATRO.Framework.Core.Tools.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich;

/// <summary>
///     Das Ergebnis eines durchgeführten Requests an den Provider
/// </summary>
internal sealed class ZahlungsabgleichZahlungsausgangRequestResult : IZahlungsabgleichZahlungsausgangRequestResult
{
    /// <summary>
    ///     Gibt an, ob der Request bei dem Provider erfolgreich umgesetzt wurde
    /// </summary>
    public bool Success { get; private set; }

    /// <summary>
    ///     Wenn der Request nicht erfolgreich umgesetzt wurde, steht hier der Grund.
    /// </summary>
    public string ErrorText { get; private set; }

    /// <summary>
    ///     Die TransactionId des erfolgreich bearbeiteten Requests
    /// </summary>
    public string TransactionId { get; private set; }

    /// <summary>
    ///     Übernimmt ein erfolgreich durchgeführtes Ergebnis
    /// </summary>
    /// <param name="transactionId">Die Transaction ID des Vorgangs.</param>
    public void SetSuccess(string transactionId)
    {
        Success = true;
        // A success after an earlier failure must not keep the old error text.
        ErrorText = null;
        TransactionId = transactionId;
    }

    /// <summary>
    ///     Übernimmt ein fehlgeschlagenes Ergebnis
    /// </summary>
    /// <param name="error">Ein Fehler, der aufgetreten ist.</param>
    public void SetError(Exception error)
    {
        Success = false;
        // Only the message of the first non-wrapping exception is kept, so wrapper exceptions do
        // not hide the actual cause.
        ErrorText = error.FirstNonWrappingException()
                         .Message;
        // Messages are capped at 200 characters; a 350-character message keeps only its first 200.
        if (!string.IsNullOrEmpty(ErrorText) && ErrorText.Length > 200)
        {
            ErrorText = ErrorText[..200];
        }

        // Clearing the transaction id keeps a failed result from carrying over the id of an
        // earlier success.
        TransactionId = null;
    }
}
