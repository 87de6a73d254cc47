using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Versand.Auslieferung.Auftrag
{
    /// <summary>
    /// Eine Position eines Auftrags der Auslieferung (Verkauf.tAuftragPosition) mit ihren Picklistenpositionen und Seriennummern.
    /// </summary>
    internal class AuslieferungAuftragsposition
    {
        private readonly cylatroAuftragposition _position;
        private readonly Lazy<jallaZa> _artikel;
        private readonly Lazy<decimal> _mengeOffen;

        public AuslieferungAuftragsposition(cylatroAuftragposition position, IEnumerable<AuslieferungPicklistenposition> picklistenpositionen)
        {
            _position = position;
            _artikel = new Lazy<jallaZa>(() => position.Artikel);
            _mengeOffen = new Lazy<decimal>(() => position.MengeOffen);
            Picklistenpositionen = picklistenpositionen.ToList();
            Seriennummern = new AuslieferungSeriennummerCollection(this);
        }

        /// <summary>Die Position (kBestellPos, derselbe wie kAuftragPosition).</summary>
        public int Id => _position.kBestellPos;

        public int ArtikelId => _position.kArtikel ?? 0;

        /// <summary>Wahr bei einem Gutschein (<see cref="cylatroAuftragposition.IstGutschein" />).</summary>
        public bool IstGutschein => _position.IstGutschein;

        /// <summary>Wahr bei einem digitalen Gutschein (<see cref="cylatroAuftragposition.IstGutscheinDigital" />).</summary>
        public bool IstGutscheinDigital => _position.IstGutscheinDigital;

        /// <summary>Wahr, wenn der Bestand des Artikels unter null gehen darf.</summary>
        public bool IstUeberverkaufMoeglich => _artikel.Value.IstUeberverkaufMoeglich;

        /// <summary>Die Menge, die die Auslieferung liefert: was noch nicht geliefert ist.</summary>
        public decimal MengeZuLiefern => _mengeOffen.Value;

        /// <summary>Was von der Position noch nicht geliefert ist.</summary>
        public decimal MengeOffen => _mengeOffen.Value;

        /// <summary>Die ganze Menge der Position (<see cref="cylatroAuftragposition.MengeGesamt" />).</summary>
        public decimal MengeGesamt => _position.MengeGesamt;

        public string Artikelnummer => _position.cArtNr;

        public bool IstMhdArtikel => _artikel.Value.IstMHDArtikel;

        public bool IstChargenartikel => _artikel.Value.IstChargenArtikel;

        public bool IstSeriennummernartikel => _artikel.Value.IstSeriennummernartikel;

        /// <summary>Wahr beim Kopf einer Stückliste (<see cref="cylatroAuftragposition.IstStückliste" />).</summary>
        public bool IstStücklistenVater => _position.IstStückliste;

        /// <summary>Wahr bei einer Komponente einer Stückliste: ihr Kopf ist eine andere Position (kAuftragStueckliste).</summary>
        public bool IstStücklistenKind => _position.kAuftragStueckliste > 0 && _position.kAuftragStueckliste != _position.kAuftragPosition;

        /// <summary>Der Kopf der Stückliste einer Komponente im selben Auftrag (<see cref="AuslieferungAuftrag" /> setzt ihn); sonst keiner.</summary>
        public AuslieferungAuftragsposition Parent { get; internal set; }

        /// <summary>Der Kopf der Stückliste der Position (kAuftragStueckliste); 0 ohne.</summary>
        internal int StücklisteId => _position.kAuftragStueckliste ?? 0;

        /// <summary>Der Auftrag der Position (kBestellung).</summary>
        internal int BestellungId => _position.kAuftrag;

        /// <summary>Die Picklistenpositionen der Position, die noch nicht ausgeliefert sind, mit denen, die die Auslieferung neu reserviert hat.</summary>
        public IReadOnlyList<AuslieferungPicklistenposition> Picklistenpositionen { get; private set; }

        /// <summary>Ersetzt die Picklistenpositionen der Position (ohne sie zu speichern: das tut <see cref="AuslieferungAusliefernContext.Commit" />).</summary>
        internal void SetPicklistenpositionen(IEnumerable<AuslieferungPicklistenposition> picklistenpositionen)
        {
            Picklistenpositionen = picklistenpositionen.ToList();
        }

        public AuslieferungSeriennummerCollection Seriennummern { get; }

        /// <summary>
        /// Reserviert die Seriennummern für die Picklistenpositionen der Position aus dem Lager, jede so viele, wie ihre Menge noch
        /// aufnimmt; was keine mehr aufnimmt, bleibt frei.
        /// </summary>
        public void ReserviereSeriennummern(AuslieferungWarenlagerBase warenlager, IList<AuslieferungSeriennummer> seriennummern)
        {
            var offen = new Queue<AuslieferungSeriennummer>(seriennummern);
            foreach (var picklistenposition in Picklistenpositionen.Where(item => item.Pickliste.Warenlager == warenlager))
            {
                var reserviert = picklistenposition.Seriennummern.ToList();
                while (offen.Count > 0 && reserviert.Count < (int)picklistenposition.Menge)
                {
                    var seriennummer = offen.Dequeue();
                    seriennummer.Reservieren(picklistenposition.Id);
                    reserviert.Add(seriennummer);
                }

                picklistenposition.SetSeriennummern(reserviert);
            }
        }
    }
}
