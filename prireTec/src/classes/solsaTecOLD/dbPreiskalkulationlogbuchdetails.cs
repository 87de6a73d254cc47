/*
 * Describes the tPreiskalkulationLogbuchDetails table to the DBObjekt base. The constructor names
 * the table and registers its columns: one row per price change, tied by kLogbuch to the run of
 * the price calculation that made it.
 */
namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Eine Zeile aus tPreiskalkulationLogbuchDetails: eine Preisänderung eines Laufs der Preiskalkulation (tPreiskalkulationLogbuch).
    /// </summary>
    public class dbPreiskalkulationlogbuchdetails : DBObjekt
    {
        public dbPreiskalkulationlogbuchdetails()
        {
            Table = "tPreiskalkulationLogbuchDetails";
            Rows.Add(new DBSpalte("kLogbuchDetails", "int", 4, true, true, false));
            // kLogbuch is the only column besides the key whose last flag is false. It shares the
            // second flag with the key, which links each detail row to its run.
            Rows.Add(new DBSpalte("kLogbuch", "int", 4, false, true, false));
            Rows.Add(new DBSpalte("cArtNr", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("cName", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("cPreisAlt", "nvarchar", 255, false, false, true));
            // Each price is held twice, as text (cPreisAlt, cPreisNeu) and as decimal (fPreisAlt,
            // fPreisNeu). The difference is kept only as text.
            Rows.Add(new DBSpalte("fPreisAlt", "decimal", 9, false, false, true));
            Rows.Add(new DBSpalte("cPreisNeu", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("fPreisNeu", "decimal", 9, false, false, true));
            Rows.Add(new DBSpalte("cDifferenz", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("cWaehrung", "nvarchar", 255, false, false, true));
        }
    }
}
