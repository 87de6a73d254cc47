/*
 * Guards the data gateway and contracts assemblies against any direct DevExpress dependency by
 * reading their referenced-assembly metadata through reflection. WawiDataStartup and
 * BenutzerChangedEventArgs serve only to locate those assemblies.
 */
using System.Linq;
using System.Reflection;
using CYLATRO.Data.Contracts;
using NUnit.Framework;

namespace CYLATRO.Data.DataGateway.Unittests
{
    [TestFixture]
    public class DependencyTests
    {
        /// <summary>
        /// GetReferencedAssemblies lists direct references only, and ToLower makes the match
        /// case-insensitive, so a name such as DevExpress.Data is caught.
        /// </summary>
        [Test]
        public void DataGatewayAssembly_DoesNot_ReferenceAnyDevExpressTechnology()
        {
            // act, assert
            Assert.That(
                Assembly.GetAssembly(typeof(WawiDataStartup)).GetReferencedAssemblies()
                    .Where(x => x.Name.ToLower().Contains("devexpress")).Count(), Is.EqualTo(0));
        }

        [Test]
        public void DataContracts_DoesNot_ReferenceAnyDevExpressTechnology()
        {
            // act, assert
            Assert.That(
                Assembly.GetAssembly(typeof(BenutzerChangedEventArgs)).GetReferencedAssemblies()
                    .Where(x => x.Name.ToLower().Contains("devexpress")).Count(), Is.EqualTo(0));
        }
    }
}
