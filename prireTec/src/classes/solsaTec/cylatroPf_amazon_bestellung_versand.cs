namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_bestellung_versand: der Versand einer Amazon-Bestellposition (Menge, Versanddatum,
    /// Versender, Sendungsnummer, Absenderadresse), den der Abgleich als Versandbestätigung an Amazon sendet.
    /// </summary>
    public class cylatroPf_amazon_bestellung_versand : cylatroObject
    {
        public cylatroPf_amazon_bestellung_versand()
            : base("pf_amazon_bestellung_versand", "kAmazonBestellungVersand")
        {
        }
    }
}
