/*
 * Runs three eBay processes as Tasks: changing an item's eBay user, copying an eBay template to an
 * article, and creating a global template from a standard template. Each process has one overload
 * that takes selection handlers to obtain the keys and one that takes the keys directly.
 */
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Processes.Ebay;
using CYLATRO.Domain.Contracts.Processes.Ebay.ChangeEbayUser;
using CYLATRO.Domain.Contracts.Processes.Ebay.CopyEbayItem;
using CYLATRO.Domain.Contracts.Processes.Ebay.CreateGlobalTemplateFromStandardTemplate;

namespace CYLATRO.Domain.Contracts.Services.DomainProcess
{
    public interface IDomainProcessService : IDomainService
    {
        Task ChangeEbayUserProzess(ISelectEbayItemHandler selectEbayItemHandler,
            ISelectNewEbayUserHandler selectNewEbayUserHandler, IChangeEbayUserHandler changeEbayUserHandler);

        Task ChangeEbayUserProzess(EbayItemKey ebayItemKey, EbayUserKey ebayUserKey);
        
        Task CopyEbayTemplate(ISelectEbayItemHandler selectEbayItemHandler,
            ISelectTargetArtikelHandler selectTargetArtikelHandler, ICopyEbayTemplateHandler copyEbayTemplateHandler);

        /// <summary>
        /// Even when the keys are given directly, copying still takes the handler that receives the
        /// item and target Artikel.
        /// </summary>
        Task CopyEbayTemplate(EbayItemKey ebayItemKey, ArtikelKey artikelKey, ICopyEbayTemplateHandler copyEbayTemplateHandler);

        Task CreateGlobalTemplateFromStandardTemplateProcess(ISelectEbayItemHandler selectEbayItemHandler, ICreateGlobalTemplateFromStandardTemplateHandler createGlobalTemplateFromStandardTemplateHandler);

        Task CreateGlobalTemplateFromStandardTemplateProcess(EbayItemKey ebayItemKey, ICreateGlobalTemplateFromStandardTemplateHandler createGlobalTemplateFromStandardTemplateHandler);
    }
}
