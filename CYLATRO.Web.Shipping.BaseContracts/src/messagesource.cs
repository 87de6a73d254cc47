/*
 * Identifies the carrier or service a Message came from; carrier values run 0 to 9, with
 * CYLATROShipping and QuadeDor set apart at 1000 and 2000.
 */
namespace CYLATRO.Web.Shipping.BaseContracts
{
    // ReSharper disable once CheckNamespace
    public enum MessageSource
    {
        DHL             = 0,
        DPD             = 1,
        Hermes          = 2,
        DHLExpress      = 3,
        Internetmarke   = 4,
        Amazon          = 5,
        UPS             = 6,
        DHLVersenden    = 7,
        DHLExpressGws   = 8,
        PostAt          = 9,

        CYLATROShipping = 1000,
        QuadeDor     = 2000
    }
}
