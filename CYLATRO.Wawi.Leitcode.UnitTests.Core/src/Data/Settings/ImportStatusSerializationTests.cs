/*
 * Pins how ImportStatus is written to and read from XML by SettingsSerializer, for both the
 * never-imported state and a completed import. Serialization is compared as exact strings, and
 * deserialization is checked property by property against the same strings, so each case is tested
 * in both directions.
 */
using CYLATRO.Wawi.Leitcode.Core.Data.Settings;

using NUnit.Framework;

namespace CYLATRO.Wawi.Leitcode.UnitTests.Core.Data.Settings {
    [TestFixture]
    public class ImportStatusSerializationTests {
        /// <summary>
        /// When ImportStatus.Never() is used there is no ImportDate element at all, while the empty
        /// text fields still appear as self-closing elements and the counts are written as 0.
        /// </summary>
        private static readonly string NeverSerialization =
            "<ImportStatus>" +
                "<Filename />" +
                "<MachineName />" +
                "<ZipCount>0</ZipCount>" +
                "<StreetCount>0</StreetCount>" +
            "</ImportStatus>";
        /// <summary>
        /// The date text has the form day.month.year hour:minute:second followed by the offset. An
        /// exact match ties the serializer to this format and to keeping the +02:00 offset. The
        /// doubled backslashes are C# escapes and match the verbatim path used in the tests.
        /// </summary>
        private static readonly string SuccessSerialization =
            "<ImportStatus>" +
                "<ImportDate>18.08.2021 11:25:37 +02:00</ImportDate>" +
                "<Filename>C:\\DataFactoryCargo_Q3-2021\\FD.DAT</Filename>" +
                "<MachineName>workstation-01.example</MachineName>" +
                "<ZipCount>12345</ZipCount>" +
                "<StreetCount>54321</StreetCount>" +
            "</ImportStatus>";

        [Test]
        public void Can_serialize_default_settings() {
            var status = ImportStatus.Never();

            var serializer = new SettingsSerializer(false);

            var serialized = serializer.Serialize(status);

            Assert.That(serialized, Is.EqualTo(NeverSerialization));
        }

        [Test]
        public void Can_deserialize_default_settings() {
            var serializer = new SettingsSerializer(false);

            var status = serializer.Deserialize<ImportStatus>(NeverSerialization);

            // A missing ImportDate element comes back as null rather than a default date.
            Assert.That(status.ImportDate, Is.EqualTo(null));
            // Empty elements are read as empty strings, not null.
            Assert.That(status.Filename, Is.EqualTo(string.Empty));
            Assert.That(status.MachineName, Is.EqualTo(string.Empty));
            Assert.That(status.ZipCount, Is.EqualTo(0));
            Assert.That(status.StreetCount, Is.EqualTo(0));
        }

        [Test]
        public void Can_serialize_successful_info() {
            var status = new ImportStatus(
                importDate: new System.DateTimeOffset(2021, 8, 18, 11, 25, 37, System.TimeSpan.FromHours(2)),
                machineName: "workstation-01.example",
                filename: @"C:\DataFactoryCargo_Q3-2021\FD.DAT",
                zipCount: 12345,
                streetCount: 54321
            );

            var serializer = new SettingsSerializer(false);

            var serialized = serializer.Serialize(status);

            Assert.That(serialized, Is.EqualTo(SuccessSerialization));
        }

        [Test]
        public void Can_deserialize_successful_info() {
            var serializer = new SettingsSerializer(false);

            var status = serializer.Deserialize<ImportStatus>(SuccessSerialization);

            // DateTimeOffset equality compares the UTC instant, so this check would also pass if
            // the offset were lost but the instant kept. The exact offset is only pinned by the
            // serialization test.
            Assert.That(status.ImportDate, Is.EqualTo(new System.DateTimeOffset(2021, 8, 18, 11, 25, 37, System.TimeSpan.FromHours(2))));
            Assert.That(status.MachineName, Is.EqualTo("workstation-01.example"));
            Assert.That(status.Filename, Is.EqualTo(@"C:\DataFactoryCargo_Q3-2021\FD.DAT"));
            Assert.That(status.ZipCount, Is.EqualTo(12345));
            Assert.That(status.StreetCount, Is.EqualTo(54321));
        }
    }
}
