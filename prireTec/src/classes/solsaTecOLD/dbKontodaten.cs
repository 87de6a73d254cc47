/*
 * Describes the tkontodaten table to the DBObjekt base. The constructor sets the table name and
 * registers each column with its SQL type and size, so the base can map one row of bank details
 * kept for a supplier (kLieferant) or a customer (kKunde).
 */
namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Eine Zeile aus tkontodaten: die Bankverbindung eines Lieferanten oder Kunden.
    /// </summary>
    public class dbKontodaten : DBObjekt
    {
        public dbKontodaten()
        {
            Table = "tkontodaten";
            // kKontoDaten is the only column here whose first flag is true; kLieferant and kKunde
            // share its second flag, and the text columns set only the third.
            Rows.Add(new DBSpalte("kKontoDaten", "int", 4, true, true, false));
            Rows.Add(new DBSpalte("kLieferant", "int", 4, false, true, true));
            Rows.Add(new DBSpalte("kKunde", "int", 4, false, true, true));
            Rows.Add(new DBSpalte("cInhaber", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("cBankName", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("cKontoNr", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("cBLZ", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("cIBAN", "nvarchar", 255, false, false, true));
            Rows.Add(new DBSpalte("cBIC", "nvarchar", 255, false, false, true));
        }
    }
}
