using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftragposition
    {
        /// <summary>Die Art der Position (nType).</summary>
        public Positionstyp Positionstyp
        {
            get { return (Positionstyp)nType; }
            set { nType = (int)value; }
        }

        /// <summary>Speichert die Position auch in einem schreibgeschützten Auftrag (nIstReadOnly): Save prüft den Schreibschutz nicht.</summary>
        public void SaveReadOnly() => Save();

        /// <summary>Wahr bei einem Gutschein.</summary>
        public bool IstGutschein
        {
            get { return Positionstyp == Positionstyp.Gutschein; }
        }

        /// <summary>
        /// Wahr bei einem digitalen Gutschein: einem Gutschein, dessen Artikel Seriennummern führt, die die Gutscheinnummern aufnehmen
        /// (keine Datei sagt, wo ein Artikel sonst als digitaler Gutschein steht).
        /// </summary>
        public bool IstGutscheinDigital
        {
            get { return IstGutschein && Artikel.IstSeriennummernartikel; }
        }

        /// <summary>Der Schlüssel der Position unter dem Namen der alten Bestellposition (derselbe wie kAuftragPosition).</summary>
        public int kBestellPos
        {
            get { return kAuftragPosition; }
        }

        /// <summary>Die Position, zu deren Konfiguration (Konfigurationsgruppe) diese gehört.</summary>
        public int? kKonfigVater
        {
            get { return string.IsNullOrEmpty(get("kKonfigVater", true)) ? (int?)null : getInt("kKonfigVater"); }
            set { set("kKonfigVater", value); }
        }

        /// <summary>Wahr beim Kopf einer Stückliste: die Position ist ihre eigene Stückliste.</summary>
        public bool IstStückliste
        {
            get { return kAuftragPosition > 0 && kAuftragStueckliste == kAuftragPosition; }
        }

        /// <summary>Der Kopf der Stückliste, zu der die Position gehört (kAuftragStueckliste); ohne Stückliste keiner.</summary>
        public cylatroAuftragposition Auftragstueckliste => kAuftragStueckliste > 0 ? new cylatroAuftragposition(kAuftragStueckliste.Value) : null;

        /// <summary>Die Komponenten der Stückliste, deren Kopf die Position ist (Verkauf.tAuftragPosition mit ihrem kAuftragStueckliste).</summary>
        public List<cylatroAuftragposition> Komponenten
        {
            get
            {
                var lKomponenten = new cylatroObjectList<cylatroAuftragposition>();
                lKomponenten.fillListFromDB("SELECT * FROM Verkauf.tAuftragPosition WHERE kAuftragStueckliste = @kAuftragPosition AND kAuftragPosition <> @kAuftragPosition",
                    true, new pelriTix("@kAuftragPosition", kAuftragPosition));
                return (List<cylatroAuftragposition>)lKomponenten;
            }
        }

        /// <summary>Die ganze Menge der Position (bei einer Komponente schon mit der Menge ihrer Stückliste malgenommen).</summary>
        public decimal MengeGesamt
        {
            get { return fAnzahl; }
        }

        /// <summary>Der Artikel der Position.</summary>
        public jallaZa Artikel
        {
            get { return new jallaZa(kArtikel ?? 0); }
        }

        /// <summary>Der Bruttopreis einer Einheit: der Nettopreis mit der Mehrwertsteuer.</summary>
        public decimal BruttopreisEinzel
        {
            get { return fVkNetto * (1 + fMwSt / 100); }
        }

        /// <summary>Die Seriennummern, die der Position zugeordnet sind (tLagerArtikel.kBestellPos).</summary>
        public prireTec.classes.solsaTec.bririLiaList Seriennummern
        {
            get
            {
                var lSeriennummern = new prireTec.classes.solsaTec.bririLiaList();
                lSeriennummern.fillListFromDB("SELECT * FROM tLagerArtikel WHERE kBestellPos = @kBestellPos", true, new prireTec.pelriTix("@kBestellPos", kAuftragPosition));
                return lSeriennummern;
            }
        }

        /// <summary>Der Bruttopreis der ganzen Position: Menge mal Bruttopreis einer Einheit, abzüglich des Rabatts.</summary>
        public decimal BruttopreisGesamt
        {
            get { return Menge * BruttopreisEinzel * (1 - fRabatt / 100); }
        }
    }
}
