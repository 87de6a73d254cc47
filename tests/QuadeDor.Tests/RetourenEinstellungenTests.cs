using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using privaNix;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The settings of the reasons that 036 opens: the hold reasons (CYLATRO_RueckhaltegruendeBearbeiten).
    /// </summary>
    [TestFixture]
    public class RetourenEinstellungenTests
    {
        private static void WhenShown<TForm>(Action<TForm> action) where TForm : Form
        {
            bool done = false;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (form == null || done)
                    return;
                done = true;
                Application.Idle -= idle;
                try
                {
                    action(form);
                }
                finally
                {
                    if (form.Visible)
                        form.Close();
                }
            };
            Application.Idle += idle;
        }

        [TearDown]
        public void Restore()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
        }

        [Test]
        public void Rueckhaltegruende_RenamesDeletesAndAddsReasons_WhenSaved()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tRueckhaltegrund ORDER BY cName", StringComparison.Ordinal))
                {
                    var table = drariLin.Tests.FakeConnection.Row("kRueckhaltegrund", 1, "cName", "Adresse prüfen");
                    table.Rows.Add(2, "Zahlung offen");
                    return table;
                }
                if (sql.StartsWith("SELECT TOP 0 * FROM tRueckhaltegrund", StringComparison.Ordinal))
                {
                    var table = new DataTable();
                    table.Columns.Add("kRueckhaltegrund", typeof(int));
                    table.Columns.Add("cName", typeof(string));
                    return table;
                }
                if (sql.StartsWith("SELECT COUNT(*) FROM tRueckhaltegrund", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("n", 1);
                if (sql.StartsWith("INSERT INTO tRueckhaltegrund", StringComparison.Ordinal))
                    return drariLin.Tests.FakeConnection.Row("kRueckhaltegrund", 3);
                return null;
            });
            prireTec.DB.Verbindung = () => fake;
            string[] angezeigt = null;
            DialogResult ergebnis = DialogResult.None;
            WhenShown<melveFen.Forms.Versand.Rueckhaltegrund.RueckhaltegrundBearbeiten>(form =>
            {
                var liste = (ListBox)form.Controls.Find("lbGruende", true).Single();
                var name = (TextBox)form.Controls.Find("tbName", true).Single();
                angezeigt = liste.Items.Cast<object>().Select(liste.GetItemText).ToArray();
                liste.SelectedIndex = 0;
                name.Text = "Adresse klären";
                liste.SelectedIndex = 1;
                ((Button)form.Controls.Find("btnLoeschen", true).Single()).PerformClick();
                ((Button)form.Controls.Find("btnAnlegen", true).Single()).PerformClick();
                name.Text = "Vorkasse";
                ((cylatroDialogFooter)form.Controls.Find("dialogFooter", true).Single()).getButton(cylatroFooterType.Speichern).PerformClick();
                ergebnis = form.DialogResult;
            });

            int result = new CQuadeDor().CYLATRO_RueckhaltegruendeBearbeiten("127.0.0.1,1", "eazybusiness", "sa", "x", 1);

            Assert.That(result, Is.EqualTo(0));
            Assert.That(angezeigt, Is.EqualTo(new[] { "Adresse prüfen", "Zahlung offen" }));
            Assert.That(ergebnis, Is.EqualTo(DialogResult.OK));
            Assert.That(fake.Sent("DELETE FROM tRueckhaltegrund").Single()["@pk0"], Is.EqualTo(2));
            var geaendert = fake.Sent("UPDATE tRueckhaltegrund SET").Single();
            Assert.That(new[] { geaendert["@p0"], geaendert["@pk0"] }, Is.EquivalentTo(new object[] { "Adresse klären", 1 }));
            Assert.That(fake.Sent("INSERT INTO tRueckhaltegrund").Single().Values, Is.EqualTo(new object[] { "Vorkasse" }));
        }
    }
}
