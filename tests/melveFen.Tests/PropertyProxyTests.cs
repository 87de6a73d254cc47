/*
 * Checks two property proxies. The warehouse proxy is expected to report the wrapped record's
 * current key and name rather than values taken when it was built. The enum proxy is expected to
 * parse a member name in any case, or a number, and to show the Display attribute's name where one
 * is set. It should fall back to the raw text for an unknown value and start at the enum's default
 * member.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Models.PropertyProxy;
using melveFen.Models.PropertyProxy.WMS;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    [TestFixture]
    public class PropertyProxyTests
    {
        /// <summary>
        /// Neu has no Display attribute, so its display name should fall back to the member name;
        /// InArbeit's differs from its name, so the test can tell which source was used.
        /// </summary>
        private enum Zustand
        {
            Neu = 1,

            [Display(Name = "In Arbeit")]
            InArbeit = 2
        }

        [Test]
        public void WarenlagerProxy_ReadsTheValuesOfTheWrappedRecordAsTheyChange()
        {
            var oLager = new cylatroWarenlager { kWarenLager = 4, cName = "Hauptlager" };
            var oProxy = new WarenlagerProxy(oLager);

            // Changed after the proxy is built, so the assertions show that the proxy reads
            // through to the record.
            oLager.cName = "Außenlager";

            Assert.AreEqual(4, oProxy.BrowsePK);
            Assert.AreEqual("Außenlager", oProxy.cName);
            Assert.AreSame(oLager, oProxy.TypedProxyObject);
        }
    

        [Test]
        public void EnumDisplayNameProxy_ParsesNameOrNumberAndShowsTheDisplayName()
        {
            // Lower-case text that still matches InArbeit, so parsing is expected to ignore case.
            var oProxy = new EnumDisplayNameProxy<Zustand>("inarbeit");

            Assert.AreEqual(Zustand.InArbeit, oProxy.EnumValue);
            Assert.AreEqual("In Arbeit", oProxy.DisplayName);

            oProxy.Value = "1";
            Assert.AreEqual(Zustand.Neu, oProxy.EnumValue);
            Assert.AreEqual("Neu", oProxy.DisplayName);

            // Neither a member name nor a number, so the proxy is expected to show the text as
            // given.
            oProxy.Value = "Unbekannt";
            Assert.AreEqual("Unbekannt", oProxy.DisplayName);
        }

        [Test]
        public void EnumDisplayNameProxy_WithTheDefaultValue_ShowsTheDefaultMember()
        {
            // default(DayOfWeek) is 0, which is Sunday.
            var oProxy = new EnumDisplayNameProxy<System.DayOfWeek>();

            Assert.AreEqual("Sunday", oProxy.Value);
            Assert.AreEqual("Sunday", oProxy.DisplayName);
        }
    }
}
