using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Forms.Umlagerung
{
    /// <summary>
    /// An article number typed into a position of the transfer editor: the position, its number before and the new one.
    /// The editor's handler sets <see cref="CancelEdit" /> when no article has the new number, and the list keeps the old.
    /// </summary>
    public class UmlagerungPositionArtikelNrAenderung
    {
        public UmlagerungPositionArtikelNrAenderung(cylatroAuftragposition bestellpos, string oldArtikelNr, string newValue)
        {
            Bestellpos = bestellpos;
            OldArtikelNr = oldArtikelNr;
            NewValue = newValue;
        }

        public cylatroAuftragposition Bestellpos { get; }

        public string OldArtikelNr { get; }

        public string NewValue { get; }

        public bool CancelEdit { get; set; }
    }
}
