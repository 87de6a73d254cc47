using melveFen.Models.PropertyProxy.WMS;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    [TestFixture]
    public class PropertyProxyTests
    {
        [Test]
        public void WarenlagerProxy_ReadsTheValuesOfTheWrappedRecordAsTheyChange()
        {
            var oLager = new cylatroWarenlager { kWarenLager = 4, cName = "Hauptlager" };
            var oProxy = new WarenlagerProxy(oLager);

            oLager.cName = "Außenlager";

            Assert.AreEqual(4, oProxy.BrowsePK);
            Assert.AreEqual("Außenlager", oProxy.cName);
            Assert.AreSame(oLager, oProxy.TypedProxyObject);
        }
    }
}
