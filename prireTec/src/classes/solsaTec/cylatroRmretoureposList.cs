namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRMRetourePos.
    /// </summary>
    public class cylatroRmretoureposList : cylatroObjectList<cylatroRmretourepos>
    {
        /// <summary>Die Positionen der Retoure.</summary>
        public static cylatroRmretoureposList FindByRMRetoure(int kRMRetoure)
        {
            var lPositionen = new cylatroRmretoureposList();
            lPositionen.fillListFromDB("SELECT * FROM tRMRetourePos WHERE kRMRetoure = @kRMRetoure", true, new pelriTix("@kRMRetoure", kRMRetoure));
            return lPositionen;
        }
    }
}
