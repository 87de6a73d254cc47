using System;
using System.Data;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The statistics area as the main program asks for it: with the right to the statistics, CYLATRO_Statistikverwaltung
    /// hands back the handle of the area's window (a stand-in, as the area's controller is not in the first commit);
    /// without it, a message and no window.
    /// </summary>
    [TestFixture]
    public class StatistikTests
    {
        [Test]
        public void Statistikverwaltung_WithTheRight_HandsBackTheAreasWindow()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
                sql.Contains("tRechte") ? drariLin.Tests.FakeConnection.Row("kRecht", 107) : null);
            prireTec.DB.Verbindung = () => fake;
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                var result = new CQuadeDor().CYLATRO_Statistikverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd);

                Assert.That(result, Is.EqualTo(0));
                Assert.That(hWnd, Is.EqualTo(melveFen.Classes.CppConnector.CppConnector.Instance.Statistik.Handle));
                Assert.That(hWnd, Is.Not.EqualTo(IntPtr.Zero));
                Assert.That(fake.Sent("SELECT kRecht FROM dbo.tRechte")[0].Values, Has.Member(3));
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        [Test]
        public void Statistikverwaltung_WithoutTheRight_ShowsTheMissingRightAndHandsBackNoWindow()
        {
            var stand = new melveFen.Tests.Verbindungsstand();
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                int result = 1;
                var dialoge = LagerEinsprungTests.SchliesseDialoge(() =>
                    result = new CQuadeDor().CYLATRO_Statistikverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 5, ref hWnd));

                Assert.That(result, Is.EqualTo(0));
                Assert.That(hWnd, Is.EqualTo(IntPtr.Zero));
                Assert.That(dialoge, Is.EqualTo(new[] { "MessageBoxForm" }));
                Assert.That(fake.Sent("SELECT kRecht FROM dbo.tRechte")[0].Values, Has.Member(5));
            }
            finally
            {
                melveFen.Classes.Rechteverwaltung.Rechte.Instance.ClearRechte();
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                stand.Zuruecksetzen();
            }
        }
    }
}
