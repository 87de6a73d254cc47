namespace prireTec.classes.solsaTec
{
    public partial class cylatroBestellung
    {
        public cylatroKunde Kunde => new cylatroKunde(tKunde_kKunde);

        public cylatroFirma Firma => new cylatroFirma(kFirma);

        /// <summary>Die Rechnung des Auftrags (leer, wenn er keine hat).</summary>
        public cylatroRechnung Rechnung => new cylatroRechnung(tRechnung_kRechnung);
    }
}
