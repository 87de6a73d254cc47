/*
 * Holds a German error text template for an action attached to the wrong list view; {0} is filled
 * with what the right list view was assigned to.
 */
namespace melveFen.Forms.Bilder.ArtikelbilderFromArtikel
{
	internal static class ArtikelbilderUiTexte
	{
		internal const string WrongListRegisterEventErrormessage = "Die Falsche ListView wurde an dieses Action angehangen. es soll nur die ListView verwendet werden, die {0} zugewiesen wurde.";
	}
}
