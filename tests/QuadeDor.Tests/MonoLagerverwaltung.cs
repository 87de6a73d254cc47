using System.Runtime.CompilerServices;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// As for the marketplace area (<see cref="MonoKlassenladung"/>): the start's look for melveFen's start-up hooks sets up
    /// every class of melveFen, the warehouse area's window UmlagerungsÜbersichtForm fails there (its list holds an
    /// ElementHost; mono has no WindowsFormsIntegration), and with it the base of the area's controller. The controller is
    /// set up before any test starts the program; its window still cannot be created here.
    /// </summary>
    [SetUpFixture]
    public class MonoLagerverwaltung
    {
        [OneTimeSetUp]
        public void Lagerverwaltung()
        {
            RuntimeHelpers.RunClassConstructor(typeof(melveFen.Forms.Umlagerung.Controller.LagerverwaltungController).TypeHandle);
        }
    }
}
