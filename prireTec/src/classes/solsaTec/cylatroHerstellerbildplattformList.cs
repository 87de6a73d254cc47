namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tHerstellerBildPlattform.
    /// </summary>
    public class cylatroHerstellerbildplattformList : cylatroObjectList<cylatroHerstellerbildplattform>
    {
        /// <summary>Die Bilder des Herstellers auf allen Plattformen.</summary>
        public static cylatroHerstellerbildplattformList FindByHersteller(int kHersteller)
        {
            return CreateAndFill<cylatroHerstellerbildplattformList>("SELECT * FROM dbo.tHerstellerBildPlattform WHERE kHersteller = @kHersteller", true,
                new pelriTix("@kHersteller", kHersteller));
        }
    }
}
