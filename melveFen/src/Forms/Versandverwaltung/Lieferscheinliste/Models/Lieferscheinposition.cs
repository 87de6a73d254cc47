using System.Collections.Generic;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    /// <summary>
    /// Read-only tree row of the delivery note's position list; a bill-of-materials component stands under the position of
    /// its parent.
    /// </summary>
    public class Lieferscheinposition : ITreeViewNode
    {
        private readonly LieferscheinpositionBase _position;

        private Lieferscheinposition(LieferscheinpositionBase position)
        {
            _position = position;
        }

        /// <summary>The rows of one stored position: the position itself.</summary>
        public static IEnumerable<Lieferscheinposition> Create(LieferscheinpositionBase position)
        {
            yield return new Lieferscheinposition(position);
        }

        [ListViewColumn("Artikelnummer", DisplayIndex = 0, Width = 150)]
        public string Artikelnummer => _position.Artikelnummer;

        [ListViewColumn("Bezeichnung", DisplayIndex = 1, Width = 250)]
        public string Bezeichnung => _position.Bezeichnung;

        [ListViewColumn("Anzahl", DisplayIndex = 2, Width = 75)]
        public decimal Anzahl => _position.Anzahl;

        public int kArtikel => _position.kArtikel;

        public int NodeId => _position.kLieferscheinPos;

        /// <summary>The delivery note position of the bill of materials' parent; 0 stands at the top.</summary>
        public int ParentNodeId => _position.kVaterLieferscheinPos;
    }
}
