namespace prireTec.classes.solsaTec
{
    using System.Collections.Generic;

    /// <summary>
    /// Der Korb der Seriennummern des Lieferscheinfensters (melveFen LieferscheinGUI und sein Dialog LieferscheinGuiMHD_Charge_SR):
    /// je Auftragsposition (und Stücklistenkomponente, durch ihre Optionsauswahl) die Seriennummern aus tLagerArtikel, die für
    /// sie im Lager liegen: die der Position zugeordneten und die freien ihres Artikels im Lager der Position, noch ohne
    /// Lieferschein. Keine Datei hält die Klasse; ihre Glieder sind die, die das Fenster und der Dialog rufen.
    /// </summary>
    public static class oLieferscheinSeriennummern
    {
        private static readonly Dictionary<(long kBestellPos, long kOption), bririLiaList> Warenkorb = new Dictionary<(long, long), bririLiaList>();

        /// <summary>Leert den Korb (ein neues Lieferscheinfenster beginnt leer).</summary>
        public static void Clear()
        {
            Warenkorb.Clear();
        }

        /// <summary>Vergisst die Seriennummern der Position (ihr Lager wurde gewechselt).</summary>
        public static void ClearWarenkorb(cylatroLieferscheinpos oPosition)
        {
            var lSchluessel = new List<(long, long)>();
            foreach (var kSchluessel in Warenkorb.Keys)
            {
                if (kSchluessel.kBestellPos == oPosition.kBestellPos)
                    lSchluessel.Add(kSchluessel);
            }
            foreach (var kSchluessel in lSchluessel)
                Warenkorb.Remove(kSchluessel);
        }

        /// <summary>
        /// Die Seriennummern der Auftragsposition <paramref name="kBestellPos"/> (bei einer Stücklistenkomponente die ihrer
        /// Optionsauswahl <paramref name="kOptionsAuswahl"/>), beim ersten Ruf aus tLagerArtikel gelesen, dann aus dem Korb.
        /// </summary>
        public static bririLiaList getSeriennummern(long kBestellPos, long kOptionsAuswahl)
        {
            if (!Warenkorb.TryGetValue((kBestellPos, kOptionsAuswahl), out var lSeriennummern))
            {
                lSeriennummern = new bririLiaList();
                lSeriennummern.fillListFromDB(
                    "SELECT tLagerArtikel.* FROM tLagerArtikel " +
                    "JOIN tbestellpos ON tbestellpos.kBestellPos = @kBestellPos " +
                    "WHERE tLagerArtikel.kLieferscheinPos = 0 " +
                    "AND (tLagerArtikel.kBestellPos = @kBestellPos OR (tLagerArtikel.kBestellPos = 0 AND tLagerArtikel.kArtikel = tbestellpos.tArtikel_kArtikel)) " +
                    "ORDER BY tLagerArtikel.kBestellPos DESC, tLagerArtikel.cSeriennr",
                    true, new pelriTix("@kBestellPos", kBestellPos));
                Warenkorb[(kBestellPos, kOptionsAuswahl)] = lSeriennummern;
            }
            return lSeriennummern;
        }
    }
}
