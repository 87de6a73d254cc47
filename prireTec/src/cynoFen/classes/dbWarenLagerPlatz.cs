/*
 * Describes a storage place row of tWarenLagerPlatz to the data layer. The constructor sets the
 * table name, then registers each column by name, SQL type and size, in the order listed.
 */
namespace cynoFen.classes
{
    /// <summary>
    /// Ein Lagerplatz in tWarenLagerPlatz, wie ihn der Lagerplatz-Assistent anlegt: Gang, Regal, Platz und Ebene, die
    /// Bezeichnung, der Marktplatz, Maße, Volumen, Höchstgewicht, Pfand und die Reihenfolge (nSort).
    /// </summary>
    public class dbWarenLagerPlatz : prireTec.DBObjekt
    {
        public dbWarenLagerPlatz()
        {
            Table = "tWarenLagerPlatz";
            // kWarenLagerPlatz is the only column here with both leading flags set; kWarenLager
            // has just the second one and matches the key column of tWarenLager in dbWarenLager.
            addRow(new prireTec.DBSpalte("kWarenLagerPlatz", "int", 4, true, true, false));
            addRow(new prireTec.DBSpalte("kWarenLager", "int", 4, false, true, false));
            // Gang is text while Regal, Platz and Ebene are int, so only the aisle can hold
            // letters.
            addRow(new prireTec.DBSpalte("Gang", "varchar", 255, false, false, true));
            addRow(new prireTec.DBSpalte("Regal", "int", 4, false, false, true));
            addRow(new prireTec.DBSpalte("Platz", "int", 4, false, false, true));
            addRow(new prireTec.DBSpalte("Ebene", "int", 4, false, false, true));
            addRow(new prireTec.DBSpalte("Lagerplatz", "varchar", 255, false, false, true));
            addRow(new prireTec.DBSpalte("Marktplatz", "varchar", 255, false, false, true));
            addRow(new prireTec.DBSpalte("Pfand", "varchar", 255, false, false, true));
            // MaxWeight is a whole number, while the dimensions and Volume are 8-byte floats.
            addRow(new prireTec.DBSpalte("MaxWeight", "int", 4, false, false, true));
            addRow(new prireTec.DBSpalte("Depth", "float", 8, false, false, true));
            addRow(new prireTec.DBSpalte("Width", "float", 8, false, false, true));
            addRow(new prireTec.DBSpalte("Height", "float", 8, false, false, true));
            addRow(new prireTec.DBSpalte("Volume", "float", 8, false, false, true));
            addRow(new prireTec.DBSpalte("nSort", "int", 4, false, false, true));
        }
    }
}
