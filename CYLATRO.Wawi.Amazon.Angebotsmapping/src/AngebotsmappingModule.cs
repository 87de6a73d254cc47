/*
 * Registers this module's UI types with the container: Configure hands the registrar to the static
 * Initialize, which maps the list controller to itself and the dialog controller to its interface.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.UI;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping
{
    public class AngebotsmappingModule : ModuleBase
    {
        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            Initialize(typeRegistrar);
        }

		public static void Initialize(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.RegisterType<AngebotsmappingController>();
            typeRegistrar.RegisterType<IAngebotsmappingDialogController, AngebotsmappingDialogController>();
        }
    }
}
