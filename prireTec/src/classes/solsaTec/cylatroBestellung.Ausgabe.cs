namespace prireTec.classes.solsaTec
{
    public partial class cylatroBestellung
    {
        public cylatroKunde Kunde => new cylatroKunde(tKunde_kKunde);

        public cylatroFirma Firma => new cylatroFirma(kFirma);
    }
}
