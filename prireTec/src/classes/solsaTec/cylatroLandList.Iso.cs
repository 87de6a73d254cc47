namespace prireTec.classes.solsaTec
{
    public partial class cylatroLandList
    {
        /// <summary>Die Länder mit dem ISO-Code.</summary>
        public static cylatroLandList FindByISO(string cISO)
        {
            return CreateAndFill<cylatroLandList>("SELECT * FROM tLand WHERE cISO = @cISO", true, new pelriTix("@cISO", cISO ?? ""));
        }
    }
}
