namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKundenGruppe.
    /// </summary>
    public partial class cylatroKundengruppeList : cylatroObjectList<cylatroKundengruppe>
    {
        /// <summary>Alle Kundengruppen.</summary>
        public static cylatroKundengruppeList FindAll()
        {
            var lGruppen = new cylatroKundengruppeList();
            lGruppen.fillListFromDB("SELECT * FROM tKundenGruppe ORDER BY cName", true);
            return lGruppen;
        }

        /// <summary>
        /// Alle Kundengruppen für die Sichtbarkeit und den Rabatt der Kategorie im Shop (0: in der Wawi): "Y" in Checked,
        /// wenn die Kategorie für die Gruppe sichtbar ist (tKategorieSichtbarkeit hält die verborgenen), und ihr Rabatt in
        /// inputRabatt (0 ohne Eintrag in tKategorieRabatt).
        /// </summary>
        public void fillForCategoryDetailsVisibilityRebate(int kKategorie, int kShop)
        {
            fillListFromDB(@"SELECT tKundenGruppe.kKundenGruppe, tKundenGruppe.cName,
                    CASE WHEN EXISTS (SELECT 1 FROM tKategorieSichtbarkeit
                        WHERE tKategorieSichtbarkeit.kKategorie = @kKategorie AND tKategorieSichtbarkeit.kShop = @kShop
                            AND tKategorieSichtbarkeit.kKundenGruppe = tKundenGruppe.kKundenGruppe)
                        THEN 'N' ELSE 'Y' END AS Checked,
                    ISNULL((SELECT TOP 1 tKategorieRabatt.fRabatt FROM tKategorieRabatt
                        WHERE tKategorieRabatt.kKategorie = @kKategorie AND tKategorieRabatt.kShop = @kShop
                            AND tKategorieRabatt.kKundenGruppe = tKundenGruppe.kKundenGruppe), 0) AS inputRabatt
                FROM tKundenGruppe
                ORDER BY tKundenGruppe.cName", true,
                new pelriTix("@kKategorie", kKategorie), new pelriTix("@kShop", kShop));
        }
    }
}
