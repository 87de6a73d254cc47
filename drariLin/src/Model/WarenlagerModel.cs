/*
 * Reduces a cylatroWarenlager to display values, two management flags and a key Pk. Pk combines
 * the Lager and the place when nLagerplatzVerwaltung is 2.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class WarenlagerModel
    {
        public WarenlagerModel(cylatroWarenlager warenlager)
        {
            Name = warenlager.cName;
            Kuerzel = warenlager.cKuerzel;
            Beschreibung = warenlager.cBeschreibung;
            // The two flags cannot both be true. A value of 1 sets WmsLager, 2 sets
            // WmsLagerWareneingang, and any other value leaves both false.
            WmsLager = warenlager.nLagerplatzVerwaltung == 1;
            WmsLagerWareneingang = warenlager.nLagerplatzVerwaltung == 2;
            WarenLagerPlatz = warenlager.GetInt32OrDefault("kWarenLagerPlatz", 0);
            WarenLager = warenlager.kWarenLager;
            // Example: kWarenLager 3 and WarenLagerPlatz 125 with mode 2 give 30125. In any other
            // mode Pk is just 3.
            Pk = WmsLagerWareneingang ? warenlager.kWarenLager * 10000 + WarenLagerPlatz : warenlager.kWarenLager;
        }

        public bool WmsLager { get; set; }
        public bool WmsLagerWareneingang { get; set; }
        public int Pk { get; set; }
        public int WarenLagerPlatz { get; set; }
        public int WarenLager { get; set; }
        public string Beschreibung { get; set; }
        public string Kuerzel { get; set; }
        public string Name { get; set; }
    }
}
