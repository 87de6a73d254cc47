namespace CYLATRO.Wawi.VoucherCloud.Core.Contracts
{
    /// <summary>
    /// The article that the voucher cloud's settings name for vouchers paid out.
    /// </summary>
    public class GutscheinartikelDaten
    {
        public bool IstGutschein { get; set; }

        public MehrzweckGutscheinTyp GutscheinTyp { get; set; }

        public bool HatFestenBetrag { get; set; }

        public string Bezeichnung { get; set; }

        public string Artikelnummer { get; set; }
    }
}
