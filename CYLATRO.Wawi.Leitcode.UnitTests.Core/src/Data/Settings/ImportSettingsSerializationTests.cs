/*
 * Checks that ImportSettings survives conversion to and from XML through SettingsSerializer. One
 * test compares the output for a freshly constructed instance with a fixed string, which pins the
 * defaults, the element names and order, and the lack of any declaration or whitespace. The other
 * test reads a string holding different values and checks each property one by one. Both tests
 * build their own serializer with the same false argument, so no state is shared between them.
 */
using CYLATRO.Wawi.Leitcode.Core.Data.Settings;

using NUnit.Framework;

namespace CYLATRO.Wawi.Leitcode.UnitTests.Core.Data.Settings {
    [TestFixture]
    public class ImportSettingsSerializationTests {
        /// <summary>
        /// Expected output for the defaults. It is compared as an exact string, so reordering
        /// properties, renaming an element or changing a default range breaks the test. Each range
        /// is written as from:to, and ZusatzTyp 105:105 shows that a one-column field has equal
        /// bounds.
        /// </summary>
        private static readonly string DefaultSerialization =
            "<ImportSettings>"
                + "<WriteBatchSize>100000</WriteBatchSize>"
                + "<DatEncoding>850</DatEncoding>"
                + "<ZipCode>"
                    + "<Prefix>PL</Prefix>"
                    + "<Alort>23:30</Alort>"
                    + "<Plz>18:22</Plz>"
                    + "<Name>35:74</Name>"
                    + "<Name24>106:129</Name24>"
                    + "<Zusatz>75:104</Zusatz>"
                    + "<ZusatzTyp>105:105</ZusatzTyp>"
                + "</ZipCode>"
                + "<Street>"
                    + "<Prefix>SB</Prefix>"
                    + "<Alort>18:25</Alort>"
                    + "<Code>177:179</Code>"
                    + "<Name22>148:169</Name22>"
                    + "<Name46>102:147</Name46>"
                    + "<Plz>172:176</Plz>"
                    + "<Schluessel>26:36</Schluessel>"
                    + "<HnrBis>45:52</HnrBis>"
                    + "<HnrVon>37:44</HnrVon>"
                    + "<HnrTyp>171:171</HnrTyp>"
                    + "<NameSort>56:101</NameSort>"
                    + "<OtlSchluessel>180:182</OtlSchluessel>"
                + "</Street>"
            + "</ImportSettings>";

        /// <summary>
        /// Every value differs from its default, and each range uses its own pair of numbers from 1
        /// to 34. A field read into the wrong property therefore shows up as a wrong number in the
        /// assertions of the deserialization test.
        /// </summary>
        private static readonly string NonDefaultSerialization =
            "<ImportSettings>"
                + "<WriteBatchSize>42</WriteBatchSize>"
                + "<DatEncoding>65001</DatEncoding>"
                + "<ZipCode>"
                    + "<Prefix>PLX</Prefix>"
                    + "<Alort>1:2</Alort>"
                    + "<Plz>3:4</Plz>"
                    + "<Name>5:6</Name>"
                    + "<Name24>7:8</Name24>"
                    + "<Zusatz>9:10</Zusatz>"
                    + "<ZusatzTyp>11:12</ZusatzTyp>"
                + "</ZipCode>"
                + "<Street>"
                    + "<Prefix>SBX</Prefix>"
                    + "<Alort>13:14</Alort>"
                    + "<Code>15:16</Code>"
                    + "<Name22>17:18</Name22>"
                    + "<Name46>19:20</Name46>"
                    + "<Plz>21:22</Plz>"
                    + "<Schluessel>23:24</Schluessel>"
                    + "<HnrBis>25:26</HnrBis>"
                    + "<HnrVon>27:28</HnrVon>"
                    + "<HnrTyp>29:30</HnrTyp>"
                    + "<NameSort>31:32</NameSort>"
                    + "<OtlSchluessel>33:34</OtlSchluessel>"
                + "</Street>"
            + "</ImportSettings>";

