namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLabel.
    /// </summary>
    public class cylatroLabelList : cylatroObjectList<cylatroLabel>
    {
        /// <summary>Die Labels der Art (tLabel.nTyp), nach Namen.</summary>
        public static cylatroLabelList FindByTyp(int nTyp)
        {
            var lListe = new cylatroLabelList();
            lListe.fillListFromDB("SELECT * FROM dbo.tLabel WHERE nTyp = @nTyp ORDER BY cName", true, new pelriTix("@nTyp", nTyp));
            return lListe;
        }
    }
}
