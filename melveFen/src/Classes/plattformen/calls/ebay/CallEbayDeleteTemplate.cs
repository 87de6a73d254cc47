/*
 * Requests deletion of a customer HTML template by its key, which is sent as a post variable; the
 * response is accepted without being read.
 */
using melveFen.Classes.Ebay;
using melveFen.Classes.plattformen.calls.ebay;
using prireTec;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.ebay;

public class CallEbayDeleteTemplate : EbayCall
{
    public CallEbayDeleteTemplate(prireTec.classes.solsaTec.cylatroEbay_user oEbayUser, int kEbayHtmlTemplate, calls.DebugSession.ICallDebugSession callDebugSession)
        : base(oEbayUser, callDebugSession, default(PlattformAbgleichOptionen))
    {
        this.URL = EbayCalls.EbayCallDeleteTemplate;

        this.ResponseMode = 2;
        this.Callname = "Lösche Template";
        this.SetPostVar("kEbayHtmlTemplateKunde", kEbayHtmlTemplate);
    }

    /// <summary>As the template management calls it: without a debug session.</summary>
    public CallEbayDeleteTemplate(prireTec.classes.solsaTec.cylatroEbay_user oEbayUser, int kEbayHtmlTemplate)
        : this(oEbayUser, kEbayHtmlTemplate, null)
    {
    }

    public override bool WorkOnResult()
    {
        return true;
    }
}
