using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung.Auftrag
{
    /// <summary>
    /// Die Seriennummern einer Auftragsposition der Auslieferung: die, die ihre Picklistenpositionen reservieren, und die freien des
    /// Artikels in einem Lager.
    /// </summary>
    internal class AuslieferungSeriennummerCollection
    {
        private readonly AuslieferungAuftragsposition _position;

        public AuslieferungSeriennummerCollection(AuslieferungAuftragsposition position)
        {
            _position = position;
        }

        /// <summary>Die Seriennummern, die die Picklistenpositionen der Position reservieren.</summary>
        public IEnumerable<AuslieferungSeriennummer> GetSelected() => _position.Picklistenpositionen.SelectMany(item => item.Seriennummern).ToList();

        /// <summary>Die freien Seriennummern des Artikels im Lager (weder Auftrag, Lieferschein noch Pickliste), wie sie jetzt gespeichert sind.</summary>
        public IEnumerable<AuslieferungSeriennummer> GetVerfügbar(AuslieferungWarenlagerBase warenlager) =>
            bririLiaList.FindVerfuegbar(_position.ArtikelId, warenlager.WarenlagerId).Select(lagerartikel => new AuslieferungSeriennummer(lagerartikel, warenlager)).ToList();
    }
}
