namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_retourpos.
    /// </summary>
    public class cylatroPf_amazon_retourposList : cylatroObjectList<cylatroPf_amazon_retourpos>
    {
        /// <summary>Die Retourenpositionen mit der Menge.</summary>
        public static cylatroPf_amazon_retourposList FindByMenge(int nMenge)
        {
            var lPositionen = new cylatroPf_amazon_retourposList();
            lPositionen.fillListFromDB("SELECT * FROM pf_amazon_retourpos WHERE nMenge = @nMenge", true, new pelriTix("@nMenge", nMenge));
            return lPositionen;
        }
    }
}