        [Test]
        public void Can_serialize_default_settings() {
            // A parameterless ImportSettings carries the default batch size, encoding and column
            // ranges that DefaultSerialization spells out.
            var import = new ImportSettings();

            var serializer = new SettingsSerializer(false);

            var serialized = serializer.Serialize(import);

            // The comparison is plain string equality rather than XML equivalence, so even a
            // change in formatting, such as added indentation, would fail here.
            Assert.That(serialized, Is.EqualTo(DefaultSerialization));
        }

        [Test]
        public void Can_deserialize_custom_settings() {
            var serializer = new SettingsSerializer(false);

            // The XML element is ZipCode while the property read below is Zipcode, so the mapping
            // between element and property names is part of what this test covers.
            var import = serializer.Deserialize<ImportSettings>(NonDefaultSerialization);

            Assert.That(import.WriteBatchSize, Is.EqualTo(42));
            // DatEncoding is written as a bare code page number but read back as an object
            // exposing CodePage. Checking 65001 shows the value from the XML replaced the default
            // 850.
            Assert.That(import.DatEncoding.CodePage, Is.EqualTo(65001));

            Assert.That(import.Zipcode.Prefix, Is.EqualTo("PLX"));
            Assert.That(import.Zipcode.Alort.From, Is.EqualTo(1));
            Assert.That(import.Zipcode.Alort.To, Is.EqualTo(2));
            Assert.That(import.Zipcode.Plz.From, Is.EqualTo(3));
            Assert.That(import.Zipcode.Plz.To, Is.EqualTo(4));
            Assert.That(import.Zipcode.Name.From, Is.EqualTo(5));
            Assert.That(import.Zipcode.Name.To, Is.EqualTo(6));
            Assert.That(import.Zipcode.Name24.From, Is.EqualTo(7));
            Assert.That(import.Zipcode.Name24.To, Is.EqualTo(8));
            Assert.That(import.Zipcode.Zusatz.From, Is.EqualTo(9));
            Assert.That(import.Zipcode.Zusatz.To, Is.EqualTo(10));
            Assert.That(import.Zipcode.ZusatzTyp.From, Is.EqualTo(11));
            Assert.That(import.Zipcode.ZusatzTyp.To, Is.EqualTo(12));

            // The street block is checked field by field in the same way as the zip block. HnrBis
            // and HnrVon get 25:26 and 27:28, so swapping these two similar fields would be
            // caught.
            Assert.That(import.Street.Prefix, Is.EqualTo("SBX"));
            Assert.That(import.Street.Alort.From, Is.EqualTo(13));
            Assert.That(import.Street.Alort.To, Is.EqualTo(14));
            Assert.That(import.Street.Code.From, Is.EqualTo(15));
            Assert.That(import.Street.Code.To, Is.EqualTo(16));
            Assert.That(import.Street.Name22.From, Is.EqualTo(17));
            Assert.That(import.Street.Name22.To, Is.EqualTo(18));
            Assert.That(import.Street.Name46.From, Is.EqualTo(19));
            Assert.That(import.Street.Name46.To, Is.EqualTo(20));
            Assert.That(import.Street.Plz.From, Is.EqualTo(21));
            Assert.That(import.Street.Plz.To, Is.EqualTo(22));
            Assert.That(import.Street.Schluessel.From, Is.EqualTo(23));
            Assert.That(import.Street.Schluessel.To, Is.EqualTo(24));
            Assert.That(import.Street.HnrBis.From, Is.EqualTo(25));
            Assert.That(import.Street.HnrBis.To, Is.EqualTo(26));
            Assert.That(import.Street.HnrVon.From, Is.EqualTo(27));
            Assert.That(import.Street.HnrVon.To, Is.EqualTo(28));
            Assert.That(import.Street.HnrTyp.From, Is.EqualTo(29));
            Assert.That(import.Street.HnrTyp.To, Is.EqualTo(30));
            Assert.That(import.Street.NameSort.From, Is.EqualTo(31));
            Assert.That(import.Street.NameSort.To, Is.EqualTo(32));
            Assert.That(import.Street.OtlSchluessel.From, Is.EqualTo(33));
            Assert.That(import.Street.OtlSchluessel.To, Is.EqualTo(34));
        }
    }
}
