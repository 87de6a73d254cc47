/*
 * Round-trips a TabLayout through LayoutSerializer's XML string form. MockLayout fills a layout
 * with ten items of a private TabLayoutItem subclass. Its parameterless constructor draws two
 * random strings, a number and a flag, which lets NBuilder create the items. One test only
 * requires non-empty output. The other deserializes that output and expects the same item count as
 * the source, 10 against 10.
 */
using System;
using System.Linq;
using FizzWare.NBuilder;
using CYLATRO.Data.DataGateway.Gateways.Benutzer;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.Docking;
using NUnit.Framework;

namespace CYLATRO.Data.DataGateway.Unittests.Gateways.Benutzer
{
    [TestFixture]
    public class LayoutSerializerTests
    {
        [Test]
        public void LayoutSerializer_Serialize_CanSerializeTabLayout()
        {
            // arrange
            TabLayout layout = MockLayout();
            string uiLayoutXmlString = LayoutSerializer.Serialize(layout);

            // act, assert
            Assert.That(uiLayoutXmlString, Is.Not.Empty);
        }
        [Test]
        public void LayoutSerializer_Serialize_CanDeserializeTabLayout()
        {
            // arrange
            TabLayout layout = MockLayout();
            string uiLayoutXmlString = LayoutSerializer.Serialize(layout);

            // act
            var deerializedLayout = LayoutSerializer.Deserialize<TabLayout>(uiLayoutXmlString, new TabLayout());

            // assert
            Assert.That(deerializedLayout.Items.Count, Is.EqualTo(layout.Items.Count));
        }

        private TabLayout MockLayout()
        {
            // NBuilder's CreateListOfSize(10).Build() creates each item through the parameterless
            // constructor, so every one of the ten items draws its own random values.
            return new TabLayout(Builder<MockTabLayoutItem>.CreateListOfSize(10).Build());
        }

        private class MockTabLayoutItem : TabLayoutItem
        {
            public MockTabLayoutItem() : base(RandomAlphaString(10), RandomAlphaString(10), RandomNumber(), RandomBool())
            {
            }

            /// <summary>
            /// A single static Random serves every item, so all draws come from one sequence.
            /// </summary>
            private static Random random = new Random();

            private static bool RandomBool()
            {
                // Next(0, 2) yields 0 or 1, so the result is true for a draw of 1.
                return random.Next(0, 2) > 0;
            }

            private static int RandomNumber()
            {
                // The upper bound is exclusive, giving values from 0 to 99,999,998.
                return random.Next(0, 99_999_999);
            }

            private static string RandomAlphaString(int length)
            {
                const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
                // Repeats the 36-character pool length times and picks one random character from
                // each copy, so length 10 yields ten capitals or digits.
                return new string(Enumerable.Repeat(chars, length).Select(s => s[random.Next(s.Length)]).ToArray());
            }
        }
    }
}
