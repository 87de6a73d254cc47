/*
 * Reads the lines of one incoming invoice, sorted by their key, and derives net and gross totals
 * per line from quantity, net unit price and tax rate. The article's cHAN comes from a left join
 * on tArtikel, so lines without a matching article still appear, with an empty cHAN.
 */
using System.Collections.Generic;
using prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen einer Eingangsrechnung.
    /// </summary>
    public class EingangsrechnungPosRepository
    {
        public IEnumerable<EingangsrechnungPosBase> FindByEingangsrechnung(int kEingangsrechnung)
        {
            // No custom SQL is passed, and the lines come back ascending by line key.
            return new EinkaufListenabfrage(
                    @"tEingangsrechnungPos.kEingangsrechnungPos, tEingangsrechnungPos.kArtikel, tEingangsrechnungPos.cArtNr, tEingangsrechnungPos.cLieferantenArtNr, tEingangsrechnungPos.cName,
                      tEingangsrechnungPos.cLieferantenBezeichnung, tEingangsrechnungPos.fMwSt, tEingangsrechnungPos.cEinheit, tEingangsrechnungPos.fEKNetto, tEingangsrechnungPos.cHinweis,
                      tArtikel.cHAN, tEingangsrechnungPos.fMenge",
                    "tEingangsrechnungPos LEFT JOIN tArtikel ON tArtikel.kArtikel = tEingangsrechnungPos.kArtikel",
                    "tEingangsrechnungPos.kEingangsrechnungPos")
                .Wo("tEingangsrechnungPos.kEingangsrechnung = {0}", kEingangsrechnung)
                .Lesen(null, "tEingangsrechnungPos.kEingangsrechnungPos", row =>
                {
                    // Read once, because both totals multiply by it.
                    var menge = Betrag(row, "fMenge");
                    var netto = Betrag(row, "fEKNetto");
                    // The gross unit price adds fMwSt as a percentage: 10.00 net at 19 gives
                    // 11.90.
                    var brutto = netto * (100 + Betrag(row, "fMwSt")) / 100;
                    // The totals multiply the unit prices by the quantity, e.g. 3 × 11.90 = 35.70
                    // gross. This matches how EingangsrechnungRepository sums an invoice's lines.
                    return new EingangsrechnungPosBase
                    {
                        Id = Zahl(row, "kEingangsrechnungPos"),
                        ArtikelId = Zahl(row, "kArtikel"),
                        ArtNr = Text(row, "cArtNr"),
                        LieferantenArtNr = Text(row, "cLieferantenArtNr"),
                        Name = Text(row, "cName"),
                        LieferantenBezeichnung = Text(row, "cLieferantenBezeichnung"),
                        MwSt = Betrag(row, "fMwSt"),
                        Einheit = Text(row, "cEinheit"),
                        EkNetto = netto,
                        EkNettoGesamt = netto * menge,
                        EkBrutto = brutto,
                        EkBruttoGesamt = brutto * menge,
                        Hinweis = Text(row, "cHinweis"),
                        Han = Text(row, "cHAN"),
                        Menge = menge
                    };
                });
        }
    }
}
