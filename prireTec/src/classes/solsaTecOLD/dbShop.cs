using System.Data;

namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Ein Datensatz aus tShop: ein Onlineshop.
    /// </summary>
    public class dbShop : cylatroObject
    {
        public dbShop()
            : base("tShop", "kShop")
        {
        }

        /// <summary>Alle Shops nach Namen; der Schalter der alten Aufrufe ändert daran nichts.</summary>
        public dbShopList fetchAll(bool bSchalter)
        {
            DataTable oZeilen = DB.getDataRows("SELECT * FROM tShop ORDER BY cName");
            var lShops = new dbShopList();
            foreach (DataRow oZeile in oZeilen.Rows)
            {
                var oShop = new dbShop();
                oShop.fillFromDataRow(oZeile);
                lShops.Add(oShop);
            }
            return lShops;
        }
    }
}
