namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_bestellung.
    /// </summary>
    public class cylatroPf_amazon_bestellungList : cylatroObjectList<cylatroPf_amazon_bestellung>
    {
        /// <summary>Die Amazon-Bestellungen mit der Bestellnummer <paramref name="cOrderId"/>.</summary>
        public static cylatroPf_amazon_bestellungList FindByOrderId(string cOrderId)
        {
            var lBestellungen = new cylatroPf_amazon_bestellungList();
            lBestellungen.fillListFromDB("SELECT * FROM pf_amazon_bestellung WHERE cOrderId = @cOrderId", true, new pelriTix("@cOrderId", cOrderId ?? string.Empty));
            return lBestellungen;
        }
    }
}
