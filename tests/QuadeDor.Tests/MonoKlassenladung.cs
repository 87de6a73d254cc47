using System.Runtime.CompilerServices;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// Mono lays out a class's fields when the class is first set up, and a class with a field whose type failed to load
    /// before fails with it, for the rest of the process. The start's look for melveFen's start-up hooks
    /// (MelveFenModule: AssemblyHelper.GetImplementationsOf, Type.IsAssignableFrom on each type) sets up every class of
    /// melveFen: the marketplace window's lists fail there (their WPF fields; mono has no PresentationFramework), then the
    /// window MarktplatzVerwaltungForm, and with it the base VerwaltungBase&lt;MarktplatzVerwaltungForm, …&gt; of the area's
    /// controller, which no later test could create. On Windows nothing fails. The controller is set up before any test
    /// starts the program; its window still cannot be created here.
    /// </summary>
    [SetUpFixture]
    public class MonoKlassenladung
    {
        [OneTimeSetUp]
        public void Marktplatzverwaltung()
        {
            RuntimeHelpers.RunClassConstructor(typeof(melveFen.ControllerClasses.MarktplatzVerwaltungController).TypeHandle);
        }
    }
}
