namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// The credit of a return: the returned goods, the shipping costs and the bills of materials credited in whole.
    /// </summary>
    public class RetourePreis
    {
        public RetourePreis(decimal warenwert, decimal versandkosten, decimal stuecklisten)
        {
            Warenwert = warenwert;
            Versandkosten = versandkosten;
            Stuecklisten = stuecklisten;
        }

        public decimal Warenwert { get; }

        public decimal Versandkosten { get; }

        public decimal Stuecklisten { get; }

        public decimal Gesamtpreis => Warenwert + Versandkosten + Stuecklisten;
    }
}
