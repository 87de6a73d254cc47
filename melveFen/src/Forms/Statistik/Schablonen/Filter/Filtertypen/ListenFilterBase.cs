/*
 * Serves as the shared base for list filters: a subclass names its filter definition and group,
 * and the name and selectable values are read from that definition.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Statistik.Logik.Filter;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter;
using melveFen.Forms.Statistik.GlobaleStatistik.Filter.KeyModels;

namespace melveFen.Forms.Statistik.Schablonen.Filter.Filtertypen;

public abstract class ListenFilterBase : IListenFilter, IAuswahlFilter
{
    public abstract IStatistikfilter Typ { get; }

    public virtual string Name => Typ.Name;
    public abstract FilterGruppeTyp GruppeTyp { get; }
    /// <summary>
    /// This is virtual so a subclass can load values another way; each value from the definition
    /// becomes exactly one view model, in the same order.
    /// </summary>
    public virtual List<FilterWertViewModel> LadeFilterbareListe()
        => Typ.LadeFilterbareListe().Select(x => new FilterWertViewModel(x)).ToList();
}
