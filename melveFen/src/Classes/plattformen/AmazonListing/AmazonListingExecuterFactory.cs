/*
 * Composition root for the single-listing workflow. Create wires a new AmazonListingExecuter and
 * all its dependencies from fresh instances on each call. One database gateway, one theme manager,
 * one item mapping gateway and one item gateway are shared across the graph, so the components
 * that work through them see the same objects. Some helpers exist twice as separate instances,
 * such as the message box caller, the group gateway, the value merger and the value setter. The
 * listing editor and the input form are created up front, before the executer itself.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using melveFen.ControllerClasses.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public class AmazonListingExecuterFactory : IAmazonListingExecuterFactory
    {
        [SuppressMessage("ReSharper", "ObjectCreationAsStatement")]
        public IAmazonListingExecuter Create()
        {
            // Every constructor below that takes a database gateway receives this instance.
            var amazonDatabaseGateway = new Gateways.AmazonDatabaseGateway();
            var wawiToAmazonWertConverter = new WawiToAmazonWertConverter();
            var workflowEigenschaftListFactory = new Workflows.Core.WorkflowEigenschaftListFactory();
            var staticCylatroMessageBoxCaller = new StaticCylatroMessageBoxCaller();
            var amazonGroupFactory = new AmazonGroupFactory();
            // The form gets its own AmazonGroupGateway, separate from the one built further down
            // for the item gateway.
            var amazonListingFirstUserinputForm = new Forms.Amazon.AmazonListing.AmazonListingFirstUserinputForm(amazonDatabaseGateway, new UserSettingGateway(), new Gateways.AmazonGroupGateway());
            var amazonItemMappingGateway = new Gateways.AmazonItemMappingGateway();
            // Shared by the input controller, the fictional variation factory, the parent value
            // setter and the executer.
            var variationThemeManager = new VariationThemeManager(amazonDatabaseGateway, amazonItemMappingGateway);
            // The controller drives the input form and is handed to the group constructor, which
            // also receives the shared database gateway.
            var amazonListingFirstUserinputFormController = new AmazonListingFirstUserinputFormController(amazonListingFirstUserinputForm,
                                                                                                          new FictionalVariationControllerFactory(
                                                                                                              variationThemeManager,
                                                                                                              new WawiToAmazonVariationController(),
                                                                                                              amazonDatabaseGateway),
                                                                                                          variationThemeManager);
            var amazonGroupConstructor = new AmazonGroupConstructor(amazonGroupFactory,
                                                                    amazonListingFirstUserinputFormController,
                                                                    amazonDatabaseGateway);
            // Used here only by the parent value setter.
            var amazonItemEnableStateSetter = new AmazonItemEnableStateSetter(amazonDatabaseGateway);
            var amazonItemWertSetter = new AmazonItemWertSetter(workflowEigenschaftListFactory, amazonDatabaseGateway, wawiToAmazonWertConverter);
            var amazonParentValueSetter = new AmazonParentValueSetter(amazonItemMappingGateway, amazonItemEnableStateSetter, variationThemeManager);
            var amazonGroupGateway = new Gateways.AmazonGroupGateway();
            // Item gateway shared by the deleter, the children manager and the executer.
            var amazonItemGateway = new Gateways.AmazonItemGateway(amazonGroupGateway);
            // Shared by the variation information setter factory and the children manager; the
            // manager and that factory each get their own merger instance.
            var mappingValueManager = new MappingValueManager(amazonDatabaseGateway, new Gateways.AmazonMappingVariationswerteGateway(), new EigenschaftkombiWertMerger(amazonDatabaseGateway));
            // The child group creator and its AmazonChildVorlageValuesSetter both use the value
            // setter built above.
            var amazonChildgroupCreator = new AmazonChildgroupCreator(amazonGroupFactory,
                                                                      amazonDatabaseGateway,
                                                                      amazonItemWertSetter,
                                                                      amazonGroupGateway,
                                                                      new AmazonChildVorlageValuesSetter(amazonItemWertSetter),
                                                                      new AmazonVariationInformationSetterFactory(amazonDatabaseGateway,
                                                                                                                  mappingValueManager,
                                                                                                                  new EigenschaftkombiWertMerger(amazonDatabaseGateway)));
            // Built the same way as in AmazonItemDeleterFactory, but on the shared mapping and
            // item gateways; the children manager and the executer both receive this instance.
            var amazonItemDeleter = new AmazonItemDeleter(amazonDatabaseGateway, amazonItemMappingGateway, staticCylatroMessageBoxCaller, amazonItemGateway);
            var amazonItemChildrenManager = new AmazonItemChildrenManager(amazonDatabaseGateway,
                                                                          amazonChildgroupCreator,
                                                                          mappingValueManager,
                                                                          amazonItemMappingGateway,
                                                                          amazonItemDeleter,
                                                                          amazonItemGateway,
                                                                          new MinimalWawiToAmazonValueControllerFactory(new Forms.Amazon.AmazonListing.MinimalWawiToAmazonValueForm()));
            // A second message box caller, passed only to the executer; the deleter holds the
            // first one.
            var cylatroMessageBoxCaller = new StaticCylatroMessageBoxCaller();
            // The editor factory gets its own value setter, built from the same dependencies as
            // the one above.
            var amazonListingEditorFactory = new AmazonListingEditorFactory(amazonDatabaseGateway,
                                                                            new AmazonItemWertSetter(workflowEigenschaftListFactory, amazonDatabaseGateway,
                                                                                                     wawiToAmazonWertConverter));
            // The editor is created now, as part of building the executer.
            IAmazonListingEditor amazonListingEditor = amazonListingEditorFactory.Create();
            return new AmazonListingExecuter(amazonItemChildrenManager,
                                             amazonDatabaseGateway,
                                             amazonGroupConstructor,
                                             amazonItemMappingGateway,
                                             amazonParentValueSetter,
                                             variationThemeManager,
                                             amazonItemDeleter,
                                             cylatroMessageBoxCaller,
                                             amazonListingEditor,
                                             amazonItemGateway);
        }
    }
}
