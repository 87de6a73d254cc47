using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Mahnwesen.OffenePosten;

/// <summary>
/// The open items (lvOffenePosten) that the filter lets through.
/// </summary>
public class OffenePostenListViewModel
{
	private readonly IOffenePostenFilterViewModel _filter;
	private List<cylatroLvoffeneposten> _alle = new List<cylatroLvoffeneposten>();

	public OffenePostenListViewModel(IOffenePostenFilterViewModel filter)
	{
		_filter = filter;
		_filter.PropertyChanged += (sender, e) => PostenChanged?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// Raised when the items are loaded anew or the filter changes.
	/// </summary>
	public event EventHandler? PostenChanged;

	public IReadOnlyList<cylatroLvoffeneposten> Posten => _alle.Where(Passt).ToList();

	public void Load()
	{
		_alle = cylatroLvoffenepostenList.FindAll().ToList();
		PostenChanged?.Invoke(this, EventArgs.Empty);
	}

	private bool Passt(cylatroLvoffeneposten posten)
	{
		var suche = _filter.FilterExpression;
		return suche.Length == 0
			|| new[] { posten.cRechnungsNr, posten.cKundenNr, posten.cName }.Any(wert => wert?.IndexOf(suche, StringComparison.OrdinalIgnoreCase) >= 0);
	}
}
