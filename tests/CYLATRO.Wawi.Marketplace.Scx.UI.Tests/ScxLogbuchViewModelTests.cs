/*
 * Tests the SCX log book view models, its CSV export, the settings dialog and the min/max stock
 * dialog. Some tests run the desktop core through WawiKernStartup.Run and take services or view
 * models from its container. The others build view models directly with NSubstitute doubles for
 * the data, export, configuration and offer services. The data service doubles apply the entry
 * filter the view model hands them, so the rows shown reflect that filter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.FileSystem;
using CYLATRO.Wawi.ListView.Contracts.TableListView;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.Offer;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Dtos.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.ApplicationServices.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.AdvancedSettings;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Offers;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Marketplace.Scx.UI.Tests
{
    /// <summary>
    /// The log book, its settings dialog and the stock dialog as the desktop core builds them after its start (the
    /// window service makes the dialogs' view models from the core's container), and their commands.
    /// </summary>
    public class ScxLogbuchViewModelTests
    {
        /// <summary>
        /// One fixed instant is used for every fabricated entry and for the date filter bounds, so
        /// results do not depend on the clock.
        /// </summary>
        private static readonly DateTime Heute = new DateTime(2026, 12, 13, 12, 0, 0);

        /// <summary>
        /// Runs the core start, then takes the IServiceProvider the core registered in DiContainer;
        /// tests needing real parts such as the table list controller resolve them here.
        /// </summary>
        private static IServiceProvider Container()
        {
            WawiKernStartup.Run(0, false);
            return DiContainer.Instance.GetInstance<IServiceProvider>();
        }

        /// <summary>
        /// Builds an item view model for shop 4 named "Shop A" at the fixed instant; severity and
        /// extended message are optional, so each test sets only what it checks.
        /// </summary>
        private static ScxLogbuchItemViewModel Eintrag(int id, string message, int severity = 0, string extended = null) =>
            new ScxLogbuchItemViewModel(new ScxLogbuchEntity { Id = id, ShopId = 4, TimeStamp = Heute, Message = message, Severity = severity, ExtendedMessage = extended }, "Shop A");

        [Test]
        public void CoreStart_BuildsTheViewModelsOfTheLogBookAndTheDialogs()
        {
            var container = Container();

            // ActivatorUtilities fills every constructor parameter not passed in from the
            // container, so the data and export services are built first and handed over, and all
            // remaining parameters must be resolvable.
            var logbuch = ActivatorUtilities.CreateInstance<ScxLogbuchViewModel>(container,
                ActivatorUtilities.CreateInstance<ScxLogbuchDataService>(container),
                ActivatorUtilities.CreateInstance<ScxLogbuchExportService>(container));

            Assert.That(logbuch.SitzungenVm, Is.Not.Null);
            Assert.That(ActivatorUtilities.CreateInstance<ScxLogbuchAdvancedSettingsViewModel>(container), Is.Not.Null);
            Assert.That(ActivatorUtilities.CreateInstance<SetMinMaxStockViewModel>(container), Is.Not.Null);
            // The marketplace window's offer actions resolve these from the same container.
            Assert.That(new object[] { container.GetService<IScxOfferService>(), container.GetService<IScxExternalOfferService>(), container.GetService<IScxOfferItemAssignmentService>() },
                Has.None.Null);
        }

        /// <summary>
        /// Each case sets exactly one bound; frueh ends a day before the fixed instant and spaet
        /// starts a day after it.
        /// </summary>
        [TestCase(true, false)]
        [TestCase(false, true)]
        public void DateFilter_WithOneBound_LimitsOnlyByThatBound(bool from, bool to)
        {
            var dataService = Substitute.For<IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel>>();
            Expression<Func<ScxLogbuchSitzungEntity, bool>> filter = null;
            // Arg.Do captures the expression the view model passes when refreshing, so the test
            // can compile it and run it on its own sessions.
            dataService.GetScxLogbuchSitzungen(Arg.Do<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(f => filter = f))
                .Returns(new ObservableCollection<ScxLogbuchSitzungItemViewModel>());
            var vm = new ScxLogbuchSitzungenViewModel(Substitute.For<ITableListViewController<ScxLogbuchSitzungItemViewModel>>(), dataService)
            {
                FromValue = from ? Heute : (DateTime?)null,
                ToValue = to ? Heute : (DateTime?)null,
            };

            vm.RefreshFilterCommand.Execute(null);

            var matches = filter.Compile();
            var frueh = new ScxLogbuchSitzungEntity { StartTime = Heute.AddDays(-2), EndTime = Heute.AddDays(-1) };
            var spaet = new ScxLogbuchSitzungEntity { StartTime = Heute.AddDays(1), EndTime = Heute.AddDays(2) };
            // With only ToValue set, the early session matches and the late one does not; with
            // only FromValue, it is the reverse. So an unset bound must not restrict anything.
            Assert.That(matches(frueh), Is.EqualTo(to));
            Assert.That(matches(spaet), Is.EqualTo(from));
        }

        [Test]
        public void Export_WritesTheEntriesByIdAsCsvToTheChosenFile_NothingWhenCancelled()
        {
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv"));
            var dialog = Substitute.For<IFileSaveDialogService>();
            // The first ShowDialog returns true and the second false, so the second Export sees a
            // cancelled dialog and must not recreate the file deleted before it.
            dialog.ShowDialog().Returns(true, false);
            dialog.GetSelectedFile().Returns(file);
            var export = new ScxLogbuchExportService(dialog);

            export.Export(new[] { Eintrag(12, "zwei"), Eintrag(3, "eins", 3, "mehr") });

            var lines = File.ReadAllLines(file.FullName, Encoding.UTF8);
            // ReadAllLines drops the byte order mark, so the raw bytes are checked for the UTF-8
            // preamble.
            Assert.That(File.ReadAllBytes(file.FullName).Take(3), Is.EqualTo(Encoding.UTF8.GetPreamble()));
            Assert.That(lines[0], Is.EqualTo("Id;ShopId;Zeitpunkt;Schweregrad;Logtyp;Meldung;E.Meldung Typ; Erweiterte Meldung;"));
            // Entries were passed as 12 then 3; the rows must start with 3 and 12, an ascending
            // numeric order (a text sort would put 12 first).
            Assert.That(lines.Skip(1).Select(l => l.Split(';')[0]), Is.EqualTo(new[] { "3", "12" }));
            // Message and extended message are written as double-quoted fields between semicolons.
            Assert.That(lines[1], Does.Contain(";\"eins\";").And.Contains(";\"mehr\";"));
            file.Delete();

            export.Export(new[] { Eintrag(1, "x") });
            Assert.That(file.Exists, Is.False);
        }

        [Test]
        public void Export_QuotesInTheTextsAreDoubled_SoTheirSemicolonsAndLineBreaksStayInTheirColumn()
        {
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv"));
            var dialog = Substitute.For<IFileSaveDialogService>();
            dialog.ShowDialog().Returns(true);
            dialog.GetSelectedFile().Returns(file);

            new ScxLogbuchExportService(dialog).Export(new[] { Eintrag(1, "Wert \"a;b\" fehlt", 0, "Zeile 1\n\"Zeile\" 2") });

            // Worked example: Wert "a;b" fehlt is written as "Wert ""a;b"" fehlt", so the inner
            // semicolon and the line break in the extended message stay inside one quoted field.
            Assert.That(File.ReadAllText(file.FullName, Encoding.UTF8), Does.Contain(";\"Wert \"\"a;b\"\" fehlt\";").And.Contains(";\"Zeile 1\n\"\"Zeile\"\" 2\";"));
            file.Delete();
        }

        [Test]
        public void Eintraege_ExportCopyAndResetFilters()
        {
            var container = Container();
            var controller = container.GetRequiredService<ITableListViewController<ScxLogbuchItemViewModel>>();
            var dataService = Substitute.For<IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel>>();
            var alle = new[] { Eintrag(1, "Fehler beim Abgleich", 3), Eintrag(2, "Abgleich fertig") };
            // The substitute returns the entries that pass the filter handed to GetLogbuch for
            // session 7, rebuilding an entity from each item; a null filter keeps both.
            dataService.GetLogbuch(7, Arg.Any<Expression<Func<ScxLogbuchEntity, bool>>>())
                .Returns(c => new ObservableCollection<ScxLogbuchItemViewModel>(alle.Where(e => c.Arg<Expression<Func<ScxLogbuchEntity, bool>>>()?.Compile()(new ScxLogbuchEntity { Id = e.Id, Message = e.Message, Severity = (int)e.Severity }) ?? true)));
            var export = Substitute.For<IScxLogbuchExportService<ScxLogbuchItemViewModel>>();
            var vm = new ScxLogbuchEintraegeViewModel(controller, dataService, export);

            // Before any session is chosen, export is not executable.
            Assert.That(vm.ExportCommand.CanExecute(null), Is.False);
            vm.UpdateSitzung(new ScxLogbuchSitzungItemViewModel(new ScxLogbuchSitzungEntity { Id = 7 }));
            vm.ExportCommand.Execute(null);
            // Export must receive both entries of session 7.
            export.Received(1).Export(Arg.Is<IEnumerable<ScxLogbuchItemViewModel>>(items => items.Count() == 2));

            // "FEHLER" in upper case still matches "Fehler beim Abgleich", so the search ignores
            // case and leaves only entry 1 in the controller's data source.
            vm.MessageSearchText = "FEHLER";
            Assert.That(controller.DataSource.Select(e => e.Id), Is.EqualTo(new[] { 1 }));
            // Copying needs a selected entry, so it becomes executable only after entry 1 is
            // selected.
            Assert.That(vm.CopyMessageCommand.CanExecute(null), Is.False);
            controller.ViewModel.Select(e => e.Id == 1);
            Assert.That(vm.CopyMessageCommand.CanExecute(null), Is.True);
            Assert.That(vm.FocusEntryResetFiltersCommand.CanExecute(null), Is.True);

            // Resetting clears the search text and reloads both entries while keeping entry 1
            // selected; with no filter left, the reset command is no longer executable.
            vm.FocusEntryResetFiltersCommand.Execute(null);

            Assert.That(vm.MessageSearchText, Is.Empty);
            Assert.That(controller.DataSource.Select(e => e.Id), Is.EqualTo(new[] { 1, 2 }));
            Assert.That(vm.SelectedLog.Id, Is.EqualTo(1));
            Assert.That(vm.FocusEntryResetFiltersCommand.CanExecute(null), Is.False);
        }

        [Test]
        public void Eintraege_ASessionFilterKeepsTheActiveMessageFilter()
        {
            var controller = Container().GetRequiredService<ITableListViewController<ScxLogbuchItemViewModel>>();
            var dataService = Substitute.For<IScxLogbuchDataService<ScxLogbuchItemViewModel, ScxLogbuchSitzungItemViewModel>>();
            var alle = new[] { Eintrag(1, "Fehler beim Abgleich", 3), Eintrag(2, "Abgleich fertig") };
            dataService.GetLogbuchBySitzungFilter(Arg.Any<Expression<Func<ScxLogbuchSitzungEntity, bool>>>(), Arg.Any<Expression<Func<ScxLogbuchEntity, bool>>>())
                .Returns(c => new ObservableCollection<ScxLogbuchItemViewModel>(alle.Where(e => c.Arg<Expression<Func<ScxLogbuchEntity, bool>>>()?.Compile()(new ScxLogbuchEntity { Id = e.Id, Message = e.Message }) ?? true)));
            var vm = new ScxLogbuchEintraegeViewModel(controller, dataService, Substitute.For<IScxLogbuchExportService<ScxLogbuchItemViewModel>>());

            // The search text is set before the session filter, and the entry filter must still go
            // along with GetLogbuchBySitzungFilter, so only entry 1 shows.
            vm.MessageSearchText = "fehler";
            vm.UpdateSitzungFilter(s => s.Id > 0);

            Assert.That(controller.DataSource.Select(e => e.Id), Is.EqualTo(new[] { 1 }));
        }

        [Test]
        public async Task SettingsDialog_LoadsAndSavesTheApiLoggingConfiguration()
        {
            var service = Substitute.For<IScxLogbuchLoggingConfigurationService>();
            service.GetConfigurationAsync(LogsitzungTyp.Api).Returns(new LoggingConfigurationDto { LogbuchPfad = @"C:\Log", AufbewahrungErfolgreich = 3, AufbewahrungFehlerhaft = 7 });
            var vm = new ScxLogbuchAdvancedSettingsViewModel(service);

            // InitiateAsync loads the Api configuration; SaveAsync must send back the loaded path
            // and values with only AufbewahrungFehlerhaft changed from 7 to 14.
            await vm.InitiateAsync();
            vm.AufbewahrungFehlerhaft = 14;
            await vm.SaveAsync();

            Assert.That(vm.LogPath, Is.EqualTo(@"C:\Log"));
            await service.Received(1).UpdateConfigurationAsync(
                Arg.Is<LoggingConfigurationDto>(d => d.LogbuchPfad == @"C:\Log" && d.AufbewahrungErfolgreich == 3 && d.AufbewahrungFehlerhaft == 14),
                Arg.Any<System.Threading.CancellationToken>());
        }

        [Test]
        public async Task StockDialog_SetsTheMaximumOrMinimumOfTheOffers()
        {
            var offers = Substitute.For<IScxOfferService>();
            var angebote = new[] { new ScxArtikelShopDto(new ArtikelKey(5), new ShopKey(2)) };
            // Both dialogs share one offer service; whether Bestand becomes the maximum or the
            // minimum depends only on calling InitMax or InitMin.
            var max = new SetMinMaxStockViewModel(offers) { Bestand = 20 };
            var min = new SetMinMaxStockViewModel(offers) { Bestand = 4 };

            max.InitMax(angebote);
            min.InitMin(angebote);
            await max.SaveAsync();
            await min.SaveAsync();

            // InitMax must pass Bestand 20 as the maximum with a null minimum, InitMin 4 as the
            // minimum with a null maximum; both dialogs report SetStock afterwards.
            offers.Received(1).SetMinMaxStock(Arg.Is<IEnumerable<ScxArtikelShopDto>>(o => o.Single().ArtikelKey.kArtikel == 5), null, 20);
            offers.Received(1).SetMinMaxStock(Arg.Any<IEnumerable<ScxArtikelShopDto>>(), 4, null);
            Assert.That(max.SetStock && min.SetStock, Is.True);
        }
    }
}
