/*
 * Tests street-name normalization by passing each test-case street name through
 * StringNormalizer.NormalizeStreet, both with no house number and with five house-number spellings
 * placed before and after it. Each run checks the resulting name, postfix, number and match type.
 * Each house-number spelling carries one bit flag. Each test case gives two bit masks that say
 * which spellings are expected to normalize correctly before and after the name.
 * Can_normalize_street builds the inputs and works out the expected outcome for each spelling, and
 * TestAufNormalisierung runs one normalization and checks all four fields together. For inputs
 * expected to fail, at least one check must fail; those failures are then discarded, so a case
 * that passes when it should not makes the test fail instead.
 */
using System;

using CYLATRO.Wawi.Leitcode.Core.Common;
using CYLATRO.Wawi.Leitcode.Core.Contracts;

using melveFen.Unittests;

using prireTec.Templates.Filter;

using NUnit.Framework;
using NUnit.Framework.Internal;

namespace CYLATRO.Wawi.Leitcode.UnitTests.Core.Common
{
    /// <summary>
    /// Every test case is crossed with every entry of Hausnummern, so one test case runs twelve
    /// normalizations: six spellings, each placed before and after the name.
    /// </summary>
    [TestFixture]
    public class StringNormalizerTests
    {
        /// <summary>
        /// One house-number spelling, with the postfix, number and match type that NormalizeStreet
        /// should report when the spelling is recognised.
        /// </summary>
        private class HausnummerTest
        {
            /// <summary>
            /// Hausnummer is the raw text joined to the street name, and may be null for the case
            /// with no house number.
            /// </summary>
            public readonly string Hausnummer;
            public readonly string ErwarteterPostfix;
            public readonly int? ErwarteteHausnummer;
            public readonly HouseNumberMatchType ErwarteterHouseNumberMatchType;
            /// <summary>
            /// Id is one bit from the HN_ constants; Can_normalize_street ANDs it with a test
            /// case's mask to decide whether this spelling is expected to succeed.
            /// </summary>
            public readonly ulong Id;

            public HausnummerTest(string hausnummer, string erwarteterPostfix, int? erwarteteHausnummer, HouseNumberMatchType erwarteterHouseNumberMatchType, ulong id)
            {
                Hausnummer = hausnummer;
                ErwarteterPostfix = erwarteterPostfix;
                ErwarteteHausnummer = erwarteteHausnummer;
                ErwarteterHouseNumberMatchType = erwarteterHouseNumberMatchType;
                Id = id;
            }
        }

        /// <summary>
        /// Each flag is a distinct power of two, so a single bit identifies one spelling and sums
        /// of flags behave like bitwise OR.
        /// </summary>
        public const UInt64 HN_Keine = 1; // = 2^0
        public const UInt64 HN_Num = 2; // = 2^1
        public const UInt64 HN_AlphNum = 4; // = 2^2
        public const UInt64 HN_NumStrich = 8; // = 2^3
        public const UInt64 HN_AlphNumSpace = 16; // = 2^4
        public const UInt64 HN_NumSpaceStrich = 32; // = 2^5

        /// <summary>
        /// The underscores stand in for the flags left out, so the names line up; this mask is
        /// 1+2+4+8+32 = 47 and excludes only HN_AlphNumSpace (16).
        /// </summary>
        const UInt64 HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich = HN_Keine
                                                           + HN_Num
                                                           + HN_AlphNum
                                                           + HN_NumStrich
                                                           + HN_NumSpaceStrich;

        /// <summary>
        /// 1+2+4+16 = 23, which excludes the hyphenated spellings HN_NumStrich and
        /// HN_NumSpaceStrich.
        /// </summary>
        const UInt64 HN_Keine_Num_AlphNum___________AlphNumSpace = HN_Keine
                                                                   + HN_Num
                                                                   + HN_AlphNum
                                                                   + HN_AlphNumSpace;
        /// <summary>
        /// 2+4+8+32 = 46, which is the first mask without HN_Keine, so the bare name without a
        /// number is expected to fail.
        /// </summary>
        const UInt64 HN_______Num_AlphNum_NumStrich______________NumSpaceStrich = HN_Num
                                                                                 + HN_AlphNum
                                                                                 + HN_NumStrich
                                                                                 + HN_NumSpaceStrich;
        /// <summary>
        /// 2+8+16+32 = 58, which excludes HN_Keine and HN_AlphNum, so for example "Im Suhrfelde II
        /// 42A" is expected to fail.
        /// </summary>
        const UInt64 HN_______Num_________NumStrich_AlphNumSpace_NumSpaceStrich = HN_Num
                                                                                 + HN_NumStrich
                                                                                 + HN_AlphNumSpace
                                                                                 + HN_NumSpaceStrich;


