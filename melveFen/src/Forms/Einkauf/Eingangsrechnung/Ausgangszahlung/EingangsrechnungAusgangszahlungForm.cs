/*
 * Shows a dialog for a new payment. The user picks an account and types a purpose and an internal
 * comment, while the amount, holder, IBAN and BIC are read-only. InitializeBinding ties each
 * control to a data source property through the binder. The three account buttons are exposed as
 * actions for outside code to handle. IBAN and BIC text is reformatted whenever it changes, and
 * parse errors are shown through the error provider.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Beschaffung.Eingangsrechnung.Ausgangszahlung;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using lanvaFen.Reflection;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung
{
	internal partial class EingangsrechnungAusgangszahlungForm : BaseForm, IForm<EingangsrechnungAusgangszahlungForm, EingangsrechnungAusgangszahlungDataSource>
	{
		/// <summary>
		/// Hidden from the designer's property grid and never written into designer code, so the
		/// data source is set only at run time.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EingangsrechnungAusgangszahlungDataSource DataSource
		{
			get => this.GetDataSource();
			set => this.SetDataSource(value);
		}

		public ISimpleAction ActionEmpfaengerKontoAuswaehlen => this.actionEmpfaengerKontoAuswaehlen;

		public ISimpleAction ActionEmpfaengerKontoBearbeiten => this.actionEmpfaengerKontoBearbeiten;

		public ISimpleAction ActionEmpfaengerKontoAnlegen => this.actionEmpfaengerKontoAnlegen;

		public cylatroDialogFooter DialogFooter => this.DialogFooterItem;

		private ErrorProvider ErrorProvider => ((IUserControlBase)this).ErrorProvider;

		public EingangsrechnungAusgangszahlungForm()
		{
			// Must run before the Bind calls, because it creates the buttons they attach to.
			this.DesignerGeneratedInitializeComponent();
			this.actionEmpfaengerKontoAuswaehlen.Bind(this.btnKontoAuswaehlen);
			this.actionEmpfaengerKontoBearbeiten.Bind(this.buttonEmpfaengerKontoBearbeiten);
			this.actionEmpfaengerKontoAnlegen.Bind(this.buttonAnlegen);
			this.DialogFooterItem.AssignToForm(this);
		}

		/// <inheritdoc/>
		protected override void InitializeBinding()
		{
			base.InitializeBinding();

			var binder = this.GetBinder();

			// The combo box lists ZahlungsabgleichKonten, shows each entry's Anzeigename and
			// writes the chosen one back to ZahlungsabgleichKonto.
			binder.Bind(dataSource => dataSource.ZahlungsabgleichKonto, this.comboBoxKonto, dataSource => dataSource.ZahlungsabgleichKonten, PropertyAccessHelper<IZahlungsabgleichKonto>.GetPropertyName(konto => konto.Anzeigename));
			binder.Bind(dataSource => dataSource.BetragDisplayString, this.textBoxBetrag);
			binder.Bind(dataSource => dataSource.Inhaber, this.textBoxBankName);
			binder.Bind(dataSource => dataSource.Iban, this.textBoxIban);
			binder.Bind(dataSource => dataSource.Bic, this.textBoxBic);
			binder.Bind(dataSource => dataSource.Verwendungszweck, this.textBoxVerwendungszweck);
			binder.Bind(dataSource => dataSource.InternerKommentar, this.textBoxInternerKommentar);
		}

		private void OnIbanChanged(object sender, EventArgs e)
		{
			try
			{
				// Assigning Text raises TextChanged again when the formatted text differs, so the
				// handler runs once more on the formatted value.
				this.textBoxIban.Text = this.textBoxIban.Text.ParseIBAN(SepaParty.Unknown).IBAN.DisplayFormatIBAN();
				this.ErrorProvider.SetError(this.textBoxIban, string.Empty);
			}
			catch (Exception ex)
			{
				// On a parse failure the text stays as it is and the exception message is shown
				// beside the box.
				this.ErrorProvider.SetError(this.textBoxIban, ex.Message);
			}
		}

		private void OnBicChanged(object sender, EventArgs e)
		{
			try
			{
				this.textBoxBic.Text = this.textBoxBic.Text.ParseBIC(SepaParty.Unknown).BIC;
				this.ErrorProvider.SetError(this.textBoxBic, string.Empty);
			}
			catch (Exception ex)
			{
				this.ErrorProvider.SetError(this.textBoxBic, ex.Message);
			}
		}
	}
}
