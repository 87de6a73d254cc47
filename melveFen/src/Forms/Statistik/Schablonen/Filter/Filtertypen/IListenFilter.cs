using System.Collections.Generic;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter.KeyModels;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen
{
    /// <summary>
    /// Interface für Filter, die Werte in Listenform anbieten können.
    /// Ein Filterwert besteht aus einem Bezeichner (bspw. für den Namen) und dem Wert, der u.A. für
    /// SqlBuilder genutzt wird. Diese Kombination aus Wert und Bezeichner ist im Interface
    /// <see cref="IStatistikFilterwert"/> hinterlegt.
    /// </summary>
    public interface IListenFilter : IAuswahlFilter
    {
        /// <summary>
        /// Lädt eine Liste mit allen filterbaren Werten für den befüllten <see cref="IListenFilter"/> .
        /// </summary>
        /// <returns>Alle filterbaren Datenwerte.</returns>
        List<FilterWertViewModel> LadeFilterbareListe();
    }
}
