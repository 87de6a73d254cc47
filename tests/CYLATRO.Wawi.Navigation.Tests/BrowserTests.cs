using System;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Navigation;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Application;
using CYLATRO.Wawi.Mvvm.ViewModels;
using CYLATRO.Wawi.Navigation.Visuals.Browser;
using CYLATRO.Wawi.Navigation.Visuals.Navigator;
using melveFen.WawiKern;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Navigation.Tests
{
    /// <summary>
    /// The browser's tabs as the program joins them: the core start loads the navigator module, whose browser
    /// resolves one navigator a tab.
    /// </summary>
    [TestFixture]
    public class BrowserTests
    {
        [Test]
        public void Start_BrowserOpensAnEmptyTab_NewTabOpensAtTheSearchPage()
        {
            WawiKernStartup.Run(0, false);

            var browser = (BrowserViewModel)DiContainer.Instance.GetInstance<IBrowserViewModel>();
            Assert.AreEqual(1, browser.ActiveNavigators.Count);
            Assert.IsNull(browser.ActiveNavigators[0].CurrentTarget);

            browser.AddNewNavigator();
            Assert.AreEqual(UriExtensions.GetNavigationUriOf<SearchContentViewModel>(), browser.ActiveNavigators[1].CurrentTarget);

            browser.CloseNavigator(browser.ActiveNavigators[0]);
            Assert.AreEqual(1, ((IBrowserViewModel)browser).ActiveNavigators.Count);
        }

        [Test]
        public void CloseNavigator_Refused_TabStays_Agreed_TabIsClosed()
        {
            var navigator = Substitute.For<INavigatorViewModel>();
            var locator = Substitute.For<IViewModelLocator>();
            locator.ResolveViewModel<INavigatorViewModel>().Returns(navigator);
            var browser = new BrowserViewModel(locator);
            var darSchliessen = false;
            navigator.When(n => n.ConfirmClosing(Arg.Any<Action<bool>>())).Do(c => c.Arg<Action<bool>>()(darSchliessen));

            browser.CloseNavigator(navigator);

            Assert.AreEqual(1, browser.ActiveNavigators.Count);
            navigator.DidNotReceive().Close();

            darSchliessen = true;
            browser.CloseNavigator(navigator);

            Assert.AreEqual(0, browser.ActiveNavigators.Count);
            navigator.Received(1).Close();
        }

        [Test]
        public void OpenInNewNavigator_SelectsTheNewTabAtTheTarget()
        {
            var first = Substitute.For<INavigatorViewModel>();
            var second = Substitute.For<INavigatorViewModel>();
            var locator = Substitute.For<IViewModelLocator>();
            locator.ResolveViewModel<INavigatorViewModel>().Returns(first, second);
            var browser = new BrowserViewModel(locator);
            var target = new Uri("navigation:Artikel");

            first.RequestNavigationInNewNavigator += Raise.EventWith(first, new NavigationRequestEventArgs(target, 7, null));

            second.Received().Navigate(target, 7, null);
            Assert.AreSame(second, browser.CurrentActiveNavigator);
        }

        [Test]
        public void HistoryCommands_FollowTheJournal()
        {
            var navigator = new NavigatorViewModel();
            var commands = new BrowserCommandsViewModel(navigator);
            Assert.IsFalse(commands.Commands.Any(c => c.Command.CanExecute(null)));

            navigator.Navigate(new Uri("navigation:A"));
            navigator.Navigate(new Uri("navigation:B"));
            var zurueck = commands.Commands[1].Command;
            Assert.IsTrue(zurueck.CanExecute(null));
            zurueck.Execute(null);

            Assert.AreEqual(new Uri("navigation:A"), navigator.CurrentTarget);
            Assert.IsTrue(commands.Commands[0].Command.CanExecute(null));
            Assert.IsFalse(commands.Commands[1].Command.CanExecute(null));
        }
    }
}
