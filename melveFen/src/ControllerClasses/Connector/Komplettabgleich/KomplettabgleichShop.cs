namespace melveFen.ControllerClasses.Connector.Komplettabgleich
{
    /// <summary>
    /// A row of the complete sync dialog: a connector shop and what it gets anew.
    /// </summary>
    public class KomplettabgleichShop
    {
        public KomplettabgleichShop(int kShop, string cName)
        {
            this.kShop = kShop;
            this.cName = cName;
        }

        public int kShop { get; }

        public string cName { get; }

        public KomplettabgleichArt Arten { get; set; }
    }
}
