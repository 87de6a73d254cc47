/*
 * Same language, name, description and short description properties as IBeschreibungenViewModel,
 * but without notification, validation or SEO editor.
 */
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Forms.KategorieDetails.Beschreibungen;

public interface IBeschreibungenViewModelBinder
{
	ISpracheUsed? Sprache { get; set; }
	string Beschreibung { get; set; }
	string Kurzbeschreibung { get; set; }
	string Name { get; set; }
}
