// Stand-in: the WMS shipping-data export (writes a delivery note's parcels to the shipping tool's files); the first commit does not hold it.
using prireTec.classes.solsaTec;

namespace WMS.Core.Controller
{
    /// <summary>
    /// Exports the shipping data of a delivery note for the shipping tool. The first commit holds
    /// neither the export nor its settings, so nothing is written.
    /// </summary>
    public class VersanddatenExportWMS
    {
        public void Export(cylatroLieferschein oLieferschein)
        {
        }
    }
}
