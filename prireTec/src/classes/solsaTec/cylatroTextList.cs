namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Datensätze aus tText.
    /// </summary>
    public class cylatroTextList : cylatroObjectList<cylatroText>
    {
        /// <summary>Alle Texte.</summary>
        public static cylatroTextList FindAll()
        {
            return CreateAndFill<cylatroTextList>("SELECT * FROM tText", true);
        }
    }
}
