using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// Closing a parcel at the packing views: a shipping method with tracking-ID entry "with format" takes only input of its
    /// pattern and keeps the part of it between its positions.
    /// </summary>
    [TestFixture]
    public class TrackingIdTests
    {
        [TestCase("", 0, 0, "JJD123", true, "JJD123")]
        [TestCase("JJD[0-9]+", 4, 0, "JJD00123", true, "00123")]
        [TestCase("JJD[0-9]+", 0, 0, "XJJD00123", false, "")]
        [TestCase("", 2, 12, "JJD123", false, "")]
        [TestCase("", 0, 0, "  ", false, "")]
        public void CheckAndEditTrackingId_TakesOnlyItsPatternAndKeepsItsPart(string regex, int von, int bis, string eingabe, bool gueltig, string ergebnis)
        {
            var versandart = new cylatroVersandart { cTrackingIDRegex = regex, nTrackingIDVon = von, nTrackingIDBis = bis };

            string trackingId;
            Assert.That(versandart.CheckAndEditTrackingId(eingabe, out trackingId), Is.EqualTo(gueltig));
            Assert.That(trackingId, Is.EqualTo(ergebnis));
        }
    }
}
