namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tKonfiggruppe: eine Gruppe des Artikelkonfigurators.
    /// </summary>
    public class dbKonfiggruppe : cylatroObject
    {
        public dbKonfiggruppe()
            : base("tKonfiggruppe", "kKonfiggruppe")
        {
        }

        /// <summary>Ordnet alle Konfiguratorgruppen dem Shop zu, denen er noch fehlt.</summary>
        public void CopyGroupsToShop(int kShop)
        {
            DB.executeCommandSQL("INSERT INTO tKonfiggruppeShop (kKonfiggruppe, kShop) SELECT g.kKonfiggruppe, @kShop FROM tKonfiggruppe g " +
                "WHERE NOT EXISTS (SELECT 1 FROM tKonfiggruppeShop s WHERE s.kKonfiggruppe = g.kKonfiggruppe AND s.kShop = @kShop)",
                new pelriTix("@kShop", kShop));
        }
    }
}
