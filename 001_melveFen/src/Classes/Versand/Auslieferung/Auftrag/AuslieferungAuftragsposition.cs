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

        /// <summary>Die Picklistenpositionen der Position, die noch nicht ausgeliefert sind.</summary>
        public IReadOnlyList<AuslieferungPicklistenposition> Picklistenpositionen { get; }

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
