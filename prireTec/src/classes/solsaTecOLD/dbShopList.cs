using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Die Shops als ArrayList der alten Aufrufe, die beim Durchlaufen <see cref="dbShop"/> liefert.
    /// </summary>
    public class dbShopList : ArrayList
    {
        public new IEnumerator<dbShop> GetEnumerator()
        {
            return this.Cast<dbShop>().GetEnumerator();
        }
    }
}
