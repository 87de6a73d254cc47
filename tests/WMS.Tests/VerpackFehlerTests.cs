using System;
using drariLin.Tests;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace WMS.Tests
{
    /// <summary>
    /// When a packing procedure fails with its "see the log" code, the packing views show the error it logged for the user
    /// (faked connection).
    /// </summary>
    [TestFixture]
    public class VerpackFehlerTests
    {
        private FakeConnection fake;

        [SetUp]
        public void Database()
        {
            fake = new FakeConnection((sql, parameters) => sql.StartsWith("SELECT TOP 1 cLog FROM tLog", StringComparison.Ordinal)
                && (string)parameters["@cProzedur"] == "spWMSVerpackeBox"
                ? FakeConnection.Row("cLog", "spWMSVerpackeBox: Box 7 ist gesperrt")
                : null);
            DB.Verbindung = () => fake;
        }

        [TearDown]
        public void Reset()
        {
            DB.Verbindung = DB.ConnectionFactory;
        }

        [Test]
        public void TheProceduresLastLoggedError_IsShown_ElseNothing()
        {
            Assert.That(zenreNo.GetLastDBErrorFromBoxenPack(), Is.EqualTo("spWMSVerpackeBox: Box 7 ist gesperrt"));
            Assert.That(zenreNo.GetLastDBErrorFromEazyshipping(), Is.Empty);
        }
    }
}
