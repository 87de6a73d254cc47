namespace melveFen.Classes.Tools
{
    /// <summary>
    /// A price of a configurator component for one customer group (tKonfigitempreis): its own net price, or, where the
    /// component takes the article's price, the special net price on top of it; as an amount or a percentage
    /// (<see cref="PreisItemTyp"/>).
    /// </summary>
    public class PreisItemKonfig : PreisItem
    {
        /// <summary>The customer group's name.</summary>
        public string cName { get; set; }

        public int kShop { get; set; }

        public int kKundengruppe { get; set; }

        /// <summary>0: an amount, 1: a percentage (<see cref="PreisItemTyp"/>).</summary>
        public int nTyp { get; set; }

        /// <summary>The net surcharge or discount on the article's price.</summary>
        public double fSpezialNetto { get; set; }

        /// <summary>The customer group's base discount in percent (the larger of its own and the article's category discount).</summary>
        public double fBaseRabatt { get; set; }

        /// <summary>The surcharge as entered gross; a percentage is the same gross and net.</summary>
        public double fSpezialBrutto
        {
            get { return nTyp == 0 ? ZuBrutto(fSpezialNetto) : fSpezialNetto; }
            set { fSpezialNetto = nTyp == 0 ? ZuNetto(value) : value; }
        }

        /// <summary>
        /// The current net price of the group (no file holds the rule; the plainest one the dialog implies): the article's
        /// price less the base discount, plus the surcharge as an amount or a percentage.
        /// </summary>
        public double fAktNetto
        {
            get
            {
                double fBasis = fVKNetto * (1 - fBaseRabatt / 100);
                return nTyp == 0 ? fBasis + fSpezialNetto : fBasis * (1 + fSpezialNetto / 100);
            }
        }

        public double fAktBrutto => ZuBrutto(fAktNetto);

        public string fAktNettoFmt => Format(fAktNetto);

        public string fAktBruttoFmt => Format(fAktBrutto);

        public string fSpezialNettoFmt => Format(fSpezialNetto);

        public string fSpezialBruttoFmt => Format(fSpezialBrutto);
    }
}
