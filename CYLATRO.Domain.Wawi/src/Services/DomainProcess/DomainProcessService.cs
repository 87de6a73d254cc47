/*
 * Starts the eBay processes: changing an item's eBay user, copying a template to an article, and
 * making a global template from a standard one. Each handler-based method creates a new process
 * object and returns the Task from its CreateProzessStruct, passing the step handlers through in
 * order. The key-based overloads wrap plain keys in fixed selection handlers, so callers need not
 * build them, and then delegate to the handler-based overload.
 */
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Contracts.Processes.Ebay;
using CYLATRO.Domain.Contracts.Processes.Ebay.ChangeEbayUser;
using CYLATRO.Domain.Contracts.Processes.Ebay.CopyEbayItem;
using CYLATRO.Domain.Contracts.Processes.Ebay.CreateGlobalTemplateFromStandardTemplate;
using CYLATRO.Domain.Contracts.Services.DomainProcess;
using CYLATRO.Domain.Contracts.Services.Ebay;
using CYLATRO.Domain.Wawi.Processes.Ebay;
using CYLATRO.Domain.Wawi.Processes.Ebay.ChangeEbayUser;
using CYLATRO.Domain.Wawi.Processes.Ebay.CopyEbayItem;
using CYLATRO.Domain.Wawi.Processes.Ebay.CreateGlobalTemplateFromStandardTemplate;

namespace CYLATRO.Domain.Wawi.Services.DomainProcess
{
    public class DomainProcessService : DomainServiceBase, IDomainProcessService
    {
        /// <summary>
        /// Injected eBay service; used only to build the ChangeEbayUserHandler in the key-based
        /// change-user overload.
        /// </summary>
        private readonly IEbayService EbayService;

        public DomainProcessService(IEbayService ebayService)
        {
            EbayService = ebayService;
        }

        public Task ChangeEbayUserProzess(ISelectEbayItemHandler selectEbayItemHandler, ISelectNewEbayUserHandler selectNewEbayUserHandler, IChangeEbayUserHandler changeEbayUserHandler)
        {
            // A new process object is created for each call rather than kept in a field.
            var changeEbayUserProzess = new ChangeEbayUserProzess();
            return changeEbayUserProzess.CreateProzessStruct(selectEbayItemHandler, selectNewEbayUserHandler, changeEbayUserHandler);
        }

        public Task ChangeEbayUserProzess(EbayItemKey ebayItemKey, EbayUserKey ebayUserKey)
        {
            // Only this overload builds the final action handler itself, wiring it to the injected
            // eBay service. The other key-based overloads take their action handler from the
            // caller.
            return ChangeEbayUserProzess(new SelectEbayItemHandler(ebayItemKey), new SelectNewEbayUserHandler(ebayUserKey), new ChangeEbayUserHandler(EbayService));
        }

        public Task CopyEbayTemplate(ISelectEbayItemHandler selectEbayItemHandler, ISelectTargetArtikelHandler selectTargetArtikelHandler, ICopyEbayTemplateHandler copyEbayTemplateHandler)
        {
            var copyEbayTemplateProcess = new CopyEbayTemplateProcess();
            return copyEbayTemplateProcess.CreateProzessStruct(selectEbayItemHandler, selectTargetArtikelHandler, copyEbayTemplateHandler);
        }

        public Task CopyEbayTemplate(EbayItemKey ebayItemKey, ArtikelKey artikelKey, ICopyEbayTemplateHandler copyEbayTemplateHandler)
        {
            // The item key and target article key become fixed selection handlers; the copy
            // handler is passed through as given.
            return CopyEbayTemplate(new SelectEbayItemHandler(ebayItemKey), new SelectTargetArtikelHandler(artikelKey), copyEbayTemplateHandler);
        }
        public Task CreateGlobalTemplateFromStandardTemplateProcess(
            ISelectEbayItemHandler selectEbayItemHandler,ICreateGlobalTemplateFromStandardTemplateHandler
            createGlobalTemplateFromStandardTemplateHandler)
        {
            var createGlobalTemplateFromStandardTemplateProcess = new CreateGlobalTemplateFromStandardTemplateProcess();
            return createGlobalTemplateFromStandardTemplateProcess.CreateProzessStruct(selectEbayItemHandler, createGlobalTemplateFromStandardTemplateHandler);
        }

        public Task CreateGlobalTemplateFromStandardTemplateProcess(EbayItemKey ebayItemKey,
                                                                    
                                                                    ICreateGlobalTemplateFromStandardTemplateHandler
                                                                        createGlobalTemplateFromStandardTemplateHandler)
        {
            // This process has no target selection step, so only the item key is wrapped.
            return CreateGlobalTemplateFromStandardTemplateProcess(new SelectEbayItemHandler(ebayItemKey), createGlobalTemplateFromStandardTemplateHandler);
        }
    }
}
