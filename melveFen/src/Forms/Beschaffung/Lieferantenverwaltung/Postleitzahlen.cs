namespace melveFen.Forms.Beschaffung.Lieferantenverwaltung
{
	using System;
	using System.Windows.Forms;
	using CYLATRO.Infrastructure.Ioc;
	using CYLATRO.Wawi.Contracts;
	using CYLATRO.Wawi.Contracts.Windows;
	using privaNix;
	using talteNor;
	using talteNor.cylatroListViewEx;
	using prireTec;
	using Resources;

	/// <inheritdoc />
	/// <summary>
	/// <para>
	/// Postleitzahl und Ort auswählen.
	/// </para>
	/// </summary>
	/// <seealso cref="ILocalizable" />
	/// <seealso cref="cylatroDialog" />
#pragma warning disable CA1506
	public partial class Postleitzahlen : cylatroDialog, ILocalizable
	{
		/// <summary>
		/// Holt den im ListViewEx ausgewählten Wert
		/// </summary>
		public string SelectedPlz => this.cPLZ;

		/// <summary>
		/// Gets the selected ort.
		/// </summary>
		public string SelectedOrt => this.cOrt;

		/// <summary>
		/// Gets the selected land.
		/// </summary>
		public string SelectedLand => this.cLand;

		/// <summary>
		/// Gibt an, ob Element selektiert wurde
		/// </summary>
		public bool IsItemSelected => lvOrte.SelectedIndices.Count > 0;

		public string cPLZ, cOrt;

		private string cLand;


		/// <summary>
		/// Initializes a new instance of the <see cref="Postleitzahlen"/> class.
		/// </summary>
		public Postleitzahlen()
		{
			// Designer Komponenten
			InitializeComponent();

			InitializeFooterButtons();

			pnlHeader.HelpUrl = "http://guide.example/index.php?title=Kategorie:Wawi:Einstellungen:PLZ-Import";

			lvOrte.ListViewID = 40;
			lvOrte.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Optional;
			lvOrte.SQLFrame = @"#SELECT#
                                    FROM tPLZ
                                    LEFT JOIN tLand ON tLand.cName = tPLZ.cLand
                                    #WHERE# 
                                    #GROUPBY#";

			var helperList = new System.Collections.Generic.List<cylatroListViewExHeader>();

			helperList.Add(new cylatroListViewExHeader(1, 0, LieferantenverwaltungResources.Postleitzahlen_ListViewExHeader_PLZ, "tPLZ.cPLZ") { StdOrderBy = OrderBy.SortierungAufsteigend, Size = 150 });
			helperList.Add(new cylatroListViewExHeader(2,
				1,
				LieferantenverwaltungResources.Postleitzahlen_ListViewExHeader_Ort,
				"tPLZ.cOrt") { Size = 250 });
			helperList.Add(new cylatroListViewExHeader(3, 1, LieferantenverwaltungResources.Postleitzahlen_ListViewExHeader_Land, "tPLZ.cLand") { Size = 200 });

			lvOrte.setListViewHeader(helperList);

			cbLand.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.Land, true, "tLand.cISO", "53");

			cylatroListViewExFilter helperFilter = new(LieferantenverwaltungResources.Postleitzahlen_ListViewExHeader_Land, cbLand);

			lvOrte.addFilter(helperFilter);

			helperFilter = new(LieferantenverwaltungResources.Postleitzahlen_ListViewExHeader_PLZ, "tPLZ.cPLZ", "cPLZ", tbPlz)
							{ Operation = cylatroListViewExFilterOperation.StringEnthält };

			lvOrte.addFilter(helperFilter);

			helperFilter = new(LieferantenverwaltungResources.Postleitzahlen_ListViewExHeader_Ort, "tPLZ.cOrt", "cOrt", tbOrt)
							{ Operation = cylatroListViewExFilterOperation.StringFängtAnMit };
			lvOrte.addFilter(helperFilter);

			lvOrte.refreshData(false);

			InitializeLocalizations();
		}

		#region Eventhandler

		/// <summary>
		/// Handles the ClickedOK event of the cylatroDialogFooter control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
		{
			if (!IsItemSelected)
			{
				ObjectExtensions.GetDependencyResolver(this).GetInstance<IMessageWindowService>().ShowMessage(
						LieferantenverwaltungResources.Postleitzahlen_MessageBox_Datensatz_Auswaehlen, false);
				return;
			}
			CloseWithResult(DialogResult.OK);
		}

		/// <summary>
		/// Handles the ClickedCancel event of the cylatroDialogFooter control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
		{
			CloseWithResult(DialogResult.Cancel);
		}

		/// <summary>
		/// Handles the OnClick event of the btnDelete control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (!IsItemSelected)
			{
				ObjectExtensions.GetDependencyResolver(this).GetInstance<IMessageWindowService>().ShowMessage(
						LieferantenverwaltungResources.
								Postleitzahlen_MessageBox_Datensatz_Auswaehlen_Loeschen, false);
				return;
			}
			DB.executeCommandSQL(
					"DELETE FROM tPLZ WHERE cPLZ = @cPLZ AND cOrt = @cOrt AND cLand = @cLand",
					new pelriTix("@cPLZ", SelectedPlz),
					new pelriTix("@cOrt", SelectedOrt),
					new pelriTix("@cLand", SelectedLand));
			lvOrte.refreshData(false);
		}

		/// <summary>
		/// Handles the OnClick event of the btnAdd control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			using (PostleitzahlenAnlegen plzNew = new PostleitzahlenAnlegen())
			{
				if (plzNew.ShowDialog() == DialogResult.OK)
				{
					lvOrte.refreshData(false);
				}
			}
		}

		/// <summary>
		/// Handles the MouseDoubleClick event of the lvOrte control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
		private void lvOrte_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (IsItemSelected)
			{
				CloseWithResult(DialogResult.OK);
			}
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the lvOrte control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
		private void lvOrte_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!IsItemSelected)
			{
				this.cPLZ = null;
				this.cOrt = null;
				this.cLand = null;
				btnDelete.Enabled = false;
				return;
			}

			var selectedItem = lvOrte.SelectedCYLATROObjects[0];

			this.cPLZ = selectedItem.GetStringOrDefault("cPLZ", null);
			this.cOrt = selectedItem.GetStringOrDefault("cOrt", null);
			this.cLand = selectedItem.GetStringOrDefault("cLand", null);
			btnDelete.Enabled = true;
		}

		/// <summary>
		/// Closes with result.
		/// </summary>
		/// <param name="result">The result.</param>
		private void CloseWithResult(DialogResult result)
		{
			DialogResult = result;
			Close();
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Initializes the localizations.
		/// </summary>
		public void InitializeLocalizations()
		{
			cylatroDialogFooter.getButton(cylatroFooterType.OK)!.Text = LieferantenverwaltungResources.Postleitzahlen_Button_OK;
			cylatroDialogFooter.getButton(cylatroFooterType.Cancel)!.Text = LieferantenverwaltungResources.Postleitzahlen_Button_Abbrechen;

			lblPlz.Text = LieferantenverwaltungResources.Postleitzahlen_Label_PLZ;
			lblOrt.Text = LieferantenverwaltungResources.Postleitzahlen_Label_Ort;
			btnDelete.Text = LieferantenverwaltungResources.Postleitzahlen_Button_Eintrag_Loeschen;
			btnAdd.Text = LieferantenverwaltungResources.Postleitzahlen_Button_Hinzufuegen;

			pnlHeader.Description = LieferantenverwaltungResources.Postleitzahlen_Header_Description;
			pnlHeader.HelpText = LieferantenverwaltungResources.Postleitzahlen_Header_HelpText;
			pnlHeader.Text = LieferantenverwaltungResources.Postleitzahlen_Header_PLZ_Ort_Suche;

			cylatroGbPlzOrt.Text = LieferantenverwaltungResources.Postleitzahlen_GroupBox_PLZ_Ort;
			lblLand.Text = LieferantenverwaltungResources.Postleitzahlen_Label_Land;

			Text = LieferantenverwaltungResources.Postleitzahlen_Header_PLZ_Ort_Suche;
		}

		/// <summary>
		/// Initializes the footer buttons.
		/// </summary>
		private void InitializeFooterButtons()
		{
			cylatroDialogFooter.Buttons.Clear();
			cylatroDialogFooter.Buttons.Add(new cylatroFooterItem() { Type = cylatroFooterType.OK });
			cylatroDialogFooter.Buttons.Add(new cylatroFooterItem() { Type = cylatroFooterType.Cancel });
		}

		#endregion

	}
#pragma warning restore CA1506
}
