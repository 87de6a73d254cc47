namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Versanddienstleister-Konten aus tShipperAccount.
    /// </summary>
    public class cylatroShipperaccountList : cylatroObjectList<cylatroShipperaccount>
    {
        /// <summary>Alle Konten nach ihrem Namen.</summary>
        public static cylatroShipperaccountList FindAll()
        {
            var lKonten = new cylatroShipperaccountList();
            lKonten.fillListFromDB("SELECT * FROM tShipperAccount ORDER BY cName", true);
            return lKonten;
        }

        /// <summary>Das Konto mit dem Schlüssel <paramref name="kShipperAccount"/> (die Liste ist leer, wo es keines gibt).</summary>
        public static cylatroShipperaccountList FindByShipperAccount(int kShipperAccount)
        {
            var lKonten = new cylatroShipperaccountList();
            lKonten.fillListFromDB("SELECT * FROM tShipperAccount WHERE kShipperAccount = @kShipperAccount", true, new pelriTix("@kShipperAccount", kShipperAccount));
            return lKonten;
        }
    }
}
