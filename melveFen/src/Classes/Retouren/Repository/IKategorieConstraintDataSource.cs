/*
 * Extends the list-view data source for KategorieConstaintModel rows with a Data property that
 * enumerates those rows directly.
 */
using melveFen.Classes.ListView;
using melveFen.Forms.Retouren.ViewModel.Einstellungen;
using System.Collections.Generic;

namespace melveFen.Classes.Retouren.Repository
{
    public interface IKategorieConstraintDataSource : IListViewDataSource<KategorieConstaintModel> 
    {
        IEnumerable<KategorieConstaintModel> Data { get;  }
    }
}
