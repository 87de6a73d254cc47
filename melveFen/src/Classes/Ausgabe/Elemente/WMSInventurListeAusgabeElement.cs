/*
 * Wraps a stocktaking log as an output element using the WMS stocktaking template set, keyed by
 * its kWmsInventur.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>The WMS's stocktaking list (a stocktaking with its counts), keyed by kWmsInventur, as an output element.</summary>
    public class WMSInventurListeAusgabeElement : AusgabeVaterElementList<elneNixInventurlog, int>
    {
        /// <summary>
        /// Takes an already loaded record; its key is what identifies it afterwards.
        /// </summary>
        public WMSInventurListeAusgabeElement(elneNixInventurlog oInventur) : base(oInventur)
        {
        }

        public override string Name => "WMS-Inventurliste";

        public override Vorlagensettyp Vorlagensettyp => Vorlagensettyp.WmsInventurliste;

        protected override int GetKey(elneNixInventurlog oVorgang)
        {
            return oVorgang.kWmsInventur;
        }

        protected override IEnumerable<elneNixInventurlog> GetVorgänge()
        {
            // Each key is read afresh from the database as a new record, and keys with no row are
            // skipped, so the result may be empty.
            return Keys.Select(kWmsInventur => new elneNixInventurlog(kWmsInventur)).Where(oInventur => oInventur.FilledFromDB);
        }
    }
}
