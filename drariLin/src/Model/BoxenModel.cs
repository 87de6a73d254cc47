/*
 * Copies a load carrier's numeric key and its id string from a cylatroLhm at construction.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class BoxenModel
    {
        public BoxenModel(cylatroLhm lhm)
        {
            cLHMId = lhm.cLHMId;
            kLHM = lhm.kLHM;
        }

        public int kLHM { get; set; }

        public string cLHMId { get; set; }
    }
}
