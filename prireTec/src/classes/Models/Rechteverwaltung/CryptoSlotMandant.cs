using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Rechteverwaltung
{
    /// <summary>
    /// Ein Datentresor-Fach (<see cref="cylatroCryptoslot"/>) mit dem Mandanten, in dessen Datenbank es steht.
    /// </summary>
    public class CryptoSlotMandant
    {
        public CryptoSlotMandant(cylatroCryptoslot oCryptoslot, cylatroMandant oMandant)
        {
            Cryptoslot = oCryptoslot;
            Mandant = oMandant;
        }

        public cylatroCryptoslot Cryptoslot { get; }

        public cylatroMandant Mandant { get; }
    }
}
