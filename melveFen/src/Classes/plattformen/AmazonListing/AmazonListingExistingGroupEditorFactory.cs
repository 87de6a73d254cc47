/*
 * Builds an AmazonListingExistingGroupEditor from three injected collaborators plus helpers that
 * are created anew on every Create call. The database gateway and the value setter are threaded
 * into the child group creator, the mapping value manager and the deleter. The editor factory
 * supplies the listing editor. Within one call, a single mapping gateway, message box caller,
 * group gateway, item gateway and merger are shared by all parts that take them.
 */
using System;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using melveFen.Ebayexport;

namespace melveFen.Classes.plattformen.AmazonListing
{
    internal class AmazonListingExistingGroupEditorFactory : IAmazonListingExistingGroupEditorFactory
    {
        /// <summary>
        /// Held for the factory's lifetime and reused by every Create call.
        /// </summary>
        readonly Gateways.IAmazonDatabaseGateway _amazonDatabaseGateway;
        readonly IAmazonItemWertSetter _amazonItemWertSetter;
        readonly IAmazonListingEditorFactory _amazonListingEditorFactory;

        public AmazonListingExistingGroupEditorFactory(Gateways.IAmazonDatabaseGateway amazonDatabaseGateway,
                                                       IAmazonItemWertSetter amazonItemWertSetter,
                                                       IAmazonListingEditorFactory amazonListingEditorFactory)
        {
            // Each argument is checked before it is stored, so the first null one in parameter
            // order raises ArgumentNullException with its name, and no later field is assigned.
            if (amazonDatabaseGateway == null) throw new ArgumentNullException("amazonDatabaseGateway");
            _amazonDatabaseGateway = amazonDatabaseGateway;
            if (amazonItemWertSetter == null) throw new ArgumentNullException("amazonItemWertSetter");
            _amazonItemWertSetter = amazonItemWertSetter;
            if (amazonListingEditorFactory == null) throw new ArgumentNullException("amazonListingEditorFactory");
            _amazonListingEditorFactory = amazonListingEditorFactory;
        }

        /// <summary>
        /// Each call returns a new editor with a new object graph and calls the injected editor
        /// factory's Create once.
        /// </summary>
        public AmazonListingExistingGroupEditor Create()
        {
            // Created per call and never cached on the factory.
            var amazonItemMappingGateway = new Gateways.AmazonItemMappingGateway();
            var staticCylatroMessageBoxCaller = new StaticCylatroMessageBoxCaller();
            var amazonGroupGateway = new Gateways.AmazonGroupGateway();
            var amazonItemGateway = new Gateways.AmazonItemGateway(amazonGroupGateway);
            // One merger serves both the mapping value manager and the variation information
            // setter factory.
            var eigenschaftkombiWertMerger = new EigenschaftkombiWertMerger(_amazonDatabaseGateway);
            var mappingValueManager = new MappingValueManager(_amazonDatabaseGateway,
                                                              new Gateways.AmazonMappingVariationswerteGateway(),
                                                              eigenschaftkombiWertMerger);
            // The editor and the deleter inside its children manager receive the same mapping
            // gateway, message box caller and item gateway.
            return new AmazonListingExistingGroupEditor(
                new AmazonItemChildrenManager(_amazonDatabaseGateway,
                                              new AmazonChildgroupCreator(new AmazonGroupFactory(),
                                                                          _amazonDatabaseGateway,
                                                                          _amazonItemWertSetter,
                                                                          amazonGroupGateway,
                                                                          new AmazonChildVorlageValuesSetter(_amazonItemWertSetter),
                                                                          new AmazonVariationInformationSetterFactory(_amazonDatabaseGateway,
                                                                                                                      mappingValueManager,
                                                                                                                      eigenschaftkombiWertMerger)),
                                              mappingValueManager,
                                              amazonItemMappingGateway,
                                              new AmazonItemDeleter(_amazonDatabaseGateway,
                                                                    amazonItemMappingGateway,
                                                                    staticCylatroMessageBoxCaller,
                                                                    amazonItemGateway), amazonItemGateway,
                                              new MinimalWawiToAmazonValueControllerFactory(new Forms.Amazon.AmazonListing.MinimalWawiToAmazonValueForm())),
                _amazonDatabaseGateway,
                amazonItemMappingGateway,
                staticCylatroMessageBoxCaller,
                amazonItemGateway,
                _amazonListingEditorFactory.Create());
        }
    }
}
