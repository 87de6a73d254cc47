namespace prireTec.classes.solsaTec.Rechnung
{
    using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

    /// <summary>
    /// Eine Liste von Datensätzen aus Rechnung.tRechnungAdresse.
    /// </summary>
    public class cylatroRechnungadresseList : cylatroObjectList<cylatroRechnungadresse>
    {
        /// <summary>Die Adressen der Rechnung vom Typ <paramref name="adressTyp"/>.</summary>
        public static cylatroRechnungadresseList FindByRechnungAndAdressTyp(int kRechnung, AdressTyp adressTyp)
        {
            var lAdressen = new cylatroRechnungadresseList();
            lAdressen.fillListFromDB("SELECT * FROM Rechnung.tRechnungAdresse WHERE kRechnung = @kRechnung AND nTyp = @nTyp", true,
                new pelriTix("@kRechnung", kRechnung), new pelriTix("@nTyp", (int)adressTyp));
            return lAdressen;
        }
    }
}
