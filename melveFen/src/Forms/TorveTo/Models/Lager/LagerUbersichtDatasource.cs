/*
 * Supplies the rows of the Lager overview list. GetData asks the shared TorveToRepository instance
 * for every entity matching the current Filter and wraps each one in a LagerUebersichtItem.
 * GetCount asks the same repository for a count under that same Filter, and InitFilter replaces
 * Filter with a fresh default LagerUebersichtFilter.
 */
using prireTec.BusinessLayer.TorveTo.Lager;
using prireTec.DbaLayer.TorveTo.Entity;
using prireTec.DbaLayer.TorveTo.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Forms.TorveTo.Models.Lager
{
  public class LagerUbersichtDatasource : FulfillmentDatasource<LagerUebersichtItem, LagerUebersichtFilter>
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override IEnumerable<LagerUebersichtItem> GetData()
    {
      // ToList runs the repository query and the conversion to items once here, so callers that
      // enumerate the result more than once do not run them again.
      return (IEnumerable<LagerUebersichtItem>) TorveToRepository.Instance.FindAllLagerUbersichtItems(this.Filter).Select<LagerUebersichtEntity, LagerUebersichtItem>((Func<LagerUebersichtEntity, LagerUebersichtItem>) (logItem => new LagerUebersichtItem(logItem))).ToList<LagerUebersichtItem>();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int GetCount() => TorveToRepository.Instance.LagerItemCount(this.Filter);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void InitFilter() => this.Filter = new LagerUebersichtFilter();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public LagerUbersichtDatasource()
    {
    }
  }
}
