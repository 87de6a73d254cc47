/*
 * Feeds fixed-width DAT lines to DatFileParser, which is built from default ImportSettings, and
 * checks the fields it cuts out for street and zip code records. The expected values show how the
 * default ranges are applied: positions count from 1 and include both ends. For example, in the
 * first zip line Plz 18:22 covers the characters 24026 and Name 35:74 starts right at Kiel.
 * Padding spaces are dropped from the text fields.
 */
using CYLATRO.Wawi.Leitcode.Core.Data.Settings;
using CYLATRO.Wawi.Leitcode.Core.Import;

using NUnit.Framework;

namespace CYLATRO.Wawi.Leitcode.UnitTests.Core.Import {
    [TestFixture]
    public class DatFileParserTests {
        /// <summary>
        /// Each street line begins with the SB prefix from the default settings. The test reads
        /// NameSort, the upper-case form without punctuation, Name46, the display spelling, and the
        /// postcode from columns 172 to 176.
        /// </summary>
        [TestCase(
            "SB2106152199412044751750029600000001                G01PAULDECKERPLATZ                               Mibelio-Decker-Platz                          Mibelio-Decker-Platz   N502595150094751750005362036                                   $                                                                                          ",
            "PAULDECKERPLATZ",
            "Mibelio-Decker-Platz",
            50259)]
        [TestCase(
            "SB2106152199412044751750030337000001                G01ROEMERFELDSTR                                 Römerfeldstr.                                 Römerfeldstr.          N502595240054751750005362036                                   $                                                                                          ",
            "ROEMERFELDSTR",
            "Römerfeldstr.",
            50259)]
        [TestCase(
            "SB2106152199507100271250106954800001                G02LEYBOLDSTR                                    Leyboldstr.                                   Leyboldstr.            N861590390090271297209761000                                   $                                                                                          ",
            "LEYBOLDSTR",
            "Leyboldstr.",
            86159)]
        [TestCase(
            "SB2106152200011220271250107080600001                G02LORENZSTOETTERWEG                             Lorenz-Stötter-Weg                            Lorenz-Stötter-Weg     N861561070130271297709761000                                   $                                                                                          ",
            "LORENZSTOETTERWEG",
            "Lorenz-Stötter-Weg",
            86156)]
        public void Can_parse_street_line(string line, string normalized, string name, int zipcode) {
            // ParseStreet receives an already decoded string, so the umlauts in these cases test
            // column slicing only, not the DatEncoding setting.
            var parser = new DatFileParser(new ImportSettings());

            var street = parser.ParseStreet(line);

            Assert.That(street.NameSort, Is.EqualTo(normalized));
            Assert.That(street.Name46, Is.EqualTo(name));
            // The postcode comes back as an integer, so leading zeros in the column would not
            // appear in the result.
            Assert.That(street.Plz, Is.EqualTo(zipcode));
        }

        /// <summary>
        /// Zip code lines begin with the PL prefix. The name column is padded with spaces up to
        /// column 74, yet each expected name has no trailing blanks.
        /// </summary>
        [TestCase(
            "PL21061522001010124026300060010122Kiel                                                                   Kiel                    N300060003000600101002000      0  2424$                                                                                                                                                            ",
            "Kiel",
            24026)]
        [TestCase(
            "PL21061522013030114302046175000122Berlin                                                                 Berlin                  N686023895687300011000000      0  1414$                                                                                                                                                            ",
            "Berlin",
            14302)]
        [TestCase(
            "PL21061522017060623992031620000610Bäbelin                                                                Bäbelin                 N6854926832930200130740910032170  2423$                                                                                                                                                            ",
            "Bäbelin",
            23992)]
        [TestCase(
            "PL21061522001010150209154865000112Frechen                                                                Frechen                 N154865001548650005362024      0  5050$                                                                                                                                                            ",
            "Frechen",
            50209)]
        public void Can_parse_zipcode(string line, string name, int zipcode) {
            // Each test builds a new parser, so nothing carries over from one line to the next.
            var parser = new DatFileParser(new ImportSettings());

            var zip = parser.ParseZipcode(line);

            Assert.That(zip.Name, Is.EqualTo(name));
            // The Plz range 18:22 yields five digits that are compared as an integer, for example
            // 14302 for Berlin.
            Assert.That(zip.Plz, Is.EqualTo(zipcode));
        }
    }
}
