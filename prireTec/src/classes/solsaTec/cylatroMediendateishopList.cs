namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMedienDateiShop.
    /// </summary>
    public class cylatroMediendateishopList : cylatroObjectList<cylatroMediendateishop>
    {
        /// <summary>Die Shops der Mediendatei.</summary>
        public static cylatroMediendateishopList FindByMedienDatei(cylatroMediendatei oMedienDatei)
        {
            return CreateAndFill<cylatroMediendateishopList>("SELECT * FROM dbo.tMedienDateiShop WHERE kMedienDatei = @kMedienDatei", true,
                new pelriTix("@kMedienDatei", oMedienDatei.kMedienDatei));
        }
    }
}
