/*
 * Holds one delivery note and its packages, plus the logistics provider read from the first
 * package, as input for one export run.
 */
#region

using prireTec.classes.solsaTec;

#endregion

namespace melveFen.Classes.Versand.VersanddatenExport.Worker
{
    public class VersanddatenExportWorkerVariables
    {
        public readonly cylatroLieferschein Lieferschein;
        public readonly cylatroVersand[] Pakete;
        public readonly cylatroLogistik Logistiker;

        public VersanddatenExportWorkerVariables(cylatroLieferschein oLieferschein, cylatroVersand[] oPakete_arr)
        {
            Lieferschein = oLieferschein;
            Pakete = oPakete_arr;
            // At least one package is required, because an empty array throws here; the providers
            // of later packages are never read.
            Logistiker = oPakete_arr[0].Logistiker;
        }
    }
}