        /// <summary>
        /// All six flags, 63, so every spelling is expected to succeed.
        /// </summary>
        const UInt64 HN_Alles = HN_Keine
                                + HN_Num
                                + HN_AlphNum
                                + HN_NumStrich
                                + HN_AlphNumSpace
                                + HN_NumSpaceStrich;
        /// <summary>
        /// 63 with bit 1 cleared gives 62, meaning every spelling except the one with no house
        /// number.
        /// </summary>
        const UInt64 HN_AllesOhneKeine = HN_Alles & ~HN_Keine;

        /// <summary>
        /// The null entry leaves the input as the bare street name and expects an empty postfix, a
        /// null number and None. Every other entry expects a postfix of a leading space plus the
        /// number text and the number 42, with Exact only for plain "42".
        /// </summary>
        private readonly HausnummerTest[] Hausnummern = new[] {
            new HausnummerTest(
                hausnummer: null,
                erwarteterPostfix: "",
                erwarteteHausnummer: default,
                erwarteterHouseNumberMatchType: HouseNumberMatchType.None,
                id: HN_Keine
            ),
            new HausnummerTest(
                hausnummer: "42",
                erwarteterPostfix: " 42",
                erwarteteHausnummer: 42,
                erwarteterHouseNumberMatchType: HouseNumberMatchType.Exact,
                id: HN_Num
            ),
            new HausnummerTest(
                hausnummer: "42A",
                erwarteterPostfix: " 42A",
                erwarteteHausnummer: 42,
                erwarteterHouseNumberMatchType: HouseNumberMatchType.Postfix,
                id: HN_AlphNum
            ),
            new HausnummerTest(
                hausnummer: "42-45",
                erwarteterPostfix: " 42-45",
                erwarteteHausnummer: 42,
                erwarteterHouseNumberMatchType: HouseNumberMatchType.Postfix,
                id: HN_NumStrich
            ),
            new HausnummerTest(
                hausnummer: "42 A",
                erwarteterPostfix: " 42 A",
                erwarteteHausnummer: 42,
                erwarteterHouseNumberMatchType: HouseNumberMatchType.Postfix,
                id: HN_AlphNumSpace
            ),
            new HausnummerTest(
                hausnummer: "42 - 45",
                erwarteterPostfix: " 42 - 45",
                erwarteteHausnummer: 42,
                erwarteterHouseNumberMatchType: HouseNumberMatchType.Postfix,
                id: HN_NumSpaceStrich
            )

        };

