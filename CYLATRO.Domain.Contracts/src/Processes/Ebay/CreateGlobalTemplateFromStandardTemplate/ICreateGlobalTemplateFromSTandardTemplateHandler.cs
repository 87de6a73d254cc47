/*
 * Callback that receives the key of the eBay item to turn into a global template.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Domain.Contracts.Processes.Ebay.CreateGlobalTemplateFromStandardTemplate
{
    public interface ICreateGlobalTemplateFromStandardTemplateHandler
    {
        void CreateGlobalTemplateFromStandardTemplate(EbayItemKey eBayItemKey);
    }
}
