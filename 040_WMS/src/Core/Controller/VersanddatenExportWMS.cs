using System.Linq;
using melveFen.Classes.Templates.Renderer;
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
            foreach (var lPakete in oLieferschein.Versand.GroupBy(oPaket => oPaket.kVersandArt))
            {
                var oVersandart = new cylatroVersandart();
                if (!oVersandart.fillFromDB(lPakete.Key) || oVersandart.kVersanddatenExportVorlage <= 0)
                    continue;
                var oVorlage = new cylatroExportvorlage();
                if (!oVorlage.fillFromDB(oVersandart.kVersanddatenExportVorlage))
                    continue;
                new VersanddatenExportWriter(oVorlage).Write(new[] { new VersanddatenRenderData(oLieferschein, lPakete.ToArray()) });
            }
        }
    }
}
