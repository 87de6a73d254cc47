/*
 * Gives callers one place to load and save eBay negotiation data: the constructor fetches two
 * application services from the WawiCoreConnector resolver, loads go through those services, and
 * saves go straight to the repository.
 */
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices;
using CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Automation;
using CYLATRO.Wawi.Ebay.Negotiation.Repository;
using melveFen.WawiKern;

namespace melveFen.Classes.Ebay.Marketing
{
    public class NegotiationService
    {
        private readonly GlobalSettingsService globalSettingsService;
        private readonly AutomationService automationService;

        /// <summary>
        /// Both services are resolved here, once per instance, so the resolver has to be ready
        /// before a NegotiationService is constructed.
        /// </summary>
        public NegotiationService()
        {
            this.automationService = (AutomationService) ((IDependencyResolver) WawiCoreConnector.InstanceResolver).GetInstance(typeof(AutomationService));
            this.globalSettingsService = (GlobalSettingsService) ((IDependencyResolver) WawiCoreConnector.InstanceResolver).GetInstance(typeof(GlobalSettingsService));
        }

        /// <summary>
        /// Looks the settings up by eBay user ID.
        /// </summary>
        public NegotiationGlobalSettingsEntity LoadGlobalSettingsEntityByUserID(IDatabaseConnection connection, int userId)
        {
            return this.globalSettingsService.LoadByEbayUser(userId, connection);
        }

        public NegotiationAutomationEntity LoadAutomationEntityByItemID(IDatabaseConnection connection, int itemId)
        {
            return this.automationService.LoadByItemId(itemId, connection);
        }

        /// <summary>
        /// Saving does not use AutomationService; it calls the static repository method directly
        /// with the caller's connection.
        /// </summary>
        public void SaveEntity(IDatabaseConnection connection, NegotiationAutomationEntity entity)
        {
            NegotiationAutomationRepository.Save(entity, connection);
        }
    }
}
