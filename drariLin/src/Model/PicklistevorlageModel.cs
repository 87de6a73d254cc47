/*
 * Copies only cName and kPicklisteVorlage from a cylatroPicklistevorlage. Unlike
 * PicklistenVorlageModel, it has no count.
 */
namespace drariLin.Model
{
    class PicklistevorlageModel
    {
        public PicklistevorlageModel(prireTec.classes.solsaTec.cylatroPicklistevorlage picklistevorlage)
        {
            this.cName= picklistevorlage.cName;
            this.kPicklisteVorlage = picklistevorlage.kPicklisteVorlage;
        }

        public int kPicklisteVorlage { get; set; }

        public string cName { get; set; }
    }
}
