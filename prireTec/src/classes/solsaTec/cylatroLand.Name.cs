namespace prireTec.classes.solsaTec
{
    using System.Linq;

    public partial class cylatroLand
    {
        /// <summary>Das Land mit dem Namen; ein leeres, wenn es keins gibt.</summary>
        public static cylatroLand getLandByName(string cName)
        {
            return cylatroLandList.FindByName(cName).FirstOrDefault() ?? new cylatroLand();
        }
    }
}
