using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Templates.Renderer;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.VersanddatenExport
{
    /// <summary>
    /// Exports the shipping data of delivery notes for the shipping tools: the parcels of each shipping method whose
    /// settings name an export template go through <see cref="VersanddatenExportWriter"/> into the files that the
    /// template names.
    /// </summary>
    public class VersanddatenExport
    {
        public void Export(IEnumerable<cylatroLieferschein> lLieferscheine)
        {
            foreach (cylatroLieferschein oLieferschein in lLieferscheine)
            {
                foreach (var lPakete in oLieferschein.Versand.GroupBy(oPaket => oPaket.kVersandArt))
                {
                    cylatroExportvorlage oVorlage = VersanddatenExportShippingValidator.FindeExportvorlage(lPakete.Key);
                    if (oVorlage == null)
                        continue;
                    new VersanddatenExportWriter(oVorlage).Write(new[] { new VersanddatenRenderData(oLieferschein, lPakete.ToArray()) });
                }
            }
        }
    }
}
