/*
 * Choices for how an interval-based PayPal fetch goes on after a step.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.ClientSoapApi
{
    enum ContinuationMode
    {
        ContinueNextInterval,
        RetryWithSmallerInterval,
        RetryWithSameInterval,
        Abort
    }
}
