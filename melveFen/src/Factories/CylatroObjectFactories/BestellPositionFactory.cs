using System.Collections.Generic;
using prireTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Factories.CylatroObjectFactories;

/// <inheritdoc />
public class BestellPositionFactory : IBestellPositionFactory
{
    /// <inheritdoc />
    public IEnumerable<cylatroAuftragposition> CreateBestellposForArtikelOnLagerplatz(int kWarenLagerPlatz, int kBestellung)
    {
        var bestand = new cylatroObjectList<cylatroObject>();
        bestand.fillListFromDB("SELECT tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName, SUM(tWarenLagerEingang.fAnzahlAktuell) AS fAnzahl FROM tWarenLagerEingang " +
            "JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel WHERE tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
            "GROUP BY tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cName ORDER BY tArtikel.cArtNr", true, new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz));
        var positionen = new List<cylatroAuftragposition>();
        foreach (cylatroObject artikel in bestand)
        {
            var position = new cylatroAuftragposition
            {
                kAuftrag = kBestellung,
                kArtikel = artikel.GetInt32OrDefault("kArtikel"),
                cArtNr = artikel.GetStringOrDefault("cArtNr"),
                Bezeichnung = artikel.GetStringOrDefault("cName"),
                nType = 1,
                nSort = positionen.Count + 1,
                Menge = artikel.GetDecimalOrDefault("fAnzahl")
            };
            position.insertInDB();
            positionen.Add(position);
        }
        return positionen;
    }
}
