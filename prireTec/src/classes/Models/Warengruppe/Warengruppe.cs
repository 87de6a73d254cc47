/*
 * Takes a product group's key and name from its record once, in the constructor; ToString gives
 * the name, so lists of product groups show it.
 */
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Warengruppe
{
    /// <summary>
    /// Eine Warengruppe aus tWarengruppe.
    /// </summary>
    public class Warengruppe : IWarengruppe
    {
        public Warengruppe(cylatroWarengruppe oWarengruppe)
        {
            Pk = oWarengruppe.kWarengruppe;
            Name = oWarengruppe.cName;
        }

        public int Pk { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
