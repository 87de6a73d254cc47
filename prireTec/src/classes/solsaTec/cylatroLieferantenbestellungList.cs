namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferantenBestellung.
    /// </summary>
    public class cylatroLieferantenbestellungList : cylatroObjectList<cylatroLieferantenbestellung>
    {
        /// <summary>
        /// Füllt die Liste mit den offenen Bestellungen (in Bearbeitung, teilgeliefert, überfällig, Dropshipping gesendet), in denen
        /// vom Artikel noch etwas zu liefern ist.
        /// </summary>
        public void FillWithArtikel(int kArtikel)
        {
            fillListFromDB(@"SELECT tLieferantenBestellung.* FROM tLieferantenBestellung
                             WHERE tLieferantenBestellung.nStatus IN (20, 30, 50, 650)
                             AND EXISTS (SELECT 1 FROM tLieferantenBestellungPos
                                         WHERE tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung
                                         AND tLieferantenBestellungPos.kArtikel = @kArtikel
                                         AND ISNULL(tLieferantenBestellungPos.fMenge, 0.0) > ISNULL(tLieferantenBestellungPos.fMengeGeliefert, 0.0))", true,
                new pelriTix("@kArtikel", kArtikel));
        }
    }
}
