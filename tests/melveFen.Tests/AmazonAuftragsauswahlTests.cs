using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.AmazonAuftragauswahl.UI;
using CYLATRO.Wawi.Amazon.Contracts.AmazonAuftragauswahl.UI;
using CYLATRO.Wawi.Amazon.Contracts.Domain;
using melveFen.WawiKern;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The order choice of the marketplace window's Amazon bookings (several orders match a booking's order ids), as the
    /// window resolves it from the start's container.
    /// </summary>
    [TestFixture]
    public class AmazonAuftragsauswahlTests
    {
        private sealed class Auftrag : IAmazonAuftragauswahlEntity
        {
            public string Auftragsnummer { get; set; }
            public string ExterneAuftragsnummer { get; set; }
            public decimal Wert { get; set; }
            public VerkaufAuftragKey AuftragKey { get; set; }
        }

        private static readonly IAmazonAuftragauswahlEntity[] Auftraege =
        {
            new Auftrag { Auftragsnummer = "AU-1", ExterneAuftragsnummer = "302-1", Wert = 10m, AuftragKey = new VerkaufAuftragKey(1) },
            new Auftrag { Auftragsnummer = "AU-2", ExterneAuftragsnummer = "302-1", Wert = 20m, AuftragKey = new VerkaufAuftragKey(2) },
        };

        /// <summary>Shows the choice, and once it is visible hands it to <paramref name="bedienen" />.</summary>
        private static bool Auswaehlen(IAmazonAuftragsauswahlDialogService service, Action<AmazonAuftragsauswahlForm> bedienen)
        {
            EventHandler eingabe = null;
            eingabe = (_, _) =>
            {
                var dialog = Application.OpenForms.OfType<AmazonAuftragsauswahlForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= eingabe;
                bedienen(dialog);
            };
            Application.Idle += eingabe;
            try
            {
                return service.ShowDialog(Auftraege.ToList());
            }
            finally
            {
                Application.Idle -= eingabe;
            }
        }

        [Test]
        public void ShowDialog_ListsTheMatchingOrders_AndGivesTheChosenOne_CancelChoosesNone()
        {
            WawiKernStartup.Run(0, false);
            var service = DiContainer.Instance.GetInstance<IAmazonAuftragsauswahlDialogService>();
            string[] zeile = null;

            bool gewaehlt = Auswaehlen(service, dialog =>
            {
                var liste = (System.Windows.Forms.ListView)dialog.Controls.Find("lvAuftraege", true).Single();
                zeile = liste.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                liste.Items[1].Selected = true;
                dialog.DialogResult = DialogResult.OK;
            });

            Assert.That(gewaehlt, Is.True);
            Assert.That(zeile.Take(2), Is.EqualTo(new[] { "AU-2", "302-1" }));
            Assert.That(service.GetSelectedAuftragKey().kAuftrag, Is.EqualTo(2));
            Assert.That(Auswaehlen(service, dialog => dialog.DialogResult = DialogResult.Cancel), Is.False);
        }
    }
}
