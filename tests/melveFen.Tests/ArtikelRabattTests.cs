using lanvaFen;
using melveFen.Models.PropertyProxy.Artikel.Allgemein;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The article prices' choice to consider discounts (RabattState), which the first commit keeps as the user's setting
    /// in a private field; the settings engine keeps it under "ArtikelRabatt.RabattBerücksichtigen".
    /// </summary>
    [TestFixture]
    public class ArtikelRabattTests
    {
        private const string Name = "ArtikelRabatt.RabattBerücksichtigen";

        [Test]
        public void RabattState_KeepsTheUsersChoice_AndTheNextOneStartsWithIt()
        {
            string gemerkt = SettingsStore.Read(Name, NodePath.Settings);
            try
            {
                new RabattState(false) { RabattBerücksichtigen = false }.SaveUserSettings();

                Assert.That(SettingsStore.Read(Name, NodePath.Settings), Is.EqualTo("False"));
                Assert.That(new RabattState().RabattBerücksichtigen, Is.False);
                Assert.That(new RabattState(false).RabattBerücksichtigen, Is.True);
            }
            finally
            {
                SettingsStore.Write(Name, gemerkt, NodePath.Settings);
            }
        }
    }
}
