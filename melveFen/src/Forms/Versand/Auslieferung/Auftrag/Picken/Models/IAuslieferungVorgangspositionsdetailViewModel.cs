/*
 * Internal detail-row contract whose only member is an article id.
 */
namespace melveFen.Forms.Versand.Auslieferung.Auftrag.Picken.Models;

internal interface IAuslieferungVorgangspositionsdetailViewModel
{
	int ArtikelId { get; }
}
