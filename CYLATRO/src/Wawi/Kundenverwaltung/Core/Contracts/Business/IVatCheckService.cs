namespace CYLATRO.Wawi.Kundenverwaltung.Core.Contracts.Business
{
    /// <summary>
    /// Checks a customer's VAT identification number (the workflow action "Umsatzsteuer-IdNr. prüfen") and keeps the
    /// result with the customer.
    /// </summary>
    public interface IVatCheckService
    {
        /// <summary>
        /// Checks the foreign number at the German federal tax office, which asks for the own company's number and the
        /// customer's name and address.
        /// </summary>
        void CheckBzSt(string eigeneUstId, string ustId, string firmenname, string ort, string plz, string strasse, int kKunde);

        /// <summary>Checks the number at the EU's register of VAT numbers.</summary>
        void CheckVies(string ustId, int kKunde);
    }
}
