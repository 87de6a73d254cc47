namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tUserLayout.
    /// </summary>
    public class cylatroUserlayoutList : cylatroObjectList<cylatroUserlayout>
    {
        /// <summary>Die Layouts aller Benutzer für die Liste dieses Namens.</summary>
        public static cylatroUserlayoutList FindByName(string cName)
        {
            var lLayouts = new cylatroUserlayoutList();
            lLayouts.fillListFromDB("SELECT * FROM tUserLayout WHERE cName = @cName", true, new pelriTix("@cName", cName));
            return lLayouts;
        }

        /// <summary>Speichert jedes Layout (siehe <see cref="cylatroObjectList{T}.saveInDB"/>).</summary>
        public void Save()
        {
            saveInDB();
        }
    }
}
