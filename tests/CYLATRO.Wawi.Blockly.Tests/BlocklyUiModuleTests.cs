/*
 * Loads the Blockly UI module next to a host module that supplies substitutes for the feature-flag
 * registrator, the flag service and the window service. The test then checks that opening the
 * management window depends on the Blockly flag. The flag substitute answers false until the test
 * switches it on, so the first open must not build a window.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Blockly.Contracts;
using CYLATRO.Wawi.Blockly.UI.ViewModels;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Blockly.Tests
{
    /// <summary>
    /// The Blockly module as the desktop core loads it: it makes its feature known, and its dialog service opens the
    /// management window only while the feature is switched on; so does its UI service.
    /// </summary>
    public class BlocklyUiModuleTests
    {
        private class HostModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar)
            {
                typeRegistrar.AddSingleton(Registrator);
                typeRegistrar.AddSingleton(Flags);
                typeRegistrar.AddSingleton(Windows);
            }
        }

        /// <summary>
        /// Static so the nested host module registers the very instances that the test then
        /// configures and inspects.
        /// </summary>
        private static readonly IFeatureFlagRegistrator Registrator = Substitute.For<IFeatureFlagRegistrator>();
        private static readonly IFeatureFlagService Flags = Substitute.For<IFeatureFlagService>();
        private static readonly IWindowService Windows = Substitute.For<IWindowService>();

        [Test]
        public void OpenManagement_OpensTheWindowOnlyWhileTheFeatureIsOn()
        {
            DiContainer.Instance.LoadModules(new ModuleBase[] { new HostModule(), new BlocklyUiModule() });
            // The feature is expected to be registered exactly once, during module loading, before
            // any service is resolved.
            Registrator.Received(1).Register(Features.Blockly);
            var dialogs = DiContainer.Instance.GetInstance<IBlocklyDialogService>();

            dialogs.OpenBlocklyManagementAsync().Wait();
            Windows.DidNotReceive().Builder<ManagementViewModel>();

            Flags.IsFeatureActivated(Features.Blockly).Returns(true);
            dialogs.OpenBlocklyManagementAsync().Wait();
            Windows.Received(1).Builder<ManagementViewModel>();
            // The UI service opens the same window behind the same flag, so the builder count
            // rises to two.
            DiContainer.Instance.GetInstance<IBlocklyUiService>().OpenBlocklyManagementAsync().Wait();
            Windows.Received(2).Builder<ManagementViewModel>();
        }
    }
}
