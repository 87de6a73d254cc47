/*
 * Displays the positions of a delivery note in a virtual list view and reports which articles the
 * user has selected. The constructor wraps the list view in a binder, sets up its columns for the
 * controller's edit mode, and only then binds the controller's positions as the data source. Each
 * time the selection changes, the article ids of the selected order positions are collected. The
 * ids of their bill-of-materials components are added to that list, and the result is passed to
 * PositionSelected subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using melveFen.ControllerClasses.DbObjectController;
using melveFen.Forms.Binder;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Versand.Auslieferungsprozess.Controls
{
	public partial class Einzelauslieferung : UserControl
	{
		/// <summary>
		/// Receives the article ids of the selected positions, followed by any component ids that
		/// were not already in the list.
		/// </summary>
		public delegate void PositionSelectedDelegate(List<int> lArtikel);

		private readonly LieferscheinCtrl _oLieferscheinController;


		/// <summary>
		/// Exposes the list view's headers by name through AvailableHeaders and holds the bound
		/// list.
		/// </summary>
		private readonly cylatroListViewExBinder<LieferscheinPosCtrl> _oLvPositionenBinder;

		public Einzelauslieferung(LieferscheinCtrl oLieferscheinController)
		{
			InitializeComponent();
			_oLieferscheinController = oLieferscheinController;
			_oLvPositionenBinder = new cylatroListViewExBinder<LieferscheinPosCtrl>(lvPositions);
			initializeListView();
			DataSource = new brireRix<LieferscheinPosCtrl>(_oLieferscheinController.Positionen);
		}

		private void initializeListView()
		{
			string sMenge;

			switch (_oLieferscheinController.Mode)
			{
				// Delivery mode shows fAnzahl and hides six columns by default, Warenlager among
				// them.
				case WarenLagerAusgangCtrl.EditMode.Delivery:
					lvPositions.SettingsColumnAvailable = SettingsColumn.Benutzer; // Verwendung der Settings-Files möglich
					lvPositions.ListViewID = 250; // 250,254
					_oLvPositionenBinder.AvailableHeaders["ZuBearbeiten"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Auftragsmenge"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Reserviert"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Variation"].StdVisible = _oLvPositionenBinder.AvailableHeaders["AufPicklisten"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Warenlager"].StdVisible = false;
					sMenge = "fAnzahl";
					break;
				case WarenLagerAusgangCtrl.EditMode.Picklist:
					lvPositions.ListViewID = 254; // 250,254
					lvPositions.SettingsColumnAvailable = SettingsColumn.Benutzer; // Verwendung der Settings-Files möglich
					sMenge = "fGepickt";
					// This second assignment repeats the 254 set above, so picklist mode keeps
					// ListViewID 254, separate from delivery mode.
					lvPositions.ListViewID = 254; // 250,254
					_oLvPositionenBinder.AvailableHeaders["ZuBearbeiten"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Reserviert"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Variation"].StdVisible = _oLvPositionenBinder.AvailableHeaders["AufPicklisten"].StdVisible = false;
					break;
				// Any other mode shows all six columns. Auslieferungsmenge is edited when its
				// value is not null or DBNull, and Warenlager is edited per row through a
				// warehouse combo box.
				default:
					lvPositions.SettingsColumnAvailable = SettingsColumn.None;
					_oLvPositionenBinder.AvailableHeaders["ZuBearbeiten"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Auftragsmenge"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Reserviert"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Variation"].StdVisible = _oLvPositionenBinder.AvailableHeaders["AufPicklisten"].StdVisible = _oLvPositionenBinder.AvailableHeaders["Warenlager"].StdVisible = true;
					_oLvPositionenBinder.AvailableHeaders["Auslieferungsmenge"].EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.IsNotNullOrDbNull;
					_oLvPositionenBinder.AvailableHeaders["Warenlager"].EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.CurrentRow;
					_oLvPositionenBinder.AvailableHeaders["Warenlager"].ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.WarenLager;
					sMenge = "Auslieferungsmenge";
					break;
			}

			// This runs for every header, whatever the mode.
			foreach (cylatroListViewExHeader oHeader in _oLvPositionenBinder.AvailableHeaders.Values)
			{
				oHeader.Clickable = false;
			}

			_oLvPositionenBinder.AvailableHeaders["Auslieferungsmenge"].Size = 100;
			_oLvPositionenBinder.AvailableHeaders["ZuBearbeiten"].Size = 100;

			//Warenlager Combobox Datenbindung
			var oWarenlagerList = new cylatroWarenlagerList();
			oWarenlagerList.getAllObjects();
			// Key "0" is mapped first, so a position whose warehouse key is 0 shows "<Sonstiges>".
			// Every warehouse that is loaded then maps its key to its name.
			_oLvPositionenBinder.AvailableHeaders["Warenlager"].ValueMappings.pushValue("0", "<Sonstiges>");
			foreach (cylatroWarenlager oWarenlager in oWarenlagerList)
			{
				_oLvPositionenBinder.AvailableHeaders["Warenlager"].ValueMappings.pushValue(oWarenlager.kWarenLager, oWarenlager.cName);
			}

			// Sets the column order. In Picklist mode, for example, fGepickt appears between
			// ZuBearbeiten and Gesamtbestand.
			_oLvPositionenBinder.SelectHeaders(new[] { "Artikelnummer", "Bezeichnung", "Auftragsmenge", "ZuBearbeiten", sMenge, "Gesamtbestand", "Reserviert", "Variation", "Warenlager", "AufPicklisten" });
		}

		public BindingList<LieferscheinPosCtrl> DataSource
		{
			set
			{
				// Assigning the list that is already bound does nothing.
				if (DataSource == value)
				{
					return;
				}

				_oLvPositionenBinder.DataSource = value;
			}
			get { return _oLvPositionenBinder.DataSource; }
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Every click prints with the same fixed arguments.
			_oLieferscheinController.print(3, "Samsung SCX-483x 5x3x Series XPS", null, true);
		}

		/// <summary>
		/// prüft, ob stücklisten-behaftete Artikel vorliegen. das führt dann zur Nachlieferung von Stücklistenkomponenten, auch wenn die Positionen gar nicht ausgewählt wurden.
		/// Also entsprechend müssen auch Stücklisten-Komponenten-Artikel-IDs mit in die Liste der ausgewählten Artikel gelegt werden
		/// </summary>
		private void lvPositions_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ids are only collected while at least one handler is attached.
			if (PositionSelected != null)
			{
				List<cylatroBestellpos> aPos = lvPositions.SelectedCYLATROObjects.Cast
					<LieferscheinPosCtrl>().Select(oPosition => oPosition.Auftragsposition).ToList();
				List<int> aArtikel = aPos.Select(oPosition => (int)oPosition.tArtikel_kArtikel).ToList();

				// Example: positions with articles 10 and 20 are selected, and 20 has components
				// 31 and 10. Only 31 is appended, giving 10, 20, 31. Duplicates among the selected
				// positions themselves are kept.
				foreach (
					var oKomponente in
						aPos.Where(oPosition => oPosition.BestellStueckliste.Any()).SelectMany(oPosition => oPosition.BestellStueckliste)
							.Where(oKomponente => !aArtikel.Contains(oKomponente.kArtikel)))
				{
					aArtikel.Add(oKomponente.kArtikel);
				}

				// Handlers run synchronously inside the selection event.
				PositionSelected(aArtikel);
			}
		}

		public event PositionSelectedDelegate PositionSelected;
	}
}
