/*
 * Holds the editable Hinweis and Anmerkungen texts for one IVerkaufsvorgangDetail, seeding both
 * from it when DataSource is set; both setters turn null into an empty string.
 */
using System.Runtime.CompilerServices;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Forms;

public class HinweiseÄndernAction
{
	/// <summary>
	/// Stays null until DataSource or Hinweis is set, because the constructor assigns nothing.
	/// </summary>
	private string hinweis;

	private string anmerkungen;

	private IVerkaufsvorgangDetail dataSource;

	public VerkaufAuftragKey AuftragKey
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return new VerkaufAuftragKey(dataSource.kAuftrag);
		}
	}

	public string Anmerkungen
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return anmerkungen;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			anmerkungen = value ?? "";
		}
	}

	public IVerkaufsvorgangDetail DataSource
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return dataSource;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			dataSource = value;
			// Goes through the property setters, so a null DataSource resets both texts to empty
			// strings.
			Hinweis = ((value != null) ? value.Sonstiges : null);
			Anmerkungen = ((value != null) ? value.Anmerkung : null);
		}
	}

	public string Hinweis
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return hinweis;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			hinweis = value ?? "";
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public HinweiseÄndernAction()
	{
	}
}
