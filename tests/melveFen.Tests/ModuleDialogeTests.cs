/*
 * Each test shows its dialog modelessly, takes the OK button from the dialog's footer and clicks
 * it through MeldungBeim. That method closes any modal box the click opens and reports whether one
 * appeared. The first click, with invalid input, must show a box and leave DialogResult at None.
 * The second, after the field is corrected, must show none and set OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Forms.Modules;
using NUnit.Framework;
using privaNix;

namespace melveFen.Tests
{
    /// <summary>
    /// The small input dialogs of the modules: a value is taken with OK only when it passes the dialog's checks;
    /// otherwise a message box names the fault and the dialog stays open.
    /// </summary>
    [TestFixture]
    public class ModuleDialogeTests
    {
        [Test]
        public void NameValueDialog_RefusesATakenName_AndTakesAFreeOne()
        {
            // The taken names hold "Standard" and the dialog starts with that name, so the first
            // OK is refused.
            using (var dialog = new formNewNameValueDialog("Neue Konfiguration", new HashSet<string> { "Standard" }, "Standard", "42"))
            {
                dialog.Show();
                var ok = dialog.Controls.Find("UkaWq", true).OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.OK);

                Assert.That(MeldungBeim(ok.PerformClick), Is.True);
                Assert.That(dialog.DialogResult, Is.EqualTo(DialogResult.None));

                // The control named vWHwJlMB is the one whose text becomes cName.
                dialog.Controls.Find("vWHwJlMB", true).Single().Text = "Versand";
                Assert.That(MeldungBeim(ok.PerformClick), Is.False);
                Assert.That(dialog.DialogResult, Is.EqualTo(DialogResult.OK));
                Assert.That((dialog.cName, dialog.cValue), Is.EqualTo(("Versand", "42")));
            }
        }

        [Test]
        public void TextBoxDialog_RefusesAValueBelowTheThreshold_AndTakesOneAboveIt()
        {
            using (var dialog = new TextBoxDialog("Mindestpreis", "Preis eingeben", "5", ValidationType.DECIMAL))
            {
                // The value must be greater than 10: the start value 5 is refused, 12 is taken and
                // parsed as 12.
                dialog.oSchwellenValidierung = new SchwellenValidierung(SchwellenValidierungMethod.Groesser, 10);
                dialog.Show();
                var ok = dialog.Controls.Find("df", true).OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.OK);

                Assert.That(MeldungBeim(ok.PerformClick), Is.True);
                Assert.That(dialog.DialogResult, Is.EqualTo(DialogResult.None));

                dialog.Controls.Find("tb", true).Single().Text = "12";
                Assert.That(MeldungBeim(ok.PerformClick), Is.False);
                Assert.That(dialog.DialogResult, Is.EqualTo(DialogResult.OK));
                Assert.That(dialog.dParsedValue, Is.EqualTo(12d));
            }
        }

        /// <summary>
        /// Runs the click and closes the message box it opens; true when one was opened.
        /// </summary>
        private static bool MeldungBeim(Action klick)
        {
            // The timer ticks on the UI thread while the click's modal box runs its own message
            // loop, so every 100 ms the handler can close each modal form that is open.
            bool gezeigt = false;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var meldung in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        gezeigt = true;
                        meldung.Close();
                    }
                };
                timer.Start();
                klick();
                timer.Stop();
            }
            return gezeigt;
        }
    }
}
