/*
 * Only builds the designer layout: two labelled multiline text boxes, with no binding or
 * properties of its own.
 */
using System.Runtime.CompilerServices;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
	public partial class ArtikelDruckbeschreibungenControl : privaNix.cylatroUserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArtikelDruckbeschreibungenControl()
		{
			InitializeComponent();
		}
	}
}
