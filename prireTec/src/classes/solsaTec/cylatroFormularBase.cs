namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Arten der Formulare (tFormular.nTyp).
    /// </summary>
    public class cylatroFormularBase : cylatroObject
    {
        /// <summary>
        /// Die Art eines Formulars (nTyp). Die Zahlen gibt die Druckauswahl des WMS, die ein Formular nach der Zahl
        /// seiner Art sucht.
        /// </summary>
        public enum Typen
        {
            Inventurliste = 6,
            /// <summary>Die Formulartypen der Rechnung und der Lieferantenbestellung, wie tDruckvorlage.kFormType sie zählt.</summary>
            Rechnung = 2,
            Lieferschein = 7,
            Lieferantenbestellung = 16,
            Verpackung = 8,
            Retoure = 9,
            ArtikelAllgemein = 256,
            Lagerplatzetikett = 320,
            Pickliste = 4100,
            // The two form kinds of a fulfilment warehouse; no file of the first commit gives their numbers.
            Tollerance_Etikett = 4101,
            WEB_Etiketten = 4102,
            // The shipping slip and label kinds that the delivery notes' options dialog lists; no file of the first commit gives their numbers.
            Versandschein = 4103,
            Versandetikett = 4104
        }

        public cylatroFormularBase()
            : base("tFormular", "kFormular")
        {
        }

        public Typen nTyp
        {
            get { return (Typen)getInt("nTyp"); }
            set { set("nTyp", (int)value); }
        }
    }
}
