/*
 * Shows a print-settings overlay for one kind of output at a time. A caller passes what to print
 * through one of the PushInformation overloads. Each overload stores the object, sets the print
 * mode and header, and calls loadGUI, which fills the template combo with forms of a matching
 * type, sets the quantity and loads the printer list. A print button checks that a printer is
 * chosen, then calls Drucken, which switches on the stored mode to build an output element and
 * send it to GlobalWMS.Drucken or WMSDrucken.drucken. It then hides the overlay through the
 * BaseView given to the constructor.
 */
namespace WMS.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using prireTec.classes.solsaTec;
	using prireTec.classes.Models.Ausgabe;
	using prireTec.classes.Models.Ausgabe.Drucken;
	using prireTec.classes.virtualDBClasses;
	using prireTec.Exceptions;
	using talteNor;
	using WMS.Views;
	using melveFen.Classes.Ausgabe.Drucken;
	using melveFen.Classes.Ausgabe.Elemente;
	using CYLATRO.Ausgabe.Elemente;
	using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Inventur;
	using WMS.Core;
	using WMS.Core.Hilfsklassen;
    using JetBrains.Annotations;

    public partial class cylatroDruckControl : UserControl
	{
		#region Variablen

		/// <summary>
		/// Selects the branch taken in Drucken. The PushInformation overloads set it, except the
		/// article-quantity overload, whose two buttons set it themselves. Inventurdifferenzliste
		/// is reached only through the generic overload that takes a mode.
		/// </summary>
		public enum DruckModus
		{
			ArtikelEtikett = 0,
			Einlagerliste = 1,
			Inventurliste = 2,
			Rechnung = 3,
			Lieferschein = 4,
			Pickliste = 5,
			LagerplatzEtikett = 6,
			ArtikelEtikettenNachMenge = 7,
			ArtikelEtikettenEinProArtikel = 8,
			Inventurdifferenzliste = 9,
            Retouren = 10
        }

		/// <summary>
		/// Starts as ArtikelEtikett (0) until an overload or button sets it.
		/// </summary>
		private DruckModus myDruckModus;
		private BaseView oBase;

		private jallaZa oArtikel;
		private cylatroBestellung oBestellung;
		private cylatroPickliste oPickliste;
        private cylatroRmretoure oRmretoure;
        private cylatroLieferschein oLieferschein;
		private cylatroBestellungList lBestellungen;
		private cylatroWarenlagerplatzList lPlaetze;
		private cylatroWarenlagereingangList lWarenLagerEingaenge = new cylatroWarenlagereingangList();
		/// <summary>
		/// Item1 is used as a label count and Item2 as the article key passed to
		/// sArtikeletikettParams.
		/// </summary>
		private List<Tuple<int, int>> lArtikelMengenList;
		private int kInventur;

		#endregion

		#region Properties

		/// <summary>
		/// loadGUI stores each form's kFormular as the item Value, so this parses it back. It
		/// returns -1 when nothing is selected or the value is not an integer.
		/// </summary>
		public int kDruckVorlage
		{
			get
			{
				var oSelectedItem = (ComboBoxItem)this.cbDruckVorlage.SelectedItem;
				if (oSelectedItem != null)
				{
					int id = -1;
					if (int.TryParse(oSelectedItem.Value, out id)) return id;
				}
				return -1;
			}
		}

		/// <summary>
		/// Joins the order keys with ", ", using the still-empty string to detect the first entry.
		/// For orders 12 and 15 it returns "12, 15". It returns an empty string when the list is
		/// null or empty.
		/// </summary>
		public string ckBestellungen
		{
			get
			{
				string ckBestellungen = "";

				if (this.lBestellungen != null)
				{
					foreach (cylatroBestellung oBestellung in lBestellungen)
					{
						if (!string.IsNullOrWhiteSpace(ckBestellungen)) ckBestellungen += ", ";
						ckBestellungen += oBestellung.kBestellung.ToString();
					}
				}

				return ckBestellungen;
			}
		}

		/// <summary>
		/// The slider value is truncated toward zero, so 3.9 gives 3.
		/// </summary>
		public int AnzahlArtikelEtiketten
		{
			get
			{
				return (int)this.oSlider.Value;
			}
		}

        public cylatroWarenlagereingangList WarenLagerPlaetze => this.lWarenLagerEingaenge;

        #endregion

        #region Konstruktor
        public cylatroDruckControl(BaseView oBase)
		{
			this.oBase = oBase;
			InitializeComponent();
		}

        #endregion

        /// <summary>
        /// Index 0 is a placeholder that every print button rejects, and index 1 means "use the
        /// template's printer". Installed printers follow from index 2, because nIndex starts at 1
        /// and is incremented before use. With printers A and B and stored default B, A is item 2,
        /// B is item 3, and 3 is selected. When no printer name matches, the placeholder stays
        /// selected.
        /// </summary>
        public void loadPrinter(ArbeitsplatzInfos.DruckerTyp DruckerTyp)
        {
            int nIndex = 1;
            int nDefaultPrinter = 0;
            string cDefaultPrinter = "";
            
            switch (DruckerTyp)
            {
                case ArbeitsplatzInfos.DruckerTyp.StandardDrucker: cDefaultPrinter = GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard; break;
                case ArbeitsplatzInfos.DruckerTyp.Labeldrucker: cDefaultPrinter = GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel; break;
                case ArbeitsplatzInfos.DruckerTyp.Versandetikettendrucker: cDefaultPrinter = GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett; break;
            }

            this.cbDrucker.Items.Clear();
            var oItem = new ComboBoxItem("Bitte Drucker wählen", "0", null);
            this.cbDrucker.Items.Add(oItem);

            oItem = new ComboBoxItem("Drucker aus Vorlage", "", null);
            this.cbDrucker.Items.Add(oItem);

            foreach (var oDrucker in Drucker.InstallierteDrucker)
            {
                nIndex++;
                oItem = new ComboBoxItem(oDrucker.cName, nIndex.ToString(), null);
                this.cbDrucker.Items.Add(oItem);
                if (oDrucker.cName == cDefaultPrinter)
                {
                    nDefaultPrinter = nIndex;
                }
            }

            // A stored default of the literal "Drucker aus Vorlage" matches no installed printer,
            // so this maps it to item 1.
            if (cDefaultPrinter == "Drucker aus Vorlage") nDefaultPrinter = 1;

            this.cbDrucker.SelectedIndex = nDefaultPrinter;
        }

		#region Externe Information übergeben

		/// <summary>
		/// Form type 256 lists the general article forms, and nMenge preselects the label count on
		/// the label printer.
		/// </summary>
		public void PushInformation(jallaZa oArtikel, int nMenge)
		{
			this.oArtikel = oArtikel;
			this.myDruckModus = DruckModus.ArtikelEtikett;
			this.lblHeader.Text = string.Format("Druckeinstellungen - Artikel");
			loadGUI(256, nMenge, true);
		}

		public void PushInformation(cylatroBestellung oBestellung)
		{
			this.oBestellung = oBestellung;
			this.myDruckModus = DruckModus.Rechnung;
			this.lblHeader.Text = string.Format("Druckeinstellungen - Rechnung {0}", oBestellung.cBestellNr);
			loadGUI(5);
		}

		public void PushInformation(int kInventur)
		{
			this.myDruckModus = DruckModus.Inventurliste;
			this.kInventur = kInventur;
			this.lblHeader.Text = "Druckeinstellungen - Inventurliste";
			loadGUI(6);
		}
        
		public void PushInformation(cylatroLieferschein oLieferschein)
		{
			this.oLieferschein = oLieferschein;
			this.myDruckModus = DruckModus.Lieferschein;
			this.lblHeader.Text = string.Format("Druckeinstellungen - Lieferschein {0}", oLieferschein.cLieferscheinNr);
			loadGUI(7);
		}

		/// <summary>
		/// nVorlagenID is used as the form-type filter key for loadGUI. Values it does not know
		/// list article, storage-place and delivery-note forms together.
		/// </summary>
		public void PushInformation(DruckModus oDruckModus, string DruckText, int nVorlagenID)
		{
			this.myDruckModus = oDruckModus;
			this.lblHeader.Text = string.Format(DruckText);
			loadGUI(nVorlagenID, 1, true);
		}

		public void PushInformation(cylatroWarenlagerplatzList lPlaetze)
		{
			this.lPlaetze = lPlaetze;
			this.myDruckModus = DruckModus.LagerplatzEtikett;
			this.lblHeader.Text = "Druckeinstellungen - Lagerplatzetiketten";
			loadGUI(320, 1, true);
		}

		/// <summary>
		/// The header is not set here, and the standard printer list is used.
		/// </summary>
		public void PushInformation(cylatroPickliste oPickliste)
		{
			this.oPickliste = oPickliste;
			loadGUI(4100, 1, false);
			this.myDruckModus = DruckModus.Pickliste;
		}

        public void PushInformation(cylatroRmretoure oRetoure)
        {
            this.oRmretoure = oRetoure;
            this.loadGUI(9, 1, false);
            this.myDruckModus = DruckModus.Retouren;
        }

        /// <summary>
        /// Shows the two per-article buttons and hides OK, so only those buttons print and they
        /// choose the mode. The header is not set here.
        /// </summary>
        public void PushInformation(List<Tuple <int, int>> lArtikelMengenList)
		{
			this.lArtikelMengenList = lArtikelMengenList;
			this.btnEinProArt.Visibility = this.btnMengeArt.Visibility = Visibility.Visible;
			this.btnOK.Visibility = Visibility.Hidden;
			loadGUI(256, 1, true);
		}
		#endregion

		#region Steuerelemente

		/// <summary>
		/// kFormType picks one form type through the switch below, and unknown keys fall to the
		/// default set. Forms are appended to the combo and the first one is selected. nMenge 0
		/// shows "1". Setting the text fires tbMenge_TextChanged before the slider maximum below is
		/// updated. With nMenge 25 the maximum becomes 25; with nMenge 0 or 1 it becomes 10.
		/// </summary>
		private void loadGUI(int kFormType, int nMenge = 0, bool bIsLabel = false)
		{
			var lFormulare = cylatroFormularList.FindAll().Where(delegate(cylatroFormular oFormular)
			{
				switch (kFormType)
				{
					case 8:
						return (oFormular.nTyp == cylatroFormularBase.Typen.Verpackung);

					case 256:
						return (oFormular.nTyp == cylatroFormularBase.Typen.ArtikelAllgemein);

					case 7:
						return (oFormular.nTyp == cylatroFormularBase.Typen.Lieferschein);

					case 6:
						return (oFormular.nTyp == cylatroFormularBase.Typen.Inventurliste);

					case 4100:
						return (oFormular.nTyp == cylatroFormularBase.Typen.Pickliste);

					case 320:
						return (oFormular.nTyp == cylatroFormularBase.Typen.Lagerplatzetikett);

					case 9:
						return (oFormular.nTyp == cylatroFormularBase.Typen.Retoure);

					default:
						return (
							oFormular.nTyp == cylatroFormularBase.Typen.ArtikelAllgemein
							|| oFormular.nTyp == cylatroFormularBase.Typen.Lagerplatzetikett
							|| oFormular.nTyp == cylatroFormularBase.Typen.Lieferschein
							);
				}
			});

			foreach (cylatroFormular oFormular in lFormulare)
			{
				ComboBoxItem oItem = new ComboBoxItem(oFormular.cName, oFormular.kFormular.ToString(), oFormular);
				cbDruckVorlage.Items.Add(oItem);
			}

			if (this.cbDruckVorlage.Items.Count > 0) this.cbDruckVorlage.SelectedIndex = 0;
			tbMenge.Text = (nMenge == 0) ? "1" : nMenge.ToString();
			this.oSlider.Maximum = (nMenge <= 1) ? 10 : nMenge;

            loadPrinter(bIsLabel
                ? ArbeitsplatzInfos.DruckerTyp.Labeldrucker
                : ArbeitsplatzInfos.DruckerTyp.StandardDrucker);
		}

		#endregion

		#region Buttons
		/// <summary>
		/// Closes without printing.
		/// </summary>
		private void btnAbort_Click(object sender, RoutedEventArgs e)
		{
			this.Visibility = System.Windows.Visibility.Hidden;
			this.oBase.HideOverlay(false);
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			// Index 0 is the "Bitte Drucker wählen" placeholder from loadPrinter.
			if (this.cbDrucker.SelectedIndex == 0)
			{
                this.oBase.ShowMessage("Bitte wählen Sie einen Drucker aus.", MessageType.Error);
                return;
			}
			// Disabled before printing and not re-enabled in this method.
			btnOK.IsEnabled = false;
			this.Drucken();
			this.oBase.HideOverlay(false);
		}

		/// <summary>
		/// The count comes from the text box, not the slider; unparsable text gives 0. Only a
		/// missing template is caught here, and any other exception leaves this method.
		/// </summary>
		private void Drucken()
		{
			try
			{
                int.TryParse(this.tbMenge.Text, out int nMenge);
				IAusgabeElement oAusgabeElement = null;
				switch (this.myDruckModus)
				{
					case DruckModus.ArtikelEtikett:
						// A count of 0 prints nothing in this mode.
						if (this.oArtikel != null && nMenge > 0)
						{
							var lArtikeletiketten = new jallaZaetikettListe(new[] { new jallaZaetikett(new sArtikeletikettParams(this.oArtikel.kArtikel, 1, 0, "", "", "")) });
							this.DruckeArtikelEtiketten(lArtikeletiketten, nMenge);
						}
						break;
					case DruckModus.LagerplatzEtikett:
						ComboBoxItem oItem = (ComboBoxItem)this.cbDruckVorlage.SelectedItem;
						if (oItem != null)
						{
							var oFormular = oItem.ValueObject as cylatroFormular;
							oAusgabeElement = new LagerplatzetikettAusgabeElement(this.lPlaetze);
							GlobalWMS.Drucken(oAusgabeElement, this.cbDrucker.Text, nMenge, oFormular);
						}
						break;
					case DruckModus.Inventurliste:
						oAusgabeElement = new WMSInventurListeAusgabeElement(new elneNixInventurlog(this.kInventur));
						GlobalWMS.Drucken(oAusgabeElement, this.cbDrucker.Text, nMenge, null);
						break;
					case DruckModus.Inventurdifferenzliste:
						var frmPrintDate = new InventurDifferenzlisteDrucken();
						// A cancelled date dialog prints nothing.
						if (frmPrintDate.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							oAusgabeElement = new InventurdifferenzlisteAusgabeElement(new sInventurdifferenzListeParams(frmPrintDate.FromDate, frmPrintDate.TillDate));
							GlobalWMS.Drucken(oAusgabeElement, this.cbDrucker.Text, nMenge, null);
						}
						break;
					case DruckModus.Lieferschein:
						oAusgabeElement = new LieferscheinAusgabeElement(this.oLieferschein.kLieferschein);
						// Delivery notes, invoices and returns always print one copy, whatever the
						// quantity.
						GlobalWMS.Drucken(oAusgabeElement, this.cbDrucker.Text, 1, null);
						break;
					case DruckModus.Pickliste:
						// WMSDrucken gets an empty printer name for the template-printer choice,
						// while the other modes pass the combo text unchanged.
						WMSDrucken.drucken(this.oPickliste, string.Equals(this.cbDrucker.Text, "Drucker aus Vorlage") ? "" : this.cbDrucker.Text, 1, null);
						// Stamps and saves the print time only after the print call returns
						// without an exception.
						this.oPickliste.dGedruckt = DateTime.Now;
                        this.oPickliste.updateInDB();
						break;
					case DruckModus.Rechnung:
						oAusgabeElement = new RechnungAusgabeElement(this.oBestellung.tRechnung_kRechnung);
						GlobalWMS.Drucken(oAusgabeElement, this.cbDrucker.Text, 1, null);
						break;
					case DruckModus.Retouren:
						oAusgabeElement = new RetoureAusgabeElement(this.oRmretoure.kRMRetoure);
						GlobalWMS.Drucken(oAusgabeElement, this.cbDrucker.Text, 1, null);
						break;
					case DruckModus.ArtikelEtikettenEinProArtikel:
						// Builds one list with a label for every pair and prints it in a single
						// call with the text-box count.
						var lArtikeletikettenEProArtikel = new jallaZaetikettListe();
						lArtikeletikettenEProArtikel.AddRange(this.lArtikelMengenList.Select(oArtMg => new jallaZaetikett(new sArtikeletikettParams(oArtMg.Item2, 1, 0, "", "", ""))).ToList());
						this.DruckeArtikelEtiketten(lArtikeletikettenEProArtikel, nMenge);
						break;
					case DruckModus.ArtikelEtikettenNachMenge:
						// Makes a separate call for each pair, using that pair's own count. For
						// [(3, 100), (5, 200)] it makes two calls, with counts 3 and 5.
						foreach (var tupleModelArtikelmenge in this.lArtikelMengenList)
						{
							var lArtikeletikettenNachMenge = new jallaZaetikettListe();
							var oArtikeletikett = new jallaZaetikett(new sArtikeletikettParams(tupleModelArtikelmenge.Item2, 1, 0, "", "", ""));
							lArtikeletikettenNachMenge.Add(oArtikeletikett);
							this.DruckeArtikelEtiketten(lArtikeletikettenNachMenge, tupleModelArtikelmenge.Item1);
						}
						break;
				}
			}
			catch (VorlageNichtGefundenException)
			{
				// The same message is shown to the user and recorded in the view's history as an
				// error.
				this.oBase.ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error);
				this.oBase.PushHistory(GlobalWMS.Instance.getFehlertext(202000208), zenreNoBase.Typ.Fehler, true);
			}
		}

		/// <summary>
		/// Uses the selected template form. With no template selected, nothing is printed and no
		/// message appears.
		/// </summary>
		private void DruckeArtikelEtiketten(jallaZaetikettListe lArtikeletiketten, int nMenge)
		{
			ComboBoxItem oItem = (ComboBoxItem)this.cbDruckVorlage.SelectedItem;
			if (oItem != null)
			{
				var oFormular = oItem.ValueObject as cylatroFormular;
				var oAusgabeElement = new ArtikeletikettAusgabeElement(lArtikeletiketten);
				GlobalWMS.Drucken(oAusgabeElement, this.cbDrucker.Text, nMenge, oFormular);
			}
		}

		#endregion

		/// <summary>
		/// Keeps the slider in step with typed text. Empty or unparsable text gives 0, which sets
		/// the slider to 0 and clears the box. A value above the maximum pins the slider there but
		/// keeps the typed number in the box: with maximum 10, typing 15 leaves the slider at 10,
		/// the text at "15" and the button reading "15 Etiketten pro Artikel".
		/// </summary>
		private void tbMenge_TextChanged(object sender, TextChangedEventArgs e)
		{
            int.TryParse(this.tbMenge.Text, out int nMenge);
            if (nMenge > this.oSlider.Maximum)
			{
				this.oSlider.Value = this.oSlider.Maximum;
				this.tbMenge.Text = nMenge.ToString();
				this.btnEinProArt.Content = string.Format("{0} Etiketten pro Artikel", this.tbMenge.Text);
			}
			else
			{
				this.oSlider.Value = nMenge;
                if (nMenge == 0)
                {
                    this.tbMenge.Text = "";
                }
                else
                { 
				    this.btnEinProArt.Content = string.Format("{0} Etiketten pro Artikel", nMenge);
                }
			}
		}

		private void oSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// This fires tbMenge_TextChanged, which sets the slider to the same value. WPF raises
			// ValueChanged only when the value actually changes, so the loop stops there.
			this.tbMenge.Text = this.oSlider.Value.ToString();
		}

		private void btnEinProArt_Click(object sender, RoutedEventArgs e)
		{
			if (this.cbDrucker.SelectedIndex == 0)
			{
                this.oBase.ShowMessage("Bitte wählen Sie einen Drucker aus.", MessageType.Error);
                return;
			}
			// The mode is set here because the list overload never sets it.
			this.myDruckModus = DruckModus.ArtikelEtikettenEinProArtikel;
            this.Drucken();
			this.oBase.HideOverlay(false);
		}

		private void btnMengeArt_Click(object sender, RoutedEventArgs e)
		{
			if (this.cbDrucker.SelectedIndex == 0)
			{
                this.oBase.ShowMessage("Bitte wählen Sie einen Drucker aus.", MessageType.Error);
                return;
			}
			// Each article is printed with its own count from the list, so the text-box count is
			// ignored.
			this.myDruckModus = DruckModus.ArtikelEtikettenNachMenge;
            this.Drucken();
			this.oBase.HideOverlay(false);
		}
	}
}
