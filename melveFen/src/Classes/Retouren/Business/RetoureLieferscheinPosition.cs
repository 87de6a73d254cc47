/*
 * Copies the fields of one delivery note position, and of the order position it belongs to, into
 * an immutable IRetoureLieferscheinPosition, and wraps that position's order in a RetoureAuftrag.
 */
using System;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren.Business {
    public class RetoureLieferscheinPosition : IRetoureLieferscheinPosition {
        public int BestellPositionsId { get; }
        public bool IstStueckliste { get; }
        public int BestellStuecklistenId { get; }
        public int LieferscheinId { get; }
        public int LieferscheinPositionsId { get; }
        public int ArtikelId { get; }
        public decimal RabattFaktor { get; }
        public decimal Auftragsmenge { get; }
        public decimal Preis { get; }
        public IRetoureAuftrag Auftrag { get; }

        public RetoureLieferscheinPosition(cylatroLieferscheinpos pos) {
            BestellPositionsId = pos.kBestellPos;
            IstStueckliste = pos.IstStückliste;
            // A position outside any bill of materials has a null kAuftragStueckliste; it becomes
            // 0, so BestellStuecklistenId is never null and comparisons treat "no bill" as id 0.
            BestellStuecklistenId = pos.Auftragsposition.kAuftragStueckliste ?? 0;
            LieferscheinId = pos.kLieferschein;
            LieferscheinPositionsId = pos.kLieferscheinPos;
            ArtikelId = pos.Artikel.kArtikel;
            RabattFaktor = pos.RabattFaktor;
            Auftragsmenge = pos.Auftragsmenge;
            // The order position's BruttopreisEinzel is converted to decimal with
            // Convert.ToDecimal so Preis matches the other decimal amounts.
            Preis = Convert.ToDecimal(pos.Auftragsposition.BruttopreisEinzel);
            Auftrag = new RetoureAuftrag(pos.Auftragsposition.Auftrag);
        }
    }
}
