using System;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Shared.Logging;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Wawi.FulfillmentNetworkModule.Service;
using melveFen.WawiKern;
using NUnit.Framework;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Tests
{
    [TestFixture]
    public class FulfillmentNetworkModuleTests
    {
        [Test]
        public void LoadModules_InitializesTheModule_ItsServicesAreRegistered()
        {
            DiContainer.Instance.LoadModules(new ModuleBase[] { new FulfillmentNetworkModule() });

            Assert.That(DiContainer.Instance.GetInstance<IFulfillmentNotificationService>(), Is.InstanceOf<FulfillmentNotificationService>());
        }

        /// <summary>
        /// The tray icon under Xvfb (mono's NotifyIcon). Mono closes a shown balloon as soon as the next one is shown,
        /// so only one balloon is ever pending here.
        /// </summary>
        [Test]
        public void ShowBalloonTip_OnlyForErrors_TheIconGoesWhenItsBalloonCloses()
        {
            WawiKernStartup.Run(0, false);
            var service = DiContainer.Instance.GetInstance<IFulfillmentNotificationService>();

            service.ShowBalloonTip(LogLevel.Danger, "", "Lager voll");
            Assert.That(TrayIcon(), Is.Null);

            service.ShowBalloonTip(LogLevel.Error, "", "Lager voll");
            var icon = TrayIcon();
            Assert.That(icon.Visible, Is.True);
            Assert.That(icon.BalloonTipTitle, Is.EqualTo("CYLATRO-Fulfillment Network"));
            Assert.That(icon.BalloonTipText, Is.EqualTo("Lager voll"));
            Assert.That(icon.BalloonTipIcon, Is.EqualTo(ToolTipIcon.Error));

            // The shell reports the balloon closed (its time is up): it was the last one, so the icon goes.
            typeof(NotifyIcon).GetMethod("OnBalloonTipClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { EventArgs.Empty });
            Assert.That(TrayIcon(), Is.Null);
        }

        private static NotifyIcon TrayIcon()
        {
            return (NotifyIcon)typeof(FulfillmentNotificationService).GetField("oIcon", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }
    }
}
