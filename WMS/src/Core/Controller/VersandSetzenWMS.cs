using System;
using System.Linq;
using prireTec.classes.solsaTec;

namespace WMS.Core.Controller
{
    /// <summary>
    /// Closes the shipment of a delivery note that a packing station has packed.
    /// </summary>
    public class VersandSetzenWMS
    {
        /// <summary>
        /// Each parcel of the delivery note that is not shipped yet takes the chosen shipping method where it names none; a
        /// parcel whose shipping method hands its data to no shipping tool (no export template, no interface) is shipped now.
        /// The parcels of the other methods are shipped when the shipping data come back (the shipping data import).
        /// </summary>
        public void setzeVersandAbschluss(cylatroLieferschein oLieferschein, cylatroVersandart oVersandart)
        {
            foreach (cylatroVersand oPaket in oLieferschein.Versand.Where(oPaket => oPaket.dVersendet == DateTime.MinValue))
            {
                if (oPaket.kVersandArt <= 0 && oVersandart != null && oVersandart.kVersandArt > 0)
                {
                    oPaket.kVersandArt = oVersandart.kVersandArt;
                }
                var oArt = new cylatroVersandart();
                if (oPaket.kVersandArt > 0 && oArt.fillFromDB(oPaket.kVersandArt) && oArt.kVersanddatenExportVorlage <= 0
                    && oArt.nVersandSchnittstelle == cylatroVersandartBase.VersandSchnittstelle.KEINE)
                {
                    oPaket.dVersendet = DateTime.Now;
                }
                oPaket.updateInDB();
            }
        }
    }
}
