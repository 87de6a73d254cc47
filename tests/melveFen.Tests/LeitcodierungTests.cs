/*
 * Builds a LeitcodeService from a temporary directory file of two records and assigns it to the
 * static Leitcode.LeitcodeService, which LeitcodierungDhl uses. The test then checks what
 * LeitcodierungDhl reports for four order addresses: a full match, a street without a house
 * number, a street the file lacks and a postcode the file lacks. The static service is cleared and
 * the file deleted in finally, so that no later test sees this directory.
 */
using System.IO;
using System.Text;
using CYLATRO.Wawi.Leitcode.Core;
using CYLATRO.Wawi.Leitcode.Core.Contracts;
using CYLATRO.Wawi.Leitcode.Core.Data.Settings;
using melveFen.Models.PropertyProxy.Auftrag;
using NUnit.Framework;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Tests
{
    /// <summary>
    /// The address check of an order address (LeitcodierungDhl) against the street directory's DAT file: the postcode's
    /// place, the street by its sort name and the house number decide whether a Leitcode is possible.
    /// </summary>
    [TestFixture]
    public class LeitcodierungTests
    {
        /// <summary>
        /// These two fixed-width records are the whole directory. By their names, the first
        /// supplies the place and the second the street.
        /// </summary>
        private const string Ort = "PL21061522001010150259154865000112Pulheim                                                                Pulheim                 N154865001548650005362024      0  5050$";
        private const string Strasse = "SB2106152199412044751750030337000001                G01ROEMERFELDSTR                                 Römerfeldstr.                                 Römerfeldstr.          N502595240054751750005362036                                   $";

        [Test]
        public void CheckAddress_FindsTheStreetOfThePostcode_AndTellsWhatIsMissing()
        {
            // GetTempFileName creates an empty file, which WriteAllLines then overwrites.
            var datei = Path.GetTempFileName();
            // The records are written in code page 850, and the umlauts in the street names rely
            // on that encoding.
            File.WriteAllLines(datei, new[] { Ort, Strasse }, Encoding.GetEncoding(850));
            Leitcode.LeitcodeService = new LeitcodeService(datei, new ImportSettings());
            try
            {
                // The street, given in full with a number and a letter suffix, is expected to
                // match the directory's abbreviated name only after normalisation. The number is
                // split into its digits plus a postfix and reassembled with the found name.
                var gefunden = new LeitcodierungDhl(new cylatroAuftragadresse { cStrasse = "Römerfeldstraße 12a", cPLZ = "50259", cOrt = "Pulheim", cISO = "DE" });
                Assert.That(gefunden.LeitcodeResultType, Is.EqualTo(LeitcodeResultType.Possible));
                Assert.That(gefunden.Strasse.FoundStreet, Is.EqualTo("Römerfeldstr."));
                Assert.That(gefunden.Strasse.AssembledStreet, Is.EqualTo("Römerfeldstr. 12a"));
                Assert.That(gefunden.Strasse.MatchType, Is.EqualTo(StringMatchType.Normalized));
                Assert.That(gefunden.Strasse.NumberMatchType, Is.EqualTo(HouseNumberMatchType.Postfix));
                Assert.That(gefunden.Ort.MatchType, Is.EqualTo(StringMatchType.Exact));

                // The street without a house number is still found, so the result names the
                // missing number.
                Assert.That(new LeitcodierungDhl(new cylatroAuftragadresse { cStrasse = "Römerfeldstr.", cPLZ = "50259", cOrt = "Pulheim", cISO = "DE" }).LeitcodeResultType,
                    Is.EqualTo(LeitcodeResultType.HouseNumberNotFound));
                // A street that the file does not hold under this postcode.
                Assert.That(new LeitcodierungDhl(new cylatroAuftragadresse { cStrasse = "Venloer Str. 1", cPLZ = "50259", cOrt = "Pulheim", cISO = "DE" }).LeitcodeResultType,
                    Is.EqualTo(LeitcodeResultType.StreetNotFound));
                // The postcode is absent from the file, so the result is ZipcodeNotFound.
                Assert.That(new LeitcodierungDhl(new cylatroAuftragadresse { cStrasse = "Römerfeldstr. 12", cPLZ = "50999", cOrt = "Köln", cISO = "DE" }).LeitcodeResultType,
                    Is.EqualTo(LeitcodeResultType.ZipcodeNotFound));
            }
            finally
            {
                // Cleared before the file is deleted, so that no later code reads a service whose
                // file is gone.
                Leitcode.LeitcodeService = null;
                File.Delete(datei);
            }
        }
    }
}
