using System.Collections.Generic;

namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Shipping.tPackage.
    /// </summary>
    public class cylatroPackageList : cylatroObjectList<cylatroPackage>
    {
        /// <summary>Die Pakete, die beim Tracking-Server angemeldet sind (0: die noch bei keinem angemeldeten).</summary>
        public static List<cylatroPackage> FindByPackageServer(int kPackageServer)
        {
            return new cylatroPackageList().FindCompleteBySql("kPackageServer = @kPackageServer", "kPackage",
                new pelriTix("kPackageServer", kPackageServer));
        }

        /// <summary>Die ersten <paramref name="nAnzahl"/> Pakete.</summary>
        public static List<cylatroPackage> FindFirst(int nAnzahl)
        {
            var oListe = new cylatroPackageList();
            oListe.fillListFromDB("SELECT TOP (@nAnzahl) * FROM Shipping.tPackage ORDER BY kPackage", false, new pelriTix("nAnzahl", nAnzahl));
            return oListe.lObject;
        }
    }
}
