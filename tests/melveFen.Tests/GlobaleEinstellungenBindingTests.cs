using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Globale;
using melveFen.WawiKern;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace melveFen.Tests
{
    /// <summary>
    /// The binding of the global settings tabs: a settings record handed to a tab fills its fields, and an edit in a
    /// field is written back into the record; the dialog's footer closes it with OK, which its controller saves on.
    /// </summary>
    [TestFixture]
    public class GlobaleEinstellungenBindingTests
    {
        [Test]
        public void Zahlungseinstellungen_RecordAndFieldsStayInStep()
        {
            var einstellungen = new cylatroEinstellungen { nZahlungsziel = 14, nRunden = "Y" };
            using (var control = new ZahlungseinstellungenControl { EinstellungenDataSource = einstellungen })
            {
                var zahlungsziel = (TextBox)control.Controls.Find("txtZahlungsziel", true)[0];
                var runden = (CheckBox)control.Controls.Find("chkRunden", true)[0];
                Assert.That(zahlungsziel.Text, Is.EqualTo("14"));
                Assert.That(runden.Checked, Is.True);

                zahlungsziel.Text = "30";
                runden.Checked = false;

                Assert.That(einstellungen.nZahlungsziel, Is.EqualTo(30));
                Assert.That(einstellungen.nRunden, Is.EqualTo("N"));
            }
        }

        [Test]
        public void Footer_SaveClosesWithOk_CancelWithCancel()
        {
            WawiKernStartup.Run(0, false);

            using (var form = new GlobaleEinstellungenForm())
            {
                Assert.That(((Button)form.AcceptButton).DialogResult, Is.EqualTo(DialogResult.OK));
                Assert.That(((Button)form.CancelButton).DialogResult, Is.EqualTo(DialogResult.Cancel));
            }
        }
    }
}
