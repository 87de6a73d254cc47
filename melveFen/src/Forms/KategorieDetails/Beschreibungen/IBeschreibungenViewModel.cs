/*
 * Per-language description view model for a category: name, description and short description for
 * a nullable Sprache, plus an embedded SEO editor view model, with change notification and
 * validation.
 */
using System.ComponentModel;
using melveFen.Forms.Allgemein.SEOEditor;
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Forms.KategorieDetails.Beschreibungen;

public interface IBeschreibungenViewModel : INotifyPropertyChanged, IViewModelSupportsValidation
{
	string Name { get; set; }
	string Beschreibung { get; set; }
	string Kurzbeschreibung { get; set; }

	ISpracheUsed? Sprache { get; set; }

	SEOEditorViewModel SeoEditorViewModel { get; }
}
