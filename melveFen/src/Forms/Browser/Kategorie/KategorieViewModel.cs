/*
 * Node of a category tree with get-only properties: each instance carries its own key, its parent
 * category's key, a name, a sort value and its child nodes.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Mvvm.ViewModel;

namespace melveFen.Forms.Browser.Kategorie;

public class KategorieViewModel : DeprecatedViewModelBase
{
	public KategorieKey KategorieKey { get; }

	public KategorieKey OberkategorieKey { get; }

	public string Name { get; }

	public int Sortierung { get; }

	public IList<KategorieViewModel> UnterKategorien { get; }

	public KategorieViewModel(
		KategorieKey kategorieKey,
		KategorieKey oberkategorieKey,
		string name,
		int sortierung,
		IList<KategorieViewModel> unterKategorien
	)
	{
		KategorieKey = kategorieKey;
		OberkategorieKey = oberkategorieKey;
		Name = name;
		Sortierung = sortierung;
		// The passed list reference is stored as is, so later changes to that list show up in this
		// node.
		UnterKategorien = unterKategorien;
	}
}
