/*
 * Connects an OffenePostenViewModel to a search box, an item list and two buttons. Setting
 * ViewModel hands its filter to the explicit filter-view property and its list model to the list
 * control. Typing then sets the filter's Suchtext, whose change event makes the list model raise
 * PostenChanged and the list control refill. Items are read only by LoadFilterDataAsync and after
 * a dunning run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.Mahnwesen.Mahnhistorie;
using melveFen.Forms.Mahnwesen.Mahnlauf;

namespace melveFen.Forms.Mahnwesen.OffenePosten;

/// <summary>
/// The open items: search, list, a dunning for the selected items and their dunning history.
/// </summary>
public class OffenePostenView : Form, IOffenePostenView, IOffenePostenFilterView
{
	private readonly TextBox txtSuche = new TextBox { Dock = DockStyle.Top, Name = "txtSuche" };
	private readonly OffenePostenListView lvOffenePosten = new OffenePostenListView { Dock = DockStyle.Fill, Name = "ctrlOffenePosten" };
	private readonly Button btnMahnungErstellen = new Button { Text = "Mahnung erstellen", AutoSize = true, Name = "btnMahnungErstellen" };
	private readonly Button btnMahnhistorie = new Button { Text = "Mahnhistorie", AutoSize = true, Name = "btnMahnhistorie" };
	private OffenePostenViewModel? _viewModel;
	private OffenePostenFilterViewModel? _filter;

	public OffenePostenView()
	{
		Text = "Offene Posten";
		Width = 1000;
		Height = 600;
		var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
		buttons.Controls.AddRange(new Control[] { btnMahnungErstellen, btnMahnhistorie });
		Controls.Add(lvOffenePosten);
		Controls.Add(txtSuche);
		Controls.Add(buttons);
		// Before a view model is set there is no filter, and typed text is dropped.
		txtSuche.TextChanged += (sender, e) => { if (_filter != null) _filter.Suchtext = txtSuche.Text; };
		btnMahnungErstellen.Click += (sender, e) => MahnungErstellen();
		btnMahnhistorie.Click += (sender, e) =>
		{
			// The history opens for the first selected item only.
			var posten = lvOffenePosten.AusgewaehltePosten.FirstOrDefault();
			if (posten != null)
				MahnhistorieControler.Run(posten.kRechnung);
		};
	}

	public OffenePostenViewModel? ViewModel
	{
		get => _viewModel;
		set
		{
			_viewModel = value;
			((IOffenePostenFilterView)this).ViewModel = value?.Filter;
			lvOffenePosten.ViewModel = value?.Liste;
		}
	}

	OffenePostenFilterViewModel? IOffenePostenFilterView.ViewModel
	{
		get => _filter;
		set
		{
			_filter = value;
			// Setting the text raises TextChanged, which passes it back into _filter. _filter is
			// assigned first so that the text lands in the new filter.
			txtSuche.Text = value?.Suchtext ?? string.Empty;
		}
	}

	/// <summary>
	/// Loads synchronously and returns a task that is already complete.
	/// </summary>
	public Task LoadFilterDataAsync()
	{
		_viewModel?.Liste.Load();
		return Task.CompletedTask;
	}

	private void MahnungErstellen()
	{
		var rechnungen = lvOffenePosten.AusgewaehltePosten.Select(posten => posten.kRechnung).ToList();
		if (rechnungen.Count == 0)
			return;

		// Keiner creates the dunning without output. The list is reloaded whether or not the
		// dunning succeeded.
		if (!MahnlaufController.CreateMahnung(rechnungen, OffenePostenListView.ExportTyp.Keiner))
			MessageBox.Show(this, MahnwesenMahnlaufResource.MahnlaufStarten_Fehler_Text, MahnwesenMahnlaufResource.MahnlaufStarten_Fehler_Titel);
		_viewModel?.Liste.Load();
	}
}
