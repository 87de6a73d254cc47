using System.ComponentModel;
using System.Text.RegularExpressions;
using talteNor.Actions;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Properties;
using privaNix.Dialog;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Edit;

internal partial class MollieEditRefundForm : ZaBaseForm, IForm<MollieEditRefundForm, MollieEditRefundDataSource>
{
	private readonly SimpleAction _actLiveRefresh = new SimpleAction();
	private readonly SimpleAction _actOpenDashboard = new SimpleAction();

	public MollieEditRefundForm()
	{
		InitializeComponent();
		// Must run after InitializeComponent, which creates the footer.
		InitializeFooterButtons();
	}

	/// <summary>
	/// Datenquelle für die Bindung.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public virtual MollieEditRefundDataSource DataSource
	{
		get => this.GetDataSource();
		set => this.SetDataSource(value);
	}

	#region Properties

	/// <inheritdoc />
	public ISimpleAction ActionLiveRefresh => _actLiveRefresh;

	/// <inheritdoc />
	public ISimpleAction ActionOpenDashboard => _actOpenDashboard;

	private string WaehrungIso { get; set; }

	private decimal ReferenzBetrag
	{
		get => ParseAmount(tbAmount.Text);
		// Round trip: the value is written as formatted Amount text and read back through
		// ParseAmount.
		set => tbAmount.Text = new Amount(value, WaehrungIso).ToString();
	}

	private decimal ReferenzErstattet
	{
		get => ParseAmount(tbAmountRefunded.Text);
		set => tbAmountRefunded.Text = new Amount(value, WaehrungIso).ToString();
	}

	private decimal ReferenzOffen
	{
		get => ParseAmount(tbAmountRefundable.Text);
		set => tbAmountRefundable.Text = new Amount(value, WaehrungIso).ToString();
	}

	private decimal BetragErstattung
	{
		get => ParseAmount(tbAmountRefund.Text);
		set => tbAmountRefund.Text = new Amount(value, WaehrungIso).ToString();
	}

	private bool IsReadOnly
	{
		// Reads only tbComment. The setter keeps tbComment and tbAmountRefund in step, while
		// tbInternalComment stays editable either way.
		get => !tbComment.Enabled;
		set => tbComment.Enabled = tbAmountRefund.Enabled = !value;
	}

	#endregion

	/// <summary>
	/// Removes everything except digits, commas, dots and the minus sign, so currency symbols and
	/// spaces are dropped and a sign is kept. Parsing uses the current culture:
	/// "1.234,56 €" becomes "1.234,56", read as 1234.56 under German settings. An empty or
	/// symbol-only text yields 0.
	/// </summary>
	private static decimal ParseAmount(string amount)
	{
		amount = Regex.Replace(amount ?? "", @"[^0-9,.\-]", "");
		return decimal.TryParse(amount, out var result) ? result : 0m;
	}

	/// <summary>
	/// Gets or sets the text associated with this control. Note that at least the status text will be shown as popup at tooltip.
	/// </summary>
	private string StatusText
	{
		get => txtStatus.Text;
		set
		{
			// The tooltip repeats the text so that long status messages can be read in full.
			txtStatus.Text = value;
			toolTip.SetToolTip(txtStatus, value);
		}
	}

	/// <summary>
	/// Datenbindung initialisieren.
	/// </summary>
	protected override void InitializeBinding()
	{
		base.InitializeBinding();

		var binder = this.GetBinder();

		binder.Bind(ds => ds.ReferenzSender, tbSender);

		// The amount setters format with WaehrungIso, so the currency has to be set before the
		// amounts to show the right code.
		binder.Bind(ds => ds.WaehrungIso, ctrl => ctrl.WaehrungIso);
		binder.Bind(ds => ds.ReferenzBetrag, ctrl => ctrl.ReferenzBetrag);
		binder.Bind(ds => ds.ReferenzBetragErstattet, ctrl => ctrl.ReferenzErstattet);
		binder.Bind(ds => ds.ReferenzBetragOffen, ctrl => ctrl.ReferenzOffen);

		binder.Bind(ds => ds.BetragErstattung, ctrl => ctrl.BetragErstattung);

		binder.Bind(ds => ds.Kommentar, tbComment);
		binder.Bind(ds => ds.InternerKommentar, tbInternalComment);

		binder.Bind(ds => ds.StatusText, ctrl => ctrl.StatusText);

		binder.Bind(ds => ds.IsReadOnly, ctrl => ctrl.IsReadOnly);

		_actLiveRefresh.Bind(btnLiveLookup);
		_actOpenDashboard.Bind(btnOpenDashboard);
	}

	/// <summary>
	/// Fügt dem ObjectBinder weitere Sprachtexte hinzu.
	/// </summary>
	public void InitializeLocalizations()
	{
	}

	/// <summary>
	/// Footer-Buttons initialisieren.
	/// </summary>
	private void InitializeFooterButtons()
	{
		// Clears the footer's buttons first so that only Speichern and Cancel are shown.
		footer.Buttons.Clear();
		footer.Buttons.Add(
			new()
			{
				Type = privaNix.cylatroFooterType.OK,
				Name = "&Speichern"
			}
		);
		footer.Buttons.Add(
			new()
			{
				Type = privaNix.cylatroFooterType.Cancel
			}
		);
	}
}
