using System;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Die Einstellungen des Sonderpreises eines Artikels (seine Zeile in tArtikelSonderpreis): ob er gilt, ab wann, bis
    /// wann und bis zu welchem Bestand.
    /// </summary>
    public class ArtikelSonderpreisEinstellungen
    {
        public ArtikelSonderpreisEinstellungen(jallaZasonderpreis datensatz)
        {
            Datensatz = datensatz;
        }

        /// <summary>Die Zeile in tArtikelSonderpreis; ohne Schlüssel, solange der Artikel keinen Sonderpreis hat.</summary>
        public jallaZasonderpreis Datensatz { get; }

        public bool IstAktiviert
        {
            get => Datensatz.nAktiv == 1;
            set => Datensatz.nAktiv = value ? 1 : 0;
        }

        /// <summary>Beginn (tArtikelSonderpreis.dStart); null, wenn keiner gesetzt ist.</summary>
        public DateTime? Startdatum
        {
            get => Datum(Datensatz.dStart);
            set => Datensatz.set("dStart", value);
        }

        /// <summary>Ende (tArtikelSonderpreis.dEnde), das mit <see cref="IstMitEndedatum"/> gilt; null, wenn keines gesetzt ist.</summary>
        public DateTime? Endedatum
        {
            get => Datum(Datensatz.dEnde);
            set => Datensatz.set("dEnde", value);
        }

        public bool IstMitEndedatum
        {
            get => Datensatz.nIstDatum == 1;
            set => Datensatz.nIstDatum = value ? 1 : 0;
        }

        /// <summary>Bestand, bis zu dem der Sonderpreis mit <see cref="IstMitLageranzahl"/> gilt (tArtikelSonderpreis.nAnzahl).</summary>
        public int Lageranzahl
        {
            get => Datensatz.nAnzahl;
            set => Datensatz.nAnzahl = value;
        }

        public bool IstMitLageranzahl
        {
            get => Datensatz.nIstAnzahl == 1;
            set => Datensatz.nIstAnzahl = value ? 1 : 0;
        }

        private static DateTime? Datum(DateTime tWert) => tWert == DateTime.MinValue ? (DateTime?)null : tWert;
    }
}
