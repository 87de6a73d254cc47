/*
 * Target-place row for put-away read from a cylatroWarenlagerplatz by column name; place, item
 * state and quantity are all kept as strings, empty when a column is absent.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class EinlagerungZielplatzModel
    {
        public EinlagerungZielplatzModel(cylatroWarenlagerplatz warenlagerplatz)
        {
            cLagerPlatz = warenlagerplatz.GetStringOrDefault("cLagerPlatz", "");
            ItemState = warenlagerplatz.GetStringOrDefault("ItemState", "");
            cMenge = warenlagerplatz.GetStringOrDefault("cMenge", "");
        }

        public string cLagerPlatz { get; set; }
        public string ItemState { get; set; }
        public string cMenge { get; set; }
    }
}
