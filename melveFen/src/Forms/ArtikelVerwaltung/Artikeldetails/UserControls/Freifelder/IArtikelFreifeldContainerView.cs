/*
 * Defines a view that shows an article's free fields from a view model, and a generic generator
 * that builds WinForms controls bound to objects, either singly, as a list or wrapped in a named
 * group box.
 */
using System.Windows.Forms;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Freifelder;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Freifelder
{
	public interface IArtikelFreifeldContainerView
	{
		IArtikelFreifeldContainerViewModel ViewModel { get; set; }
		IControlGenerator<prireTec.classes.Models.Artikeldetails.ArtikelFreifeld.IArtikelFreifeld> FreifeldControlGenerator { get; }
		bool WrapContents { get; set; }
	}

	public interface IControlGenerator<T>
	{
		/// <summary>
		/// A label is generated by default for a single control, while the list overload needs the
		/// choice passed explicitly.
		/// </summary>
		Control GenerateNewControl(T objectToBind, bool autoGenerateLabel = true);
		System.Collections.Generic.List<Control> GenerateNewControls(System.Collections.Generic.IEnumerable<T> objectsToBind, bool autoGenerateLabel);
		GroupBox WrapControlsInGroup(System.Collections.Generic.IEnumerable<T> objectsToBind, string groupName);
	}
}
