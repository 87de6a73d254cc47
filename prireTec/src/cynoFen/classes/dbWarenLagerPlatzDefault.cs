namespace cynoFen.classes
{
    /// <summary>
    /// Die Vorgaben neuer Lagerplätze eines Lagers für einen Marktplatz in tWarenLagerPlatzDefault: Maße, Volumen,
    /// Höchstgewicht und Pfand, die der Lagerplatz-Assistent beim Öffnen einträgt und beim Anlegen speichert.
    /// </summary>
    public class dbWarenLagerPlatzDefault : prireTec.DBObjekt
    {
        public dbWarenLagerPlatzDefault()
        {
            Table = "tWarenLagerPlatzDefault";
            addRow(new prireTec.DBSpalte("kWarenLager", "int", 4, true, true, false));
            addRow(new prireTec.DBSpalte("Marktplatz", "varchar", 255, true, true, false));
            addRow(new prireTec.DBSpalte("Pfand", "varchar", 255, false, false, true));
            addRow(new prireTec.DBSpalte("MaxWeight", "int", 4, false, false, true));
            addRow(new prireTec.DBSpalte("Depth", "float", 8, false, false, true));
            addRow(new prireTec.DBSpalte("Width", "float", 8, false, false, true));
            addRow(new prireTec.DBSpalte("Height", "float", 8, false, false, true));
            addRow(new prireTec.DBSpalte("Volume", "float", 8, false, false, true));
        }

        /// <summary>Löscht die Vorgabe des Lagers <paramref name="kWarenLager"/> für den Marktplatz.</summary>
        public int Delete(object kWarenLager, object cMarktplatz)
        {
            return prireTec.DB.executeCommandSQL("DELETE FROM " + Table + " WHERE kWarenLager = @kWarenLager AND Marktplatz = @Marktplatz",
                new prireTec.pelriTix("@kWarenLager", kWarenLager), new prireTec.pelriTix("@Marktplatz", cMarktplatz));
        }
    }
}
