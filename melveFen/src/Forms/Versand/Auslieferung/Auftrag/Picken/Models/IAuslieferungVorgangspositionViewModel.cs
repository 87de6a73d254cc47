/*
 * Tree-node contract for one position, exposing its article id, its AuslieferungAuftragsposition
 * model and a BindingList of detail rows.
 */
using System.ComponentModel;
using System.Windows;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Classes.Versand.Auslieferung.Auftrag;

namespace melveFen.Forms.Versand.Auslieferung.Auftrag.Picken.Models;

internal interface IAuslieferungVorgangspositionViewModel : ITreeViewNode
{
	int ArtikelId { get; }

	BindingList<IAuslieferungVorgangspositionsdetailViewModel> Details { get; }

	AuslieferungAuftragsposition Model { get; }
}
