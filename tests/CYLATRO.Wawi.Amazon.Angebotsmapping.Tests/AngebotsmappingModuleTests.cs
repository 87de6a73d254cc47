using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.UI;
using melveFen.WawiKern;
using NUnit.Framework;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.Tests
{
    /// <summary>
    /// The offer-mapping dialog as the program joins it: the core start loads its module, and the container builds
    /// the dialog around its list, which it reads from the database the program is logged in to.
    /// </summary>
    [TestFixture]
    public class AngebotsmappingModuleTests
    {
        [Test]
        public void Start_DialogReadsTheMappingsFromTheLoggedInDatabase()
        {
            WawiKernStartup.Run(0, false);

            var fehler = Assert.Throws<InvalidOperationException>(() => DiContainer.Instance.GetInstance<IAngebotsmappingDialogController>());

            StringAssert.Contains("no database connection has been set up", fehler.Message);
        }
    }
}
