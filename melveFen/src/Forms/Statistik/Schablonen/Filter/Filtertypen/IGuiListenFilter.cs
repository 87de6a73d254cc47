using System.Collections.Generic;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter.KeyModels;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen
{
    /// <summary>
    /// A list filter for the GUI that can also look up display names for values it already holds.
    /// </summary>
    public interface IGuiListenFilter : IAuswahlFilter
    {
        /// <summary>
        /// Lädt den Filterwert anhand einer Liste, befüllt ausschließlich
        /// <see cref="IStatistikFilterwert.Name"/> des zurückgegebenen Objekts.
        /// </summary>
        /// <param name="values">Die zu ladenden Filterwerte</param>
        /// <returns>Die geladenen Filterwerte</returns>
        List<FilterWertViewModel> LadeNamen(IList<object> values);

        /// <summary>
        /// Lädt eine Liste mit allen filterbaren Werten für den befüllten <see cref="IListenFilter"/>.
        /// </summary>
        /// <returns>Alle filterbaren Datenwerte.</returns>
        List<FilterWertViewModel> LadeFilterbareListe();
    }
}
