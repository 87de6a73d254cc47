/*
 * Holds tVersandArtSprache rows. fillListFromDBForVersandart loads those of one Versandart,
 * selected through the @kVersandArt parameter.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Sprachen einer Versandart aus tVersandArtSprache.
    /// </summary>
    public partial class cylatroVersandartspracheList : cylatroObjectList<cylatroVersandartsprache>
    {
        public void fillListFromDBForVersandart(int kVersandArt)
        {
            fillListFromDB("SELECT * FROM tVersandArtSprache WHERE kVersandArt = @kVersandArt", true, new pelriTix("@kVersandArt", kVersandArt));
        }
    }
}
