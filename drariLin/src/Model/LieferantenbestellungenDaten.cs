/*
 * Record for one supplier order in a list. It keeps the creation and delivery dates both as
 * DateTime and as short date strings, formatted once in the constructor with the current culture.
 */
using System;

namespace drariLin.Model
{
    public class LieferantenbestellungenDaten
    {
        public int kLieferantenbestellung;
        public string cEigeneBestellNr;
        public string cFremdbelegNummer;
        public string cFirma;
        public string cErstellt;
        public string cLieferdatum;
        public DateTime dErstellt;
        public DateTime dLieferdatum;

        public LieferantenbestellungenDaten(int kLieferantenbestellung, string cEigeneBestellNr, string cFremdbelegNummer, string cFirma, DateTime dErstellt, DateTime dLieferdatum)
        {
            this.kLieferantenbestellung = kLieferantenbestellung;
            this.cEigeneBestellNr = cEigeneBestellNr;
            this.cFremdbelegNummer = cFremdbelegNummer;
            this.cFirma = cFirma;
            this.dErstellt = dErstellt;
            this.dLieferdatum = dLieferdatum;
            // The text copies are not updated if dErstellt or dLieferdatum change later.
            // DateTime.MinValue is formatted as its own date rather than left blank.
            this.cErstellt = dErstellt.ToShortDateString();
            this.cLieferdatum = dLieferdatum.ToShortDateString();
        }
    }
}
