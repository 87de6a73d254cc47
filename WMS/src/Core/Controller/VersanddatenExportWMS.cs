using melveFen.Classes.Versand.VersanddatenExport;
using prireTec.classes.solsaTec;

namespace WMS.Core.Controller
{
    /// <summary>
    /// Exports the shipping data of a delivery note for the shipping tool: the parcels of each shipping
    /// method whose settings name an export template go through the Wawi's shipping data export into the
    /// files that the template names.
    /// </summary>
    public class VersanddatenExportWMS
    {
        public void Export(cylatroLieferschein oLieferschein)
        {
            new VersanddatenExport().Export(new[] { oLieferschein });
        }
    }
}
