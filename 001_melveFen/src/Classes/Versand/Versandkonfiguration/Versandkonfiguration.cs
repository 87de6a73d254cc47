// Stand-in: the shipping configuration (the rules that pick a delivery note's documents, labels and packing hints, and print them); the first commit does not hold it.
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Versandkonfiguration
{
    /// <summary>
    /// The shipping configuration of a delivery note in a warehouse. The first commit holds
    /// neither its rules nor their settings, so no document is printed.
    /// </summary>
    public class Versandkonfiguration
    {
        public Versandkonfiguration(cylatroLieferschein oLieferschein, int kWarenlager, bool bUmlagerung)
        {
        }

        public void DruckeDokumente(string cDrucker, bool bRechnungGedruckt, string cDruckerVersandetikett)
        {
        }
    }
}
