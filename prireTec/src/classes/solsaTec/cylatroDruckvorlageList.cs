using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tDruckvorlage.
    /// </summary>
    public class cylatroDruckvorlageList : cylatroObjectList<cylatroDruckvorlage>
    {
        /// <summary>
        /// Die Druckvorlagen des Belegtyps, die für die Ausgabe, die Firma, die Sprache und die Kundengruppe gelten (eine 0
        /// in der Vorlage gilt für alle), die genaueste zuerst.
        /// </summary>
        public static List<cylatroDruckvorlage> FindBySelection(cylatroDruckvorlage.VorlagenTypen eTyp, cylatroDruckvorlage.Ausgabemedien eAusgabe, int kFirma, int kSprache, int kKundengruppe)
        {
            return new cylatroDruckvorlageList().FindCompleteBySql(
                "kFormType = @kFormType AND nAusgabe IN (0, @nAusgabe) AND kFirma IN (0, @kFirma) AND kSprache IN (0, @kSprache) AND kKundenGruppe IN (0, @kKundenGruppe)",
                "kFirma DESC, kSprache DESC, kKundenGruppe DESC, nAusgabe DESC, kDruckvorlage",
                new pelriTix("@kFormType", (int)eTyp), new pelriTix("@nAusgabe", (int)eAusgabe), new pelriTix("@kFirma", kFirma),
                new pelriTix("@kSprache", kSprache), new pelriTix("@kKundenGruppe", kKundengruppe));
        }
    }
}
