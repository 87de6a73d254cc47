/*
 * Tests the browser that holds one navigator per tab, and the navigator's navigation and history.
 * The first test runs the core start and resolves the browser from DiContainer. Other tests build
 * BrowserViewModel over a substituted IViewModelLocator, or NavigatorViewModel over an empty
 * service provider. Commands are reached the way a view binding would find them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Navigation;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Application;
using CYLATRO.Wawi.Contracts.Dialog;
using CYLATRO.Wawi.Mvvm.ViewModels;
using CYLATRO.Wawi.Navigation.Visuals;
using CYLATRO.Wawi.Navigation.Visuals.Browser;
using CYLATRO.Wawi.Navigation.Visuals.Navigator;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Navigation.Tests
{
    /// <summary>
    /// The browser's tabs as the program joins them: the core start loads the navigator module, whose browser
    /// resolves one navigator a tab; its view calls the methods marked [ExposeAsCommand] as commands.
    /// </summary>
    [TestFixture]
    public class BrowserTests
    {
        /// <summary>
        /// Reads the command by property name through TypeDescriptor, where commands exposed from
        /// marked methods appear; an unknown name makes the indexer return null and this line
        /// throw.
        /// </summary>
        private static ICommand Command(object viewModel, string name)
        {
            return (ICommand)TypeDescriptor.GetProperties(viewModel)[name].GetValue(viewModel);
        }

        [Test]
        public void Start_BrowserOpensAnEmptyTab_NewTabCommandOpensTheSearchPage()
        {
            WawiKernStartup.Run(0, false);

            var browser = (BrowserViewModel)DiContainer.Instance.GetInstance<IBrowserViewModel>();
            Assert.AreEqual(1, browser.ActiveNavigators.Count);
            Assert.IsNull(browser.ActiveNavigators[0].CurrentTarget);

            // The new tab must already be at the search page's navigation URI with its content
            // built.
            Command(browser, "AddNewNavigatorCommand").Execute(null);
            var neu = (NavigatorViewModel)browser.ActiveNavigators[1];
            Assert.AreEqual(UriExtensions.GetNavigationUriOf<SearchContentViewModel>(), neu.CurrentTarget);
            Assert.IsInstanceOf<SearchContentViewModel>(neu.Content);

            Command(browser, "CloseNavigatorCommand").Execute(browser.ActiveNavigators[0]);
            Assert.AreEqual(1, ((IBrowserViewModel)browser).ActiveNavigators.Count);
        }

        [Test]
        public void CloseNavigator_TheAnswerComesLater_RefusedTabStays_AgreedTabIsClosed()
        {
            var navigator = Substitute.For<INavigatorViewModel>();
            var locator = Substitute.For<IViewModelLocator>();
            locator.ResolveViewModel<INavigatorViewModel>().Returns(navigator);
            var browser = new BrowserViewModel(locator);
            Action<bool> antwort = null;
            // Confirmation is asynchronous: the test keeps the callback passed to ConfirmClosing
            // and answers later.
            navigator.When(n => n.ConfirmClosing(Arg.Any<Action<bool>>())).Do(c => antwort = c.Arg<Action<bool>>());

            browser.CloseNavigator(navigator);
            // Refusing must leave the tab in the list and Close uncalled.
            antwort(false);

            Assert.AreEqual(1, browser.ActiveNavigators.Count);
            navigator.DidNotReceive().Close();

            // The navigator asks to close itself; it agrees once asked.
            navigator.RequestClose += Raise.EventWith(navigator, new CloseEventArgs());
            // The request alone does not remove the tab; it stays until the confirmation answers
            // true.
            Assert.AreEqual(1, browser.ActiveNavigators.Count);
            antwort(true);

            Assert.AreEqual(0, browser.ActiveNavigators.Count);
            navigator.Received(1).Close();
        }

        [Test]
        public void OpenInNewNavigator_SelectsTheNewTabAtTheTarget()
        {
            var first = Substitute.For<INavigatorViewModel>();
            var second = Substitute.For<INavigatorViewModel>();
            var locator = Substitute.For<IViewModelLocator>();
            // The locator hands out first for the initial tab and second for the next one.
            locator.ResolveViewModel<INavigatorViewModel>().Returns(first, second);
            var browser = new BrowserViewModel(locator);
            var target = new Uri("navigation:Artikel");

            // A request from the first tab must open the second, pass target, 7 and null on to its
            // Navigate, and make it the active navigator.
            first.RequestNavigationInNewNavigator += Raise.EventWith(first, new NavigationRequestEventArgs(target, 7, null));

            second.Received().Navigate(target, 7, null);
            Assert.AreSame(second, browser.CurrentActiveNavigator);
        }

        [Test]
        public void Navigate_UnknownTarget_ShowsTheErrorReport()
        {
            // With an empty provider the target cannot load: the callback gets false,
            // NavigationFailed reports the target, and the content becomes an error report naming
            // the URI.
            var navigator = new NavigatorViewModel(new ServiceCollection().BuildServiceProvider());
            NavigationFailedEventArgs fehler = null;
            bool? erreicht = null;
            navigator.NavigationFailed += (_, e) => fehler = e;

            navigator.Navigate(new Uri("navigation:Nirgendwo"), null, ok => erreicht = ok);

            Assert.IsFalse(erreicht);
            Assert.AreEqual(new Uri("navigation:Nirgendwo"), fehler.Target);
            var bericht = (NavigationErrorReportViewModel)navigator.Content;
            StringAssert.Contains("navigation:Nirgendwo", bericht.Message);
        }

        [Test]
        public void HistoryCommands_FollowTheJournal()
        {
            var navigator = new NavigatorViewModel(new ServiceCollection().BuildServiceProvider());
            var commands = new BrowserCommandsViewModel(navigator);
            // A fresh navigator has no history, so no command is executable.
            Assert.IsFalse(commands.Commands.Any(c => c.Command.CanExecute(null)));

            navigator.Navigate(UriExtensions.GetNavigationUriOf<SearchContentViewModel>());
            navigator.Navigate(new Uri("navigation:B"));
            // Index 1 is the back command and index 0 the forward command, as the assertions after
            // going back show.
            var zurueck = commands.Commands[1].Command;
            Assert.IsTrue(zurueck.CanExecute(null));
            // Going back must return to the search page and rebuild its content.
            zurueck.Execute(null);

            Assert.AreEqual(UriExtensions.GetNavigationUriOf<SearchContentViewModel>(), navigator.CurrentTarget);
            Assert.IsInstanceOf<SearchContentViewModel>(navigator.Content);
            Assert.IsTrue(commands.Commands[0].Command.CanExecute(null));
            Assert.IsFalse(commands.Commands[1].Command.CanExecute(null));
        }
    }
}
