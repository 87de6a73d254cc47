/*
 * Wraps one tax rate record as a row of the rates list. The tax class column is a fixed label
 * passed in from outside. The five editable columns read and write the wrapped record directly, so
 * an edit made in the list changes that record in place and nothing has to be copied back.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.classes.Models.Steuerverwaltung;

namespace melveFen.Forms.Steuerverwaltung.ViewModels
{
    /// <summary>
    /// A rate of the chosen tax zone in the tax management: its tax class, its percentage and its four tax keys (0: none),
    /// edited in place.
    /// </summary>
    public class SteuerverwaltungSteuersatzViewModel
    {
        /// <summary>
        /// steuerklasse is display text only and is never written back to the record; the caller
        /// resolves it from the class key.
        /// </summary>
        public SteuerverwaltungSteuersatzViewModel(SteuerverwaltungSteuersatz steuersatz, string steuerklasse)
        {
            Steuersatz = steuersatz;
            Steuerklasse = steuerklasse;
        }

        /// <summary>
        /// The wrapped record that every editable column reads and writes, so it must not be null
        /// or those columns throw on first access.
        /// </summary>
        public SteuerverwaltungSteuersatz Steuersatz { get; }

        [ListViewColumn("Steuerklasse", Width = 140)]
        public string Steuerklasse { get; }

        /// <summary>
        /// The percentage is stored as entered, with no range check here, so a value such as 19
        /// stands for 19 %.
        /// </summary>
        [ListViewColumn("Steuersatz in %", Width = 90, IsEditable = true)]
        public decimal Satz
        {
            get => Steuersatz.Satz;
            set => Steuersatz.Satz = value;
        }

        /// <summary>
        /// Each of the four key columns maps to one of the record's internal key-number fields; per
        /// the class remark, 0 means no key.
        /// </summary>
        [ListViewColumn("Steuerpflichtige Lieferung", Width = 90, IsEditable = true)]
        public int SteuerpflichtigeLieferung
        {
            get => Steuersatz.InterneSteuerschluesselnummer;
            set => Steuersatz.InterneSteuerschluesselnummer = value;
        }

        [ListViewColumn("Innergemeinschaftliche Lieferung", Width = 90, IsEditable = true)]
        public int InnergemeinschaftlicheLieferung
        {
            get => Steuersatz.InterneSteuerschluesselnummerSteuerfreieIGL;
            set => Steuersatz.InterneSteuerschluesselnummerSteuerfreieIGL = value;
        }

        [ListViewColumn("Umsatzsteuerbefreite Lieferung", Width = 90, IsEditable = true)]
        public int UmsatzsteuerbefreiteLieferung
        {
            get => Steuersatz.InterneSteuerschluesselnummerSteuerpflichtigeIGL;
            set => Steuersatz.InterneSteuerschluesselnummerSteuerpflichtigeIGL = value;
        }

        [ListViewColumn("Reverse Charge", Width = 90, IsEditable = true)]
        public int ReverseCharge
        {
            get => Steuersatz.InterneSteuerschluesselnummerReverse;
            set => Steuersatz.InterneSteuerschluesselnummerReverse = value;
        }
    }
}
