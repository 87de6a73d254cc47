namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Gutschrift einer Retoure am Lieferschein liest.
    /// </summary>
    public partial class cylatroLieferschein
    {
        /// <summary>Alle Positionen des Lieferscheins (tLieferscheinPos), auch die Komponenten und Köpfe von Stücklisten.</summary>
        public cylatroLieferscheinposList PositionenAlle
        {
            get
            {
                var lPositionen = new cylatroLieferscheinposList();
                lPositionen.fillListFromDB("SELECT * FROM tLieferscheinPos WHERE kLieferschein = @kLieferschein", true,
                    new pelriTix("@kLieferschein", getInt("kLieferschein")));
                return lPositionen;
            }
        }
    }
}
