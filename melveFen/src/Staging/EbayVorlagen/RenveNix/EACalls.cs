using System;
using System.Linq;
using melveFen.Classes.plattformen.calls.ebay;
using prireTec.classes.Models.Ebay;
using prireTec.classes.solsaTec;

namespace melveFen.Staging.EbayVorlagen.RenveNix
{
    /// <summary>
    /// The design templates' calls to the eBay design service (the host at GlobalOptions.EazyauctionApiEbayBasepath),
    /// made for the first eBay account, as the template management deletes templates there.
    /// </summary>
    public class EACalls
    {
        /// <summary>Uploads the template by key and name (<see cref="CallEbayUploadTemplateFiles"/>).</summary>
        public UploadResult UploadEbayHtmlTemplate(cylatroEbayHtmlTemplate template)
        {
            try
            {
                cylatroEbay_user oUser = cylatroEbay_userList.FindAll().FirstOrDefault();
                if (oUser == null)
                {
                    return UploadResult.Error;
                }

                var call = new CallEbayUploadTemplateFiles(oUser, template.Id, template.Name, null);
                return call.execute() ? UploadResult.Success : UploadResult.Error;
            }
            catch (Exception)
            {
                return UploadResult.Exception;
            }
        }
    }
}
