using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using melveFen.Forms.Preiskalkulation;
using NUnit.Framework;

namespace melveFen.Tests
{
    [TestFixture]
    public class PreiskalkSettingsTests
    {
        /// <summary>The modifier list as the price calculation form fills it: "ab", operator, value.</summary>
        private static ListView Modifikatoren(params string[][] aZeilen)
        {
            var lvModifikatoren = new ListView();
            foreach (string[] aZeile in aZeilen)
            {
                lvModifikatoren.Items.Add(new ListViewItem(aZeile));
            }

            return lvModifikatoren;
        }

        [SetUp]
        public void NeueKalkulation()
        {
            PreiskalkSettings.Init(PreiskalkulationModus.Normal, "12,15");
        }

        [Test]
        public void KalkulierePreis_TakesTheModifierOfThePriceRangeThenSmoothsByTheRangeOfTheResult()
        {
            // Unsorted as after editing; the unreadable row does not count.
            PreiskalkSettings.InitModifikatoren(Modifikatoren(new[] { "100", "-%", "10" }, new[] { "0", "+", "2" }, new[] { "x", "=", "1" }));
            PreiskalkSettings.PreisBis100 = 7;

            Assert.That(PreiskalkSettings.KalkulierePreis(50), Is.EqualTo(52.99).Within(1e-9));
            Assert.That(PreiskalkSettings.KalkulierePreis(200), Is.EqualTo(180).Within(1e-9));
            Assert.That(PreiskalkSettings.KalkulierePreis(5, bGlaetten: false), Is.EqualTo(7).Within(1e-9));
        }

        [TestCase("+", 12.5)]
        [TestCase("-", 7.5)]
        [TestCase("X", 25)]
        [TestCase("/", 4)]
        [TestCase("+%", 10.25)]
        [TestCase("-%", 9.75)]
        [TestCase("=", 2.5)]
        public void KalkulierePreis_AppliesEachOperator(string cOperator, double fErwartet)
        {
            PreiskalkSettings.InitModifikatoren(Modifikatoren(new[] { "0", cOperator, "2.5" }));

            Assert.That(PreiskalkSettings.KalkulierePreis(10), Is.EqualTo(fErwartet).Within(1e-9));
        }

        [TestCase(1, 12.30, 12.49)]
        [TestCase(1, 12.60, 12.99)]
        [TestCase(2, 12.30, 12.5)]
        [TestCase(2, 12.60, 13)]
        [TestCase(3, 12.50, 13)]
        [TestCase(4, 12.34, 12.3)]
        [TestCase(5, 12.34, 12.35)]
        [TestCase(6, 12.30, 12.95)]
        [TestCase(7, 12.30, 12.99)]
        public void KalkulierePreis_SmoothsByTheChosenKind(int nGlaettung, double fPreis, double fErwartet)
        {
            PreiskalkSettings.InitModifikatoren(Modifikatoren());
            PreiskalkSettings.PreisBis100 = nGlaettung;

            Assert.That(PreiskalkSettings.KalkulierePreis(fPreis), Is.EqualTo(fErwartet).Within(1e-9));
        }
    }
}
