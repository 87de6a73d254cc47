namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPicklisteVorlage.
    /// </summary>
    public class cylatroPicklistevorlageList : cylatroObjectList<cylatroPicklistevorlage>
    {
        /// <summary>
        /// Füllt die Liste mit den Vorlagen des Lagers auf einer Schnellwahltaste, aus denen der mobile Packtisch eine Pickliste
        /// anlegt und gleich verpackt: keine für einen Pickwagen, nach Taste.
        /// </summary>
        public void fillListQuickSlotVorlagenForMobilerPacktisch(int kWarenLager)
        {
            fillListFromDB("SELECT * FROM tPicklisteVorlage WHERE nIstVorlage = 1 AND nQuickSlot > 0 AND kWarenlager = @kWarenLager " +
                "AND ISNULL(kRollendeKommissionierungPickwagen, 0) = 0 ORDER BY nQuickSlot", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit den Vorlagen des Lagers, die auf einer Schnellwahltaste liegen (nQuickSlot über 0) und nicht für
        /// einen Pickwagen sind, nach Taste. <paramref name="bOption1"/> und <paramref name="bOption2"/> (die Auswahl des WMS)
        /// wirken hier nicht.
        /// </summary>
        public void fillListQuickSlotVorlagen(int kWarenLager, bool bOption1, bool bOption2 = false)
        {
            fillListFromDB("SELECT * FROM tPicklisteVorlage WHERE nIstVorlage = 1 AND nQuickSlot > 0 AND kWarenlager = @kWarenLager " +
                "AND ISNULL(kRollendeKommissionierungPickwagen, 0) = 0 ORDER BY nQuickSlot", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Füllt die Liste mit den gespeicherten Vorlagen des Lagers (nIstVorlage 1), nach Namen.</summary>
        public void fillListVorlagen(int kWarenLager)
        {
            fillListFromDB("SELECT * FROM tPicklisteVorlage WHERE nIstVorlage = 1 AND kWarenlager = @kWarenLager ORDER BY cName", true,
                new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit den Vorlagen des Lagers auf einer Schnellwahltaste, aus denen die rollende Kommissionierung eine
        /// Pickliste für einen Pickwagen anlegt (Vorlagen für einen Auftrag und für einen Artikel ausgenommen), nach Taste.
        /// </summary>
        public void fillListQuickSlotVorlagenRoko(int kWarenLager)
        {
            fillListFromDB("SELECT * FROM tPicklisteVorlage WHERE nIstVorlage = 1 AND nQuickSlot > 0 AND kWarenlager = @kWarenLager " +
                "AND ISNULL(kBestellNr, 0) = 0 AND nEinArtikelPickliste = 0 ORDER BY nQuickSlot", true, new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}
