using System.ComponentModel;

namespace melveFen.Forms.Mahnwesen.OffenePosten;

/// <summary>
/// The search of the open items: an item shows when its invoice number, customer number or name holds the text.
/// </summary>
public class OffenePostenFilterViewModel : IOffenePostenFilterViewModel
{
	private string _suchtext = string.Empty;

	public event PropertyChangedEventHandler? PropertyChanged;

	public string Suchtext
	{
		get => _suchtext;
		set
		{
			_suchtext = value ?? string.Empty;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FilterExpression)));
		}
	}

	public string FilterExpression => _suchtext.Trim();
}
