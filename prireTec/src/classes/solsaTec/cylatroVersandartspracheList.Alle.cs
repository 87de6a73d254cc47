namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersandartspracheList
    {
        /// <summary>Die Namen aller Versandarten in allen Sprachen.</summary>
        public static cylatroVersandartspracheList FindAll()
        {
            return CreateAndFill<cylatroVersandartspracheList>("SELECT * FROM tVersandArtSprache", true);
        }
    }
}
