/*
 * Registers the screen's chain from gateway to controller, so the container can build the
 * controller with its model, the model with its service and the service with its gateway.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.SammelkontenVerwaltung.Domain;
using CYLATRO.Wawi.SammelkontenVerwaltung.Presentation;
using CYLATRO.Wawi.SammelkontenVerwaltung.Repository;

namespace CYLATRO.Wawi.SammelkontenVerwaltung
{
    /// <summary>
    /// Registers the collective accounts screen: its data gateway, service, model and controller.
    /// </summary>
    public class SammelkontenVerwaltungModule : ModuleBase
    {
        public override void Configure(ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.RegisterTypeInstance<ISammelkontenVerwaltungDataGateway, SammelkontenVerwaltungDataGateway>();
            typeRegistrar.RegisterType<ISammelkontenVerwaltungService, SammelkontenVerwaltungService>();
            // The controller's commands and data source all use the model instance handed to the
            // controller, so they share its loaded list.
            typeRegistrar.RegisterType<SammelkontenVerwaltungModel>();
            typeRegistrar.RegisterType<SammelkontenVerwaltungController>();
        }
    }
}
