namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferantenBestellungErinnerungPos.
    /// </summary>
    public class cylatroLieferantenbestellungerinnerungposList : cylatroObjectList<cylatroLieferantenbestellungerinnerungpos>
    {
        /// <summary>Füllt die Liste für die Erinnerung mit den Positionen, jede mit ihrer offenen Menge (bestellt weniger geliefert).</summary>
        public void FillWithOpenPositions(cylatroLieferantenbestellungposList lPositionen, cylatroLieferantenbestellungerinnerung oErinnerung)
        {
            foreach (cylatroLieferantenbestellungpos oPosition in lPositionen)
            {
                Add(new cylatroLieferantenbestellungerinnerungpos
                {
                    kLieferantenBestellungErinnerung = oErinnerung.kLieferantenBestellungErinnerung,
                    cArtNr = oPosition.cArtNr,
                    cLieferantenArtNr = oPosition.cLieferantenArtNr,
                    cName = oPosition.cName,
                    fUST = oPosition.fUST,
                    fAnzahl = oPosition.fMenge - oPosition.fMengeGeliefert,
                    fEKNetto = oPosition.fEKNetto,
                    cHinweis = oPosition.cHinweis
                });
            }
        }
    }
}
