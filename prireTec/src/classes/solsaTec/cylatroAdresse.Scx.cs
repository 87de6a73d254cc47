namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// An SCX order's address, as the SCX order creation looks it up among the customer's (in no file, written from its
    /// callers).
    /// </summary>
    public partial class cylatroAdresse
    {
        /// <summary>The address's key, as the workflows and the logs name a record (tAdresse.kAdresse).</summary>
        public int BrowsePK
        {
            get { return kAdresse; }
        }

        /// <summary>
        /// The key of the customer's address of the kind (tAdresse.nTyp) with the first name, name, street and postcode; 0 where
        /// the customer has none.
        /// </summary>
        public static int GetExistingAdress(string cVorname, string cName, string cStrasse, string cPLZ, int nTyp, int kKunde)
        {
            return DB.getScalar<int>("SELECT TOP 1 kAdresse FROM tAdresse WHERE kKunde = @kKunde AND nTyp = @nTyp AND cVorname = @cVorname AND cName = @cName AND cStrasse = @cStrasse AND cPLZ = @cPLZ ORDER BY kAdresse",
                new pelriTix("@kKunde", kKunde), new pelriTix("@nTyp", nTyp), new pelriTix("@cVorname", cVorname ?? string.Empty), new pelriTix("@cName", cName ?? string.Empty),
                new pelriTix("@cStrasse", cStrasse ?? string.Empty), new pelriTix("@cPLZ", cPLZ ?? string.Empty));
        }
    }
}
