using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLagerArtikel (Seriennummern im Lager).
    /// </summary>
    public class bririLiaList : cylatroObjectList<bririLia>
    {
        /// <summary>
        /// Die Seriennummern, auf die die Bedingung (ohne WHERE) zutrifft, sortiert nach <paramref name="cOrderBy"/> (leer:
        /// unsortiert); so ruft die WMS die Suche an der Liste selbst auf.
        /// </summary>
        public new static bririLiaList FindCompleteBySql(string cWhere, string cOrderBy, params pelriTix[] aParameter)
        {
            var lSeriennummern = new bririLiaList();
            lSeriennummern.AddRange(new cylatroObjectList<bririLia>().FindCompleteBySql(cWhere, cOrderBy, aParameter));
            return lSeriennummern;
        }

        /// <summary>Die Seriennummern des Artikels in allen Lagern, ausgelieferte eingeschlossen.</summary>
        public static bririLiaList FindByArtikel(jallaZa oArtikel)
        {
            var lSeriennummern = new bririLiaList();
            lSeriennummern.fillListFromDB("SELECT * FROM tLagerArtikel WHERE kArtikel = @kArtikel ORDER BY kLagerArtikel", true, new pelriTix("@kArtikel", oArtikel.kArtikel));
            return lSeriennummern;
        }

        /// <summary>Die Seriennummern, die mit der Lieferscheinposition ausgeliefert wurden.</summary>
        public static bririLiaList FindByLieferscheinPos(int kLieferscheinPos)
        {
            var lSeriennummern = new bririLiaList();
            lSeriennummern.fillListFromDB("SELECT * FROM tLagerArtikel WHERE kLieferscheinPos = @kLieferscheinPos", true, new pelriTix("@kLieferscheinPos", kLieferscheinPos));
            return lSeriennummern;
        }

        /// <summary>
        /// Füllt die Liste mit den Seriennummern, die mit der Auftragsposition der Gutschriftposition ausgeliefert wurden.
        /// </summary>
        public void fillFromGutschriftPos(int kGutschriftPos)
        {
            fillListFromDB(@"SELECT tLagerArtikel.* FROM tLagerArtikel
                             JOIN tGutschriftPos ON tGutschriftPos.kBestellPos = tLagerArtikel.kBestellPos AND tGutschriftPos.tArtikel_kArtikel = tLagerArtikel.kArtikel
                             WHERE tGutschriftPos.kGutschriftPos = @kGutschriftPos", true, new pelriTix("@kGutschriftPos", kGutschriftPos));
        }

        /// <summary>Füllt die Liste mit den Seriennummern des Artikels, die im Lager sind (weder Auftrag noch Lieferschein).</summary>
        public void fillWithAllSerNosFromOneArtikelInLager(int kArtikel)
        {
            fillListFromDB("SELECT * FROM tLagerArtikel WHERE kArtikel = @kArtikel AND kBestellPos = 0 AND kLieferscheinPos = 0 ORDER BY cSeriennr", true,
                new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// Löscht so viele freie Seriennummern (weder Auftrag noch Lieferschein) des Artikels im Lager, wie Stück ausgebucht
        /// wurden.
        /// </summary>
        public static void löscheSeriennummern(int nAnzahl, int kArtikel, int kWarenlager)
        {
            if (nAnzahl <= 0)
                return;
            DB.executeCommandSQL(@"DELETE TOP (@nAnzahl) FROM tLagerArtikel
                                   WHERE kArtikel = @kArtikel AND kWarenlager = @kWarenlager AND kBestellPos = 0 AND kLieferscheinPos = 0",
                new pelriTix("@nAnzahl", nAnzahl),
                new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@kWarenlager", kWarenlager));
        }

        /// <summary>
        /// Bucht die Seriennummern des Artikels aus dem Lager aus: die freien Einträge (weder Auftrag noch Lieferschein)
        /// mit diesen Seriennummern bekommen die Auftrags- und die Lieferscheinposition.
        /// </summary>
        public static void bucheSeriennummernAus(List<string> lSeriennummern, int kBestellPos, int kArtikel, int kLieferscheinPos, int kWarenlager)
        {
            if (lSeriennummern == null)
                return;
            foreach (string cSeriennr in lSeriennummern)
            {
                DB.executeCommandSQL(@"UPDATE TOP (1) tLagerArtikel SET kBestellPos = @kBestellPos, kLieferscheinPos = @kLieferscheinPos
                                       WHERE kArtikel = @kArtikel AND kWarenlager = @kWarenlager AND cSeriennr = @cSeriennr
                                       AND kBestellPos = 0 AND kLieferscheinPos = 0",
                    new pelriTix("@kBestellPos", kBestellPos),
                    new pelriTix("@kLieferscheinPos", kLieferscheinPos),
                    new pelriTix("@kArtikel", kArtikel),
                    new pelriTix("@kWarenlager", kWarenlager),
                    new pelriTix("@cSeriennr", cSeriennr));
            }
        }

        /// <summary>Die Seriennummern, die die Picklistenposition reserviert.</summary>
        public static bririLiaList FindByPicklistePos(int kPicklistePos)
        {
            var lSeriennummern = new bririLiaList();
            lSeriennummern.fillListFromDB("SELECT * FROM tLagerArtikel WHERE kPicklistePos = @kPicklistePos ORDER BY kLagerArtikel", true, new pelriTix("@kPicklistePos", kPicklistePos));
            return lSeriennummern;
        }

        /// <summary>Die Seriennummern des Artikels im Lager, die frei sind: weder Auftrag noch Lieferschein noch Picklistenposition.</summary>
        public static bririLiaList FindVerfuegbar(int kArtikel, int kWarenlager)
        {
            var lSeriennummern = new bririLiaList();
            lSeriennummern.fillListFromDB("SELECT * FROM tLagerArtikel WHERE kArtikel = @kArtikel AND kWarenlager = @kWarenlager " +
                "AND kBestellPos = 0 AND kLieferscheinPos = 0 AND ISNULL(kPicklistePos, 0) = 0 ORDER BY kLagerArtikel", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenlager", kWarenlager));
            return lSeriennummern;
        }

        /// <summary>Die Einträge (kLagerArtikel) haben danach keine Seriennummer mehr (<see cref="bririLia.LeereSeriennummer"/>).</summary>
        public static void SetEmptyMagicValue(IEnumerable<int> lagerArtikelIds)
        {
            ExecuteFuerListe("UPDATE tLagerArtikel SET cSeriennr = @cSeriennr WHERE kLagerArtikel IN ({0})", lagerArtikelIds,
                new pelriTix("@cSeriennr", bririLia.LeereSeriennummer));
        }

        /// <summary>Gibt die Seriennummern frei, die die Picklistenpositionen (kPicklistePos) reservieren.</summary>
        public static void ReleaseByPicklistePos(IEnumerable<int> picklistePosIds)
        {
            ExecuteFuerListe("UPDATE tLagerArtikel SET kPicklistePos = 0 WHERE kPicklistePos IN ({0})", picklistePosIds);
        }

        /// <summary>Die Einträge des Artikels mit diesen Seriennummern haben danach keine mehr (<see cref="bririLia.LeereSeriennummer"/>).</summary>
        public static void ResetLagerartikel(int kArtikel, IEnumerable<string> seriennummern)
        {
            var aParameter = seriennummern.Distinct().Select((cSeriennr, i) => new pelriTix("@c" + i, cSeriennr)).ToList();
            if (aParameter.Count == 0)
                return;
            DB.executeCommandSQL("UPDATE tLagerArtikel SET cSeriennr = @cLeer WHERE kArtikel = @kArtikel AND cSeriennr IN (" +
                string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName)) + ")",
                aParameter.Concat(new[] { new pelriTix("@cLeer", bririLia.LeereSeriennummer), new pelriTix("@kArtikel", kArtikel) }).ToArray());
        }

        /// <summary>Führt den Befehl für die Schlüssel aus, jeder ein Parameter in der Liste ({0}); ohne Schlüssel nicht.</summary>
        private static void ExecuteFuerListe(string cSql, IEnumerable<int> schluessel, params pelriTix[] aWeitere)
        {
            var aParameter = schluessel.Distinct().Select((k, i) => new pelriTix("@k" + i, k)).ToList();
            if (aParameter.Count == 0)
                return;
            DB.executeCommandSQL(string.Format(cSql, string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName))),
                aParameter.Concat(aWeitere).ToArray());
        }
    }
}
