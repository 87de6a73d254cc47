/*
 * Carries the key and name of a cylatroPicklistevorlage. It can also carry nPicklisten, which is
 * filled only on request.
 */
using drariLin.Core.Model;

namespace drariLin.Model
{
    public class PicklistenVorlageModel : BaseModel
    {
        public PicklistenVorlageModel(prireTec.classes.solsaTec.cylatroPicklistevorlage vorlage, bool bMitAnzahl = false)
        {
            this.kPicklisteVorlage = vorlage.kPicklisteVorlage;
            this.cName = vorlage.cName;
            // Without bMitAnzahl, ReservierenTest is not called and nPicklisten stays 0.
            if (bMitAnzahl) { this.nPicklisten = vorlage.ReservierenTest(0, true); }
        }

        public int kPicklisteVorlage { get; set; }
        public int nPicklisten { get; set; }

        public string cName { get; set; }
    }
}
