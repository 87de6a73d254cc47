namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_group.
    /// </summary>
    public class cylatroPf_amazon_groupList : cylatroObjectList<cylatroPf_amazon_group>
    {
        /// <summary>Die Gruppe mit dem Schlüssel (keine oder eine).</summary>
        public static cylatroPf_amazon_groupList FindByGroup(int kGroup)
        {
            var lGruppen = new cylatroPf_amazon_groupList();
            lGruppen.fillListFromDB("SELECT * FROM pf_amazon_group WHERE kGroup = @kGroup", true, new pelriTix("@kGroup", kGroup));
            return lGruppen;
        }

        /// <summary>Die Gruppen, deren nAktiv den Wert hat.</summary>
        public static cylatroPf_amazon_groupList FindByAktiv(int nAktiv)
        {
            var lGruppen = new cylatroPf_amazon_groupList();
            lGruppen.fillListFromDB("SELECT * FROM pf_amazon_group WHERE nAktiv = @nAktiv", true, new pelriTix("@nAktiv", nAktiv));
            return lGruppen;
        }
    }
}
