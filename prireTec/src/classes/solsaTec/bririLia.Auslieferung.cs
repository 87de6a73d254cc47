namespace prireTec.classes.solsaTec
{
    public partial class bririLia
    {
        /// <summary>Die Seriennummer eines Eintrags, der noch keine hat (wie die POS-Synchronisation ihn anlegt).</summary>
        public const string LeereSeriennummer = "#$KEINE$#";

        /// <summary>Wahr, wenn der Eintrag noch keine Seriennummer hat: keine oder <see cref="LeereSeriennummer"/>.</summary>
        public bool IstLeer
        {
            get { return string.IsNullOrWhiteSpace(cSeriennr) || cSeriennr == LeereSeriennummer; }
        }

        /// <summary>Die Seriennummer (cSeriennr), wie die Lieferscheinposition ihre gelieferten liest.</summary>
        public string Seriennummer
        {
            get { return cSeriennr; }
        }

        /// <summary>Schreibt die Seriennummer in den Eintrag.</summary>
        public void SetzeSeriennummer(string cSeriennummer)
        {
            cSeriennr = cSeriennummer;
            DB.executeCommandSQL("UPDATE tLagerArtikel SET cSeriennr = @cSeriennr WHERE kLagerArtikel = @kLagerArtikel",
                new pelriTix("@cSeriennr", cSeriennummer ?? ""), new pelriTix("@kLagerArtikel", kLagerArtikel));
        }

        /// <summary>Das Lager des Eintrags (kWarenlager).</summary>
        public cylatroWarenlager Warenlager => new cylatroWarenlager(kWarenlager);

        /// <summary>Reserviert den Eintrag für die Picklistenposition (kPicklistePos).</summary>
        public void ReservierenFuerPicklistePos(int kPicklistePosition)
        {
            kPicklistePos = kPicklistePosition;
            DB.executeCommandSQL("UPDATE tLagerArtikel SET kPicklistePos = @kPicklistePos WHERE kLagerArtikel = @kLagerArtikel",
                new pelriTix("@kPicklistePos", kPicklistePosition), new pelriTix("@kLagerArtikel", kLagerArtikel));
        }
    }
}
