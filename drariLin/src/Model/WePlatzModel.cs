/*
 * Takes kWarenLagerPlatz and cName from a cylatroWarenlagerplatz by column name, using 0 and an
 * empty string when a column is missing.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class WePlatzModel
    {
        public WePlatzModel(cylatroWarenlagerplatz warenlagerplatz)
        {
            kWarenLagerPlatz = warenlagerplatz.GetInt32OrDefault("kWarenLagerPlatz", 0);
            cName = warenlagerplatz.GetStringOrDefault("cName", "");
        }

        public int kWarenLagerPlatz { get; set; }
        public string cName { get; set; }
    }
}
