namespace melveFen.Classes.Tools
{
    /// <summary>
    /// A price of a configurator component for one customer group (tKonfigitempreis): its own net price, or, where the
    /// component takes the article's price, the special net price on top of it; as an amount or a percentage
    /// (<see cref="PreisItemTyp"/>).
    /// </summary>
    public class PreisItemKonfig
    {
        public int kKundengruppe { get; set; }

        public int kSteuerklasse { get; set; }

        /// <summary>0: an amount, 1: a percentage (<see cref="PreisItemTyp"/>).</summary>
        public int nTyp { get; set; }

        /// <summary>The component's own net price.</summary>
        public double fVKNetto { get; set; }

        /// <summary>The net surcharge or discount on the article's price.</summary>
        public double fSpezialNetto { get; set; }
    }
}
