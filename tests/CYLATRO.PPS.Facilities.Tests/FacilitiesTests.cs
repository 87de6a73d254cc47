using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Bereiche.Shared.Contracts.Menu;
using melveFen.WawiKern;
using NUnit.Framework;

namespace CYLATRO.PPS.Facilities.Tests
{
    [TestFixture]
    public class FacilitiesTests
    {
        /// <summary>
        /// The core start adds the producers overview to the production area's menu; without a valid Plan and Produce
        /// licence (the licence server refuses) it cannot run.
        /// </summary>
        [Test]
        public void Start_MenuEntryIsThere_LicenceRefused_CannotRun()
        {
            WawiKernStartup.Run(0, false);

            var menuEntry = DiContainer.Instance.GetInstance<MenuItemCommandModelBase>();

            Assert.AreEqual("Pps_MainArea_ManufactorNode_Title", menuEntry.Title.ToString());
            Assert.IsFalse(menuEntry.CanExecute(null));
        }
    }
}
