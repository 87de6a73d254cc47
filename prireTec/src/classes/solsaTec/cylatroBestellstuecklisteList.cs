namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Komponenten der Stücklisten von Auftragspositionen (tBestellstueckliste).
    /// </summary>
    public class cylatroBestellstuecklisteList : cylatroObjectList<cylatroBestellstueckliste>
    {
    }
}
