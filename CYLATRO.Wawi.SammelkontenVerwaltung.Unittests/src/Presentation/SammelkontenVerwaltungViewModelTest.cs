/*
 * NUnit test checking that the view model's constructor keeps the injected list view model and
 * commands and exposes them through ListViewModel and Commands.
 */
using CYLATRO.Wawi.ListView.Contracts;
using CYLATRO.Wawi.SammelkontenVerwaltung.Presentation;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Unittests.Presentation
{

    [TestFixture]
    public class SammelkontenVerwaltungViewModelTest
    {
        [Test]
        public void GetAvailableSammelkonten_ValidDataGateWayIsAssigned_DatagatewayReturnsExpectedValue()
        {
            var listviewModel = Substitute.For<IListViewModel<SammelkontenItemViewModel>>();
            var commands = Substitute.For<ISammelKontenViewModelCommands>();

            var sut = new SammelkontenVerwaltungViewModel(listviewModel, commands);

            var actualListViewmodel = sut.ListViewModel;
            var actuaCommands = sut.Commands;

            // These checks pass only if the properties return the injected fakes or objects that
            // compare equal to them.
            Assert.AreEqual(listviewModel, actualListViewmodel);
            Assert.AreEqual(commands, actuaCommands);
        }
    }

}
