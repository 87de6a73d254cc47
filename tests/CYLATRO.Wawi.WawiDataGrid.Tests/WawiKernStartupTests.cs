/*
 * Runs the desktop core start with the users' layout store replaced by one shared fake, then
 * resolves real services from the container. One test checks that the column chooser can be built
 * from registered services alone. The other traces where grid layouts and the save behaviour are
 * read from and written to in that store.
 */
using System;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.WawiDataGrid.Content;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.WawiDataGrid.Tests
{
    /// <summary>
    /// The column chooser as the desktop core builds it after its start, and the users' grid layouts that it changes
    /// (in the users' layout store, here a fake).
    /// </summary>
    [TestFixture]
    public class WawiKernStartupTests
    {
        /// <summary>
        /// Static, so the module registers the same fake each time and tests can set it up and
        /// check its calls.
        /// </summary>
        private static readonly ILayoutDataGateway Store = Substitute.For<ILayoutDataGateway>();

        private class LayoutStoreModule : ModuleBase
        {
            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(Store);
        }

        /// <summary>
        /// Runs the core start and loads the store module on every call, then returns the
        /// container's service provider.
        /// </summary>
        private static IServiceProvider Container()
        {
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new ModuleBase[] { new LayoutStoreModule() });
            return DiContainer.Instance.GetInstance<IServiceProvider>();
        }

        [Test]
        public void CoreStart_BuildsTheColumnChooser()
        {
            // ActivatorUtilities fills every constructor argument from the container, so this
            // fails if any dependency is not registered.
            Assert.That(ActivatorUtilities.CreateInstance<DataGridColumnChooserViewModel>(Container()), Is.Not.Null);
        }

        [Test]
        public void Layouts_ReadFromTheMachineThenTheUserThenEveryone_SaveBehaviourKeptPerUser()
        {
            var container = Container();
            var layouts = container.GetRequiredService<ILayoutService>();
            var einstellungen = container.GetRequiredService<IBenutzerEinstellungenService>();
            var benutzer = new BenutzerKey(4);
            // Every lookup returns null unless set; the shared layout sits under user key 0 and
            // user 4's layout under its own key.
            Store.GetLayout(null, null).ReturnsForAnyArgs((string)null);
            Store.GetLayout(new BenutzerKey(0), "GridControlLayout/9").Returns("<alle/>");
            Store.GetLayout(benutzer, "GridControlLayout/9").Returns("<benutzer/>");

            // These two reads run before any machine layout exists, so user 4 falls back to its
            // own layout and user 5 to the shared one.
            var geteilt = layouts.GetGridControlLayout(benutzer, new GridControlLayoutKey(9), "PC1");
            var fuerAlle = layouts.GetGridControlLayout(new BenutzerKey(5), new GridControlLayoutKey(9), "PC1");
            // The machine layout adds the computer name to the path and, once present, wins for
            // user 4.
            Store.GetLayout(benutzer, "GridControlLayout/9/PC1").Returns("<pc1/>");
            var amPlatz = layouts.GetGridControlLayout(benutzer, new GridControlLayoutKey(9), "PC1");
            layouts.SaveGridControlLayoutForEveryone(new GridControlLayoutDto { GridControlLayoutKey = new GridControlLayoutKey(9), LayoutValue = "<neu/>" });
            einstellungen.ChangeBenutzerListLayoutSaveBehavior(benutzer, SaveListLayoutMethod.ListLayoutSaveForEachUser);

            Assert.That((geteilt.LayoutValue, geteilt.IsUserGlobalLayout), Is.EqualTo(("<benutzer/>", true)));
            Assert.That((fuerAlle.LayoutValue, fuerAlle.IsWawiGlobalLayout), Is.EqualTo(("<alle/>", true)));
            Assert.That((amPlatz.LayoutValue, amPlatz.ComputerName), Is.EqualTo(("<pc1/>", "PC1")));
            Store.Received(1).SaveLayout(new BenutzerKey(0), "GridControlLayout/9", "<neu/>");
            // The save behaviour is stored as its enum name under a fixed entry for the user.
            Store.Received(1).SaveLayout(benutzer, "ListLayoutSaveBehavior", "ListLayoutSaveForEachUser");
            Store.GetLayout(benutzer, "ListLayoutSaveBehavior").Returns("ListLayoutSaveForEachUser");
            Assert.That(einstellungen.GetBenutzerGridControlLayoutSaveBehavior(benutzer).Result, Is.EqualTo(SaveListLayoutMethod.ListLayoutSaveForEachUser));
            // User 5 has nothing stored and gets ListLayoutSaveForCurrentUser.
            Assert.That(einstellungen.GetBenutzerGridControlLayoutSaveBehavior(new BenutzerKey(5)).Result, Is.EqualTo(SaveListLayoutMethod.ListLayoutSaveForCurrentUser));
        }
    }
}
