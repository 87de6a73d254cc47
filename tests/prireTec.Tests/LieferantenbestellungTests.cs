/*
 * Checks how a supplier order reports a status change. SetStatus sets nStatus immediately.
 * DispatchStatusChange raises the static StatusGeaendert event with the status held before the
 * first SetStatus, and raises it only once. An order whose status did not change reports nothing.
 */
using System.Collections.Generic;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace prireTec.Tests
{
    /// <summary>
    /// The goods receipt's last step (Wareneingang.checkBestellungKomplett): the order's new status is set on the
    /// instance loaded before the status procedure ran, and the change is reported once, from the old status.
    /// </summary>
    [TestFixture]
    public class LieferantenbestellungTests
    {
        [Test]
        public void DispatchStatusChange_ReportsTheChangeOnceFromTheStatusBeforeTheFirstSetStatus()
        {
            var lGemeldet = new List<cylatroLieferantenbestellung.Status>();
            // The handler records only the earlier status it receives.
            System.Action<cylatroLieferantenbestellung, cylatroLieferantenbestellung.Status> oMelden = (oBestellung, eVorher) => lGemeldet.Add(eVorher);
            // The event is static, so a handler left attached would also receive reports from
            // other tests. The finally block detaches it.
            cylatroLieferantenbestellung.StatusGeaendert += oMelden;
            try
            {
                // Teilgeliefert, then Offen, then KomplettGeliefert. The two dispatches produce a
                // single report carrying Teilgeliefert, not the intermediate Offen.
                var oBestellung = new cylatroLieferantenbestellung { nStatus = cylatroLieferantenbestellung.Status.Teilgeliefert };
                oBestellung.SetStatus(cylatroLieferantenbestellung.Status.Offen);
                oBestellung.SetStatus(cylatroLieferantenbestellung.Status.KomplettGeliefert);
                oBestellung.DispatchStatusChange();
                oBestellung.DispatchStatusChange();

                // Offen set to Offen is no change, so this dispatch adds nothing and the list
                // keeps exactly one entry.
                var oUnveraendert = new cylatroLieferantenbestellung { nStatus = cylatroLieferantenbestellung.Status.Offen };
                oUnveraendert.SetStatus(cylatroLieferantenbestellung.Status.Offen);
                oUnveraendert.DispatchStatusChange();

                Assert.That(oBestellung.nStatus, Is.EqualTo(cylatroLieferantenbestellung.Status.KomplettGeliefert));
                Assert.That(lGemeldet, Is.EqualTo(new[] { cylatroLieferantenbestellung.Status.Teilgeliefert }));
            }
            finally
            {
                cylatroLieferantenbestellung.StatusGeaendert -= oMelden;
            }
        }
    }
}
