/*
 * Builds an eBay call that sends an HTML template key and name to the template upload endpoint,
 * using the base constructor that takes no sync options.
 */
#nullable disable
namespace melveFen.Classes.plattformen.calls.ebay;

public class CallEbayUploadTemplateFiles : EbayCall {

    public CallEbayUploadTemplateFiles(
        prireTec.classes.solsaTec.cylatroEbay_user oEbayUser,
        int kEbayHtmlTemplate,
        string cTemplateName,
        melveFen.Classes.plattformen.calls.DebugSession.ICallDebugSession callDebugSession
    )
        : base(oEbayUser, callDebugSession) {
        URL = melveFen.Classes.Ebay.EbayCalls.EbayCallUploadTemplateFiles;
        ResponseMode = 2;
        Callname = "Lade Template hoch";
        // The key goes out under the post name kEbayHtmlTemplateKunde, not under the parameter's
        // own name.
        SetPostVar("kEbayHtmlTemplateKunde", kEbayHtmlTemplate);
        SetPostVar("cTemplateName", cTemplateName);
    }

    /// <summary>
    /// Nothing is parsed from the response; the result is always true.
    /// </summary>
    public override bool WorkOnResult() {
        return true;
    }
}
