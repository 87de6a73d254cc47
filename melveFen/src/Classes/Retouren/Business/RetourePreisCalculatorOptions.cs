namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// What the credit of a return takes beside the returned goods: the shipping costs of the orders, the whole bill of
    /// materials of a returned component.
    /// </summary>
    public class RetourePreisCalculatorOptions
    {
        public RetourePreisCalculatorOptions(bool versandkostenErstatten, bool stuecklisteKomplettGutschreiben)
        {
            VersandkostenErstatten = versandkostenErstatten;
            StuecklisteKomplettGutschreiben = stuecklisteKomplettGutschreiben;
        }

        public bool VersandkostenErstatten { get; }

        public bool StuecklisteKomplettGutschreiben { get; }
    }
}
