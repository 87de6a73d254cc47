/*
 * Checks that a window's layout survives a round trip. One instance of the supplier account choice
 * is shown, moved, resized and given a wider Iban column, and its layout is serialized under the
 * fixture's name. A second instance is deserialized before it is shown, and must come back with
 * the same place, size and column width. The setup makes every tOptions query answer "1" and
 * clears the cached alternate shading flag, so the restored list must also shade alternate rows;
 * teardown empties the stored layout and puts the flag back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using lanvaFen;
using melveFen.Classes.Serialization.Layout;
using melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung;
using NUnit.Framework;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The layout of a window, as the first commit's forms keep it (LayoutSerializationEngine.Serialize after OK, Deserialize
    /// before the next opening: the supplier account choice of the incoming invoice's outgoing payment), through the first
    /// commit's serializers: the window's place and size and its list's columns.
    /// </summary>
    [TestFixture]
    public class FensterLayoutTests
    {
        /// <summary>
        /// The static non-public flag, reached by reflection, so it can be cleared and later
        /// restored.
        /// </summary>
        private static readonly System.Reflection.FieldInfo AlternierendeFarben =
            typeof(cylatroOptions).GetField("bAlternierendeFarbenListviews", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        private Verbindungsstand _stand;
        private object _alternierendeFarben;

        [SetUp]
        public void SetUp()
        {
            _stand = new Verbindungsstand();
            // The global settings: lists shaded alternately (read anew: the program reads them once).
            _alternierendeFarben = AlternierendeFarben.GetValue(null);
            // Null makes the option be read again, through the fake connection below.
            AlternierendeFarben.SetValue(null, null);
            // Every option read by "SELECT cValue FROM tOptions" answers "1"; all other statements
            // get empty tables.
            DB.Verbindung = () => new FakeConnection((sql, p) => sql.StartsWith("SELECT cValue FROM tOptions", StringComparison.Ordinal) ? FakeConnection.Row("cValue", "1") : null);
        }

        [TearDown]
        public void TearDown()
        {
            // Empties the settings entry under Layout. plus the fixture name, so the next run
            // starts without the layout saved here.
            SettingsStore.Write("Layout." + nameof(FensterLayoutTests), "", NodePath.Settings);
            AlternierendeFarben.SetValue(null, _alternierendeFarben);
            _stand.Zuruecksetzen();
            DB.Verbindung = DB.ConnectionFactory;
        }

        private static LieferantenKontoAuswaehlenForm Kontoauswahl()
        {
            // Two accounts, so the list has two rows whose background colours can be compared.
            var konten = new[] { "DE89370400440532013000", "DE12500105170648489890" }
                .Select(iban => new LieferantenKontoViewModel(new cylatroKontodaten { cInhaber = "Holz AG", cIBAN = iban })).ToList();
            return new LieferantenKontoAuswaehlenForm(konten, 0);
        }

        [Test]
        public void TheAccountChoice_OpensWhereTheUserLeftIt_WithTheColumnsHeWidened()
        {
            using (var form = Kontoauswahl())
            {
                form.Show();
                form.Location = new Point(40, 30);
                form.Size = new Size(1000, 600);
                ((DataListView)form.Controls.Find("dataListView1", true).Single()).Columns["Iban"].Width = 222;
                // Serialized while the first window still shows the changed position, size and
                // width.
                LayoutSerializationEngine.Instance.Serialize(nameof(FensterLayoutTests), form);
            }

            using (var form = Kontoauswahl())
            {
                // Deserialized before Show, so the layout is in place when the window opens.
                LayoutSerializationEngine.Instance.Deserialize(nameof(FensterLayoutTests), form);
                form.Show();
                var liste = (DataListView)form.Controls.Find("dataListView1", true).Single();

                Assert.That(form.Location, Is.EqualTo(new Point(40, 30)));
                Assert.That(form.Size, Is.EqualTo(new Size(1000, 600)));
                Assert.That(liste.Columns["Iban"].Width, Is.EqualTo(222));
                // The second row's background differs from the first's, as the option answered
                // "1".
                Assert.That(liste.Items[1].BackColor, Is.Not.EqualTo(liste.Items[0].BackColor));
            }
        }
    }
}