        /// <summary>
        /// The arguments are the input, the mask for a number before the name, the mask for a
        /// number after it, and the expected name. A null mask means every variant, the bare name
        /// included, must fail. For example, "1848er Str." before the name uses mask 46, so "42 A
        /// 1848er Str." (Id 16, 46 &amp; 16 = 0) is expected to fail.
        /// </summary>
        [TestCase(null, HN_Keine, HN_Keine, "")]
        [TestCase("", HN_Keine, HN_Keine, "")]
        [TestCase(" ", HN_Keine, HN_Keine, "")]
        [TestCase("Jägergraben", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "JAEGERGRABEN")]
        [TestCase("Mönchgasse", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "MOENCHGASSE")]
        [TestCase("Felsmühle", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "FELSMUEHLE")]
        [TestCase("Jaegergraben", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "JAEGERGRABEN")]
        [TestCase("Moenchgasse", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "MOENCHGASSE")]
        [TestCase("Felsmuehle", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "FELSMUEHLE")]
        [TestCase("Schloßplatz", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "SCHLOSSPLATZ")]
        [TestCase("Zur Baumschule", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "ZURBAUMSCHULE")]
        [TestCase("Karl-Marx-Allee", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "KARLMARXALLEE")]
        [TestCase("An St. Quintin", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "ANSTQUINTIN")]
        [TestCase("G'steinigt", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "GSTEINIGT")]
        [TestCase("Wetschow/Ausbau", HN_Keine, HN_Alles, "WETSCHOWAUSBAU")]
        [TestCase("1848er Str.", HN_______Num_AlphNum_NumStrich______________NumSpaceStrich, HN_AllesOhneKeine, "1848ERSTR")]
        [TestCase("KGA 1920", HN_______Num_AlphNum_NumStrich______________NumSpaceStrich, HN_AllesOhneKeine, "KGA1920")]
        [TestCase("164er Ring", HN_______Num_AlphNum_NumStrich______________NumSpaceStrich, HN_AllesOhneKeine, "164ERRING")]
        [TestCase("KlGV 150 Pz", HN_______Num_AlphNum_NumStrich______________NumSpaceStrich, HN_AllesOhneKeine, "KLGV150PZ")]
        [TestCase("KlGV 429", null, null, "KLGV 429")]
        [TestCase("Posten 55", null, null, "POSTEN  55")]
        [TestCase("Bahnhaus 2", null, null, "BAHNHAUS   2")]
        [TestCase("2. Roger Weg", HN_Keine, HN_Alles, "2ROGERWEG")]
        [TestCase("Platz des 17. Juni", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "PLATZDES17JUNI")]
        [TestCase("i Park Tauberfranken", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "IPARKTAUBERFRANKEN")]
        [TestCase("I 5", null, null, "I   5")]
        [TestCase("Aussiedlerhof I Warschburger", null, null, "AUSSIEDLERHOF1WARSCHBURGER")]
        [TestCase("Aussiedlerhof II Brehm", null, null, "AUSSIEDLERHOF2BREHM")]
        [TestCase("Im Suhrfelde II", HN_______Num_AlphNum_NumStrich______________NumSpaceStrich, HN_______Num_________NumStrich_AlphNumSpace_NumSpaceStrich, "IMSUHRFELDEII")]
        [TestCase("Straße am Schoelerpark", null, null, "STRASSEAMSCHOELERPARK")]
        [TestCase("Strasse am Schoelerpark", null, null, "STRASSEAMSCHOELERPARK")]
        [TestCase("Str am Schoelerpark", null, null, "STRASSEAMSCHOELERPARK")]
        [TestCase("Str. am Schoelerpark", null, null, "STRASSEAMSCHOELERPARK")]
        [TestCase("Straße des 1. Mai", null, null, "STRASSEDES1MAI")]
        [TestCase("Strasse des 1. Mai", null, null, "STRASSEDES1MAI")]
        [TestCase("Str des 1. Mai", null, null, "STRASSEDES1MAI")]
        [TestCase("Str. des 1. Mai", null, null, "STRASSEDES1MAI")]
        [TestCase("Köpenicker Straße Ausbau", null, null, "KOEPENICKERSTRASSEAUSBAU")]
        [TestCase("Köpenicker Strasse Ausbau", null, null, "KOEPENICKERSTRASSEAUSBAU")]
        [TestCase("Köpenicker Str Ausbau", null, null, "KOEPENICKERSTRASSEAUSBAU")]
        [TestCase("Köpenicker Str. Ausbau", null, null, "KOEPENICKERSTRASSEAUSBAU")]
        [TestCase("Schillerstraße", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "SCHILLERSTR")]
        [TestCase("Schillerstrasse", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "SCHILLERSTR")]
        [TestCase("Schillerstr", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "SCHILLERSTR")]
        [TestCase("Schillerstr.", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "SCHILLERSTR")]
        [TestCase("Straße", null, null, "STRASSE")]
        [TestCase("Strasse", null, null, "STRASSE")]
        [TestCase("mUSter-stresse", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "MUSTERSTRESSE")]
        [TestCase("QWE.rtz---   uiop   -ß", HN_Keine_Num_AlphNum_NumStrich______________NumSpaceStrich, HN_Alles, "QWERTZUIOPSS")]
        public void Can_normalize_street(string original, ulong? expectedWorkingHausnummernVorStrassenname, ulong? expectedWorkingHausnummernHinterStrassenname, string expectedName)
        {
            // The expected name is the same for every spelling, because the house number is
            // expected to be split off into Postfix and Number rather than kept in Name.
            foreach (var hausnummerTest in Hausnummern)
            {
                // With a null street name or the null house-number entry, both inputs stay the
                // unchanged original, so the before and after runs test the same string.
                string originalVorInput = original;
                string originalHinterInput = original;
                if (original != null && hausnummerTest.Hausnummer != null)
                {
                    // Adding a char to a string concatenates, so "42A" and "Schillerstraße" give
                    // "42A Schillerstraße" here and "Schillerstraße 42A" on the next line.
                    originalVorInput = hausnummerTest.Hausnummer + ' ' + original; // mit Hausnummer vor Straßenname getesteter Name
                    originalHinterInput = original + ' ' + hausnummerTest.Hausnummer; // mit Hausnummer hinter Straßenname getesteter Name
                }

                string originalVor = originalVorInput; // mit Hausnummer vor Straßenname getesteter Name
                // The null check comes first because the masks are nullable. Success means the
                // spelling's bit is set; for example mask 47 & Id 16 = 0 marks "42 A" as expected
                // to fail.
                bool erfolgVor = expectedWorkingHausnummernVorStrassenname != null && (0 < (expectedWorkingHausnummernVorStrassenname & hausnummerTest.Id));
                TestAufNormalisierung(originalVor, erfolgVor,
                    expectedName,
                    hausnummerTest.ErwarteterPostfix, hausnummerTest.ErwarteteHausnummer, hausnummerTest.ErwarteterHouseNumberMatchType);


                string originalHinter = originalHinterInput; // mit Hausnummer hinter Straßenname getesteter Name
                // The same rule is applied with the after mask, which can differ from the before
                // mask; "Wetschow/Ausbau" uses HN_Keine before the name but HN_Alles after it.
                bool erfolgHinter = expectedWorkingHausnummernHinterStrassenname != null && (0 < (expectedWorkingHausnummernHinterStrassenname & hausnummerTest.Id));
                TestAufNormalisierung(originalHinter, erfolgHinter,
                    expectedName,
                    hausnummerTest.ErwarteterPostfix, hausnummerTest.ErwarteteHausnummer, hausnummerTest.ErwarteterHouseNumberMatchType);
            }
        }


