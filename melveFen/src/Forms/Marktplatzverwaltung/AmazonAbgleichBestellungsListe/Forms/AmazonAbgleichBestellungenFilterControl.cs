/*
 * Filter control for the Amazon order reconciliation list. An ObjectBinder connects an
 * AmazonAbgleichBestellungFilter to a user combo box and a search text box for order number, buyer
 * and recipient. The clear button, the refresh button and a search in the text box each call a
 * method on the bound filter. The constructor's order matters: it creates the controls, then the
 * binder, then the bindings, then the localized cue text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using privaNix;

using talteNor.Binding;

using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe;

using melveFen.Forms.Marktplatzverwaltung.Resources;

using System.Collections;

using CYLATRO.Wawi.Contracts;

using System.Linq.Expressions;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichBestellungsListe.Forms
{
	[ToolboxItem(false)]
	public partial class AmazonAbgleichBestellungenFilterControl : cylatroUserControl, ILocalizable
	{
		/// <summary>
		/// Erstellt ein neues Control <see cref="AmazonAbgleichBestellungenFilterControl"/>.
		/// </summary>
		public AmazonAbgleichBestellungenFilterControl()
		{
			InitializeComponent();
			// The binder is built with errorProvider, which only exists once InitializeComponent
			// has run.
			InitializeBinders();
			// This needs _ObjectBinder, so it must follow InitializeBinders or it throws a
			// NullReferenceException.
			InitializeBindings();
			// Replaces the cue text set in the designer with the resource string.
			InitializeLocalizations();
		}

		/// <summary>
		/// Datasource
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AmazonAbgleichBestellungFilter DataSource
		{
			get
			{
				return _ObjectBinder.DataSource;
			}
			set
			{
				// The combo box gets the filter's user list before the binder receives the filter.
				// A null filter clears the list.
				AmazonUsers = value == null ? null : value.AmazonUsers;

				_ObjectBinder.DataSource = value;
			}
		}

		#region Properties

		/// <summary>
		/// Amazon Users
		/// </summary>
		IEnumerable AmazonUsers
		{
			get
			{
				// Returns whatever was assigned through the setter, so it can be null.
				return (IEnumerable)comboBoxAmazonUser.DataSource;
			}
			set
			{
				comboBoxAmazonUser.DataSource = value;
			}
		}

		/// <summary>  
		/// Get/Set Simple Property Value  
		/// </summary>  
		object AmazonUser
		{
			get
			{
				// Null when nothing is selected in the combo box.
				return comboBoxAmazonUser.SelectedItem;
			}
			set
			{
				comboBoxAmazonUser.SelectedItem = value;
			}
		}

		/// <summary>  
		/// Get/Set Simple Property Value  
		/// </summary>  
		string BestellNrEtc
		{
			get
			{
				return (searchTextBoxBestellNrEtc).Text;
			}
			set
			{
				(searchTextBoxBestellNrEtc).Text = value;
			}
		}

		#endregion

		#region Initialization

		private void InitializeBindings()
		{
			// Links the filter's BestellNrEtc to the search box text; the array names the control
			// the binding belongs to.
			this._ObjectBinder
				.Bind(binder => binder.BestellNrEtc, (control) => control.BestellNrEtc, new[] { searchTextBoxBestellNrEtc });

			// Links the filter's AmazonUserForBinding to the combo box selection, not to the user
			// list.
			this._ObjectBinder
				.Bind(binder => binder.AmazonUserForBinding, (control) => control.AmazonUser, new[] { comboBoxAmazonUser });
		}

		private void InitializeBinders()
		{
			this._ObjectBinder = new ObjectBinder<AmazonAbgleichBestellungenFilterControl, AmazonAbgleichBestellungFilter>(this, this.errorProvider);
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Clear des AmazonAbgleichBestellungsListeFilters starten
		/// </summary>
		private void buttonClear_Click(object sender, EventArgs e)
		{
			// DataSource must be assigned before this runs; otherwise it is null and throws. The
			// search box cache is cleared as well, so earlier entries are not offered again.
			DataSource.ClearFilter();
			searchTextBoxBestellNrEtc.ClearSearchCache();
		}

		/// <summary>
		/// Refresh des AmazonAbgleichBestellungsListeFilters starten
		/// </summary>
		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			// Same action as a search in the text box: the bound filter reloads with its current
			// values.
			DataSource.Refresh();
		}

		private void searchTextBoxBestellNrEtc_Search(object sender, SearchEventArgs e)
		{
			DataSource.Refresh();
		}

		#endregion

		#region Localizationhandling

		/// <summary>
		/// Übersetzungen inithalisieren
		/// </summary>
		public void InitializeLocalizations()
		{
			searchTextBoxBestellNrEtc.CueText = MarktplatzAmazonResources.SearchTextBox_BestellNr_Kaeufer_Empfaenger;
		}

		#endregion
	}
}
