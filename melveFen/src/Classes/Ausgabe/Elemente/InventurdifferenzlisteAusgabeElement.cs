/*
 * Builds the stocktaking difference list for a date range. The constructor queries the
 * stocktakings that have log entries in that range, and the base class keeps them as its business
 * objects, keyed by kWmsInventur.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec;
using prireTec.classes.Models.Ausgabe;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>
    /// The stocktaking difference list of a period: the stocktakings with a count in it (tWmsInventurlog.dZeitstempel), keyed
    /// by kWmsInventur, as an output element.
    /// </summary>
    public class InventurdifferenzlisteAusgabeElement : AusgabeVaterElementList<cylatroWmsinventur, int>
    {
        /// <summary>
        /// InventurenIm runs before the base constructor, so the query happens when the element is
        /// created.
        /// </summary>
        public InventurdifferenzlisteAusgabeElement(sInventurdifferenzListeParams oZeitraum) : base(InventurenIm(oZeitraum))
        {
        }

        public override string Name => "Inventurdifferenzliste";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.Inventurdifferenzliste;

        protected override int GetKey(cylatroWmsinventur oVorgang)
        {
            return oVorgang.kWmsInventur;
        }

        protected override IEnumerable<cylatroWmsinventur> GetVorgänge()
        {
            return Keys.Select(kWmsInventur => new cylatroWmsinventur(kWmsInventur)).Where(oInventur => oInventur.FilledFromDB);
        }

        private static IList<cylatroWmsinventur> InventurenIm(sInventurdifferenzListeParams oZeitraum)
        {
            var lInventuren = new cylatroObjectList<cylatroWmsinventur>();
            // Both bounds are cut to dates, and the upper bound is moved on one day with a strict
            // comparison, so the whole end day counts. For example, dVon 1 March and dBis 3 March
            // take timestamps from 1 March 00:00 up to, but not including, 4 March 00:00. The IN
            // subquery returns each stocktaking only once, however many log rows it has.
            lInventuren.fillListFromDB("SELECT * FROM tWMSInventur WHERE kWmsInventur IN (SELECT kWmsInventur FROM tWmsInventurlog " +
                "WHERE dZeitstempel >= @dVon AND dZeitstempel < DATEADD(DAY, 1, @dBis)) ORDER BY kWmsInventur", true,
                new pelriTix("@dVon", oZeitraum.dVon.Date), new pelriTix("@dBis", oZeitraum.dBis.Date));
            return lInventuren;
        }
    }
}