        /// <summary>
        /// The expected values always come from the house-number entry, even when failure is
        /// expected; in that case at least one of them must not match.
        /// </summary>
        private void TestAufNormalisierung(string original, bool expectSuccess,
            string expectedName,
            string expectedPostfix, int? expectedNumber, HouseNumberMatchType expectedNumberMatchType)
        {
            // A new normalizer is built for every input, so no state can carry over from one input
            // to the next.
            var stringNormalizerW = new StringNormalizer(new melveFen.Unittests.TextFiltersTests.StreetStringSeparatorForTest());

            NormalizedStreet normalized = stringNormalizerW.NormalizeStreet(original);

            // Assert.Multiple collects every failed check instead of stopping at the first, so the
            // expected-failure branch below can inspect and clear them before the block ends.
            Assert.Multiple(() =>
            {
                // Each message carries the full input string, so a failure identifies which of the
                // twelve variants caused it.
                Assert.That(normalized.Name, Is.EqualTo(expectedName),
                    "original: " + original);
                Assert.That(normalized.Postfix, Is.EqualTo(expectedPostfix),
                     "original: " + original);
                Assert.That(normalized.Number, Is.EqualTo(expectedNumber),
                    "original: " + original);
                Assert.That(normalized.NumberMatchType, Is.EqualTo(expectedNumberMatchType),
                    "original: " + original);

                // This runs inside the Assert.Multiple block, after the four checks, while their
                // failures are still only recorded.
                if (expectSuccess == false)
                {
                    // Bei erwartetem Fehler:
                    // alle asserts löschen, bei erfoderlichem Fehler.

                    if (TestExecutionContext.CurrentContext.CurrentResult.AssertionResults.Count == 0)
                    {
                        // No recorded assertion result means all four fields matched although
                        // failure was expected, so the test is failed explicitly.
                        throw new Exception("TEST ERFOLGREICH OBWOHL FEHLER ERWARTET WURDE: " + original);
                    }

                    // Clearing the recorded failures keeps Assert.Multiple from reporting them, so
                    // an expected failure lets the loop continue with the next variant.
                    TestExecutionContext.CurrentContext.CurrentResult.AssertionResults.Clear();
                }
            });
        }
    }
}
