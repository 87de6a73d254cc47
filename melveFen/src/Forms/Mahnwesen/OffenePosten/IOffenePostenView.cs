/*
 * Disposable open-items view with an asynchronous filter data load and a nullable view model.
 */
using System;
using System.Threading.Tasks;

namespace melveFen.Forms.Mahnwesen.OffenePosten;

public interface IOffenePostenView : IDisposable
{
	Task LoadFilterDataAsync ();
	OffenePostenViewModel? ViewModel { get; set; }
}
