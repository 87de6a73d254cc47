using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Eine Picklistenposition einer Auftragsposition, die noch nicht ausgeliefert ist, mit den Seriennummern, die sie reserviert.
    /// </summary>
    internal class AuslieferungPicklistenposition
    {
        private List<AuslieferungSeriennummer> _seriennummern;

        public AuslieferungPicklistenposition(cylatroPicklistepos picklistenposition, AuslieferungPickliste pickliste)
        {
            Id = picklistenposition.kPicklistePos;
            Menge = (decimal)picklistenposition.fAnzahl;
            Pickliste = pickliste;
            Datensatz = picklistenposition;
            // Eine noch nicht gespeicherte Position reserviert noch keine Seriennummer.
            if (Id == 0)
                _seriennummern = new List<AuslieferungSeriennummer>();
        }

        /// <summary>Der Datensatz der Position (tPicklistePos); ohne Schlüssel, solange die Auslieferung ihn nicht gespeichert hat.</summary>
        internal cylatroPicklistepos Datensatz { get; }

        /// <summary>Der Wareneingang, dessen Bestand die Position reserviert (kWarenlagereingang); 0 ohne Bestand.</summary>
        public int WarenlagereingangId => Datensatz.kWarenLagerEingang;

        /// <summary>Die Picklistenposition (kPicklistePos).</summary>
        public int Id { get; }

        public decimal Menge { get; }

        public AuslieferungPickliste Pickliste { get; }

        /// <summary>Die Seriennummern, die die Position reserviert; beim ersten Lesen aus dem Lager gelesen.</summary>
        public IReadOnlyList<AuslieferungSeriennummer> Seriennummern => _seriennummern ??= bririLiaList.FindByPicklistePos(Id)
            .Select(lagerartikel => new AuslieferungSeriennummer(lagerartikel, Pickliste.Warenlager)).ToList();

        /// <summary>Setzt die Seriennummern, die die Position hält (ohne sie zu speichern).</summary>
        public void SetSeriennummern(IEnumerable<AuslieferungSeriennummer> seriennummern)
        {
            _seriennummern = seriennummern.ToList();
        }
    }
}
