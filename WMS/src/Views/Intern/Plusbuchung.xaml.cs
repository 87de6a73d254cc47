/*
 * Runs a manual plus posting of stock into the current warehouse. Typing in tbArtikelNr and
 * changing the list filters rebuild an article query for lvArtikel. Picking a row loads the
 * article's key and flags and shows or hides the Charge and MHD inputs. The quantity is checked on
 * every keystroke. The book button then runs its checks and opens a bin dialog, and the receipt is
 * only written when that dialog closes with a bin. The fields kArtikel, bChargeOK and bMHDOK are
 * shared by these handlers and decide in pruefeEingaben whether the book button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
	/// <summary>
	/// Interaction logic for Plusbuchung.xaml
	/// </summary>
	public partial class Plusbuchung : BaseView
	{
		/// <summary>
		/// Key of the selected article. It is 0 when nothing is selected and -1 when the row has no
		/// kArtikel value. Both posting and enabling the button require it to be greater than 0.
		/// </summary>
		private int kArtikel;
		/// <summary>
		/// Article number of the selected row, used in history texts and in the expired-MHD
		/// message.
		/// </summary>
		private string cArtNr = string.Empty;
		/// <summary>
		/// "Y" flags copied from the selected row. tbMenge_TextChanged accepts fractions only when
		/// cTeilbar is "Y" and cLagerArtikel is not "Y". A cLagerArtikel of "Y" also triggers the
		/// licence check when posting.
		/// </summary>
		private string cTeilbar;
		private string cLagerArtikel;
		/// <summary>
		/// Current filter values; FilterChanged replaces them and loadArtikel reads the three combo
		/// keys from them.
		/// </summary>
		SearchItem oSearchItem = new SearchItem();
		/// <summary>
		/// Quantity last parsed from tbMenge; it becomes 0 when parsing fails and is passed to the
		/// receipt as a double.
		/// </summary>
		private decimal fAnzahl;
		/// <summary>
		/// Each flag is true when its input is hidden or not blank, and both must be true for
		/// btBuchung to be enabled.
		/// </summary>
		public bool bChargeOK = true;
		public bool bMHDOK = true;

		public Plusbuchung(MainView oMain) : base(oMain)
		{
			InitializeComponent();

			lvArtikel.ConfigurationElementId = 357;
			// The nArtikelPflicht column combines both flags, so it is hidden only when neither
			// the Chargen option nor the MHD option equals 1.
			if (
					GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1 &&
					GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1
				)
			{
				// hide chargen und mhd status, da beides ungleich 1 
				lvArtikel.HideHeader("nArtikelPflicht");
			}

			// Builds the history panel from stored receipts before the view is first shown.
			aktualisiereAktionsleiste();
			InitializeFilter();
			// kArtikel is still 0 here, so the details panel starts empty and collapsed.
			ArtikelDetails.Artikel = this.kArtikel;
			ArtikelDetails.Visibility = Visibility.Collapsed;

			this.InitialFocus = this.tbArtikelNr;
		}

		~Plusbuchung()
		{
			// Detaches the two list handlers that InitializeFilter attached.
			lvArtikel.OpenFilters -= lvArtikel_OpenFilters;
			lvArtikel.FilterChanged -= lvArtikel_FilterChanged;
		}

		void lvArtikel_FilterChanged(object sender, FilterChangedEventArgs e)
		{
			// Stores the new filter state and rebuilds the query so the list reflects it.
			oSearchItem = e.Search;
			loadArtikel();
		}

		private void InitializeFilter()
		{
			lvArtikel.OpenFilters += lvArtikel_OpenFilters;
			lvArtikel.FilterChanged += lvArtikel_FilterChanged;
		}

		void lvArtikel_OpenFilters(object sender, EventArgs e)
		{
			FillFilter();
		}

		private void FillFilter()
		{
			// Filters are registered only while none exist, so reopening the filter panel does not
			// add them twice.
			if (lvArtikel.IsFilterEmpty)
			{
				// These values are the cases of the switch in loadArtikel; "0" adds no condition
				// there.
				lvArtikel.RegisterComboBoxFilter("cbMHDCharge",
					new List<ComboBoxItem>
					{
						new ComboBoxItem("Alle Artikel", "0"),
						new ComboBoxItem("Mit MHD", "1"),
						new ComboBoxItem("Mit Charge", "2"),
						new ComboBoxItem("Mit Seriennummer", "4"),
						new ComboBoxItem("Ohne MHD/Charge", "3"),
					}
				);

				List<ComboBoxItem> list = new List<ComboBoxItem>();
				cylatroWarengruppeList Items = new cylatroWarengruppeList();
				Items.fillListFromDB("SELECT * FROM tWarengruppe ORDER BY cName", MissingPropertiesMode.Ignore);
				list.Add(new ComboBoxItem("Alle Warengruppen", "0"));
				// "-1" makes loadArtikel select articles whose kWarengruppe is null or 0.
				list.Add(new ComboBoxItem("Keine Warengruppe", "-1"));
				list.AddRange(Items.Select(oWarengruppe => new ComboBoxItem(oWarengruppe.cName, oWarengruppe.kWarengruppe.ToString())));
				lvArtikel.RegisterComboBoxFilter("cbWarengruppe", list);

				list = new List<ComboBoxItem>();
				cylatroKategoriespracheList oKategorieList = new cylatroKategoriespracheList();
				// Lists category names only in the language that tSpracheUsed marks with nStandard
				// = 1.
				oKategorieList.fillListFromDB("SELECT tKategorieSprache.* FROM tKategorieSprache "+
									"JOIN tSpracheUsed ON nStandard = 1 AND tKategorieSprache.kSprache = tSpracheUsed.kSprache "+
									"ORDER BY tKategorieSprache.cName", MissingPropertiesMode.Ignore);
				list.Add(new ComboBoxItem("Alle Kategorien", "0"));
				list.AddRange(oKategorieList.Select(oKategorie => new ComboBoxItem(oKategorie.cName, oKategorie.kKategorie.ToString())));
				lvArtikel.RegisterComboBoxFilter("cbKategorie", list);
			}
		}

		public void Reload()
		{
			loadArtikel();
		}
		
		public void pruefeEingaben(bool bFocusAendern = true)
		{
			// Quantity is reparsed here but does not affect enabling; the click handler rejects a
			// missing or non-positive quantity.
			decimal.TryParse(tbMenge.Text, out fAnzahl);
			btBuchung.IsEnabled = this.bMHDOK && this.bChargeOK && this.kArtikel > 0;

			// Text handlers pass false so typing is not interrupted by focus jumping to the
			// button.
			if (btBuchung.IsEnabled && bFocusAendern)
			{
				this.btBuchung.Focus();
			}
		}

		public void neueBuchung()
		{
			fAnzahl = 0;
			// Passing an empty query empties the list, which readies the view for the next
			// posting.
			lvArtikel.Initialize("", "", 120, true);
			ArtikelDetails.Artikel = 0;
			tbMenge.Text = "";
			tbArtikelNr.Text = "";
			tbCharge.Text = "";
			tbArtikelNr.Focus();
			SetFocus(tbArtikelNr);
		}

		public void erstelleHistoryEintrag(string cArtNr, string cAnzahl, string cWarenlagerPlatz, DateTime dZeitStempel, string cCharge, int kBuchungsart, string cMHD, string cBenutzer)
		{
			string cHinweis;
			// WMSUmbuchung rows read as "ausgebucht von Platz", and every other type reads as
			// "eingebucht auf Platz". For example, article A1 with 5 on bin P gives "Artikel A1
			// wurde mit Menge 5 auf Platz P eingebucht.".
			if (kBuchungsart == (int)cylatroBuchungsartBase.Buchungsart.WMSUmbuchung)
			{
				cHinweis = string.Format("Artikel {0} wurde mit Menge {1} von Platz {2} ausgebucht.", cArtNr, cAnzahl, cWarenlagerPlatz);
			}
			else
			{
				cHinweis = string.Format("Artikel {0} wurde mit Menge {1} auf Platz {2} eingebucht.", cArtNr, cAnzahl, cWarenlagerPlatz);
			}

			if (string.IsNullOrEmpty(cCharge) == false)
			{
				cHinweis = string.Format("{0} (Charge: {1})", cHinweis, cCharge);
			}

			// Rows without MHD arrive as the DateTime.MinValue short date string, so that value is
			// skipped as well as empty text.
			if (string.IsNullOrEmpty(cMHD) == false && cMHD != DateTime.MinValue.ToShortDateString())
			{
				cHinweis = string.Format("{0} (MHD: {1})", cHinweis, cMHD);
			}

			PushHistory(cHinweis, dZeitStempel, cBenutzer, false);
		}

		/// <summary>
		/// History aktualisieren / - löschen
		/// </summary>
		public void aktualisiereAktionsleiste()
		{
			// Clears the panel first so that calling this again does not duplicate entries.
			ClearHistory();

			jallaZahistoryList oArtikelHistory = new jallaZahistoryList();
			oArtikelHistory.getWarenlagerEingaengeForWMSUmbuchung(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

			// Entries are pushed from the last list element to the first. Math.Abs makes outgoing
			// quantities read as positive numbers.
			for (int i = oArtikelHistory.Count - 1; i >= 0; i--)
			{
				erstelleHistoryEintrag(oArtikelHistory[i].GetStringOrDefault("cArtNr"),
					Math.Abs(oArtikelHistory[i].fAnzahl).ToString(),
					oArtikelHistory[i].GetStringOrDefault("Platz"),
					oArtikelHistory[i].dGebucht,
					oArtikelHistory[i].GetStringOrDefault("cChargenNr"),
					oArtikelHistory[i].kBuchungsart,
					oArtikelHistory[i].GetDateTimeOrDefault("dMHD").ToShortDateString(),
					oArtikelHistory[i].GetStringOrDefault("cName")
					);
			}
		}

		public void loadArtikel()
		{
			// Single quotes are doubled because the typed text is embedded as a SQL string
			// literal.
			string cArtNrSql = tbArtikelNr.Text.Replace("'", "''");
			// tWE sums fAnzahlAktuell per article over the bins of the current warehouse. Its LEFT
			// JOIN keeps articles without stock, with a null cMenge. tGebinde matches the full
			// typed text against EAN or UPC to supply SELGebindeAnzahl. nArtikelPflicht adds 1 for
			// Charge and 10 for MHD, so an article with both gives 11.
			string cSQL1 = string.Format("SELECT tartikel.kArtikel, tArtikel.cBarcode, tartikel.cArtNr, CONVERT(FLOAT,tWE.cMenge) as cMenge, tartikel.nMHD, tartikel.nCharge, tGebinde.cEAN as SELGebindeEAN, tArtikel.cName as SELArtikelname,tArtikel.cTeilbar,tArtikel.cLagerArtikel" +
                                            ",CASE tArtikel.nCharge WHEN 1 THEN 1 else 0 END " +
	                                        "+ CASE tArtikel.nMHD WHEN 1 THEN 10 else 0 END as nArtikelPflicht,isnull(tGebinde.fAnzahl,0) as SELGebindeAnzahl" +
                                            " FROM vWMSArtikelWE tArtikel " +
                                            "LEFT JOIN tGebinde ON tGebinde.kArtikel = tArtikel.kArtikel and (tGebinde.cEAN = '{1}' or  tGebinde.cUPC = '{1}') " +
                                            "LEFT JOIN (SELECT tWarenLagerEingang.kArtikel, sum(tWarenLagerEingang.fAnzahlAktuell) AS cMenge " +
                                                        "FROM tWarenLagerEingang " +
                                                        "JOIN tWarenlagerPlatz ON tWarenlagerPlatz.kWarenlagerPlatz = tWarenlagerEingang.kWarenlagerPlatz " +
                                                        "WHERE tWarenlagerPlatz.kWarenlager = {0} " +
                                                        "GROUP BY tWarenLagerEingang.kArtikel) AS tWE " +
                                                         "ON tWE.kArtikel = tArtikel.kArtikel ", GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cArtNrSql);

			// Matches typed text as a prefix of any active number in tArtikelSpeicher, so "AB"
			// finds an article stored as "AB123".
			string cWhere = string.Format(" WHERE exists (select * from tArtikelSpeicher where tArtikelSpeicher.nAktiv = 1 and  tartikel.kArtikel = tArtikelSpeicher.kArtikel and tArtikelSpeicher.cNummer like '{0}%') ", cArtNrSql.Trim());
			int iWarengruppe = oSearchItem.Get("cbWarengruppe").asInt();
			// A value above 0 filters one group, -1 filters articles without a group, and any
			// other value adds no condition.
			if (iWarengruppe > 0)
			{
				cWhere += string.Format(" and isnull(tArtikel.kWarengruppe,0) = {0} ", iWarengruppe);
			}
			else if (iWarengruppe == -1)
			{
				cWhere += string.Format(" and isnull(tArtikel.kWarengruppe,0) = 0 ");
			}

			int iKategorie = oSearchItem.Get("cbKategorie").asInt();
			if (iKategorie > 0)
			{
				// The category join is appended to the FROM part, because it must come before the
				// WHERE clause built in cWhere.
				cSQL1 += string.Format(" join tkategorieartikel on tartikel.kArtikel = tkategorieartikel.kArtikel and tkategorieartikel.kKategorie = {0} ", iKategorie);
			}

			switch (oSearchItem.Get("cbMHDCharge").asInt())
			{
				case 1:
					cWhere += " and tArtikel.nMHD > 0 ";
					break;
				case 2:
					cWhere += " and tArtikel.nCharge > 0 ";
					break;
				case 3:
					cWhere += " and tArtikel.nCharge = 0 and tArtikel.nMHD = 0 ";
					break;
				case 4:
					// The "Mit Seriennummer" entry (value 4) filters on cLagerArtikel = 'Y'.
					cWhere += " and tArtikel.cLagerArtikel = 'Y' ";
					break;
			}

			lvArtikel.Initialize(cSQL1 + cWhere, "cArtNr", 120, true);
		}

		private void oPlusBuchung_cylatroLagerPlatzClosed(cylatroLagerplatzClosed e)
		{
			// ValuePK is the key of the chosen bin; 0 or less means no bin was taken, and error
			// 202000026 is shown.
			if (e.ValuePK > 0)
			{
				if (!String.IsNullOrWhiteSpace(dtMHD.Text) || !String.IsNullOrWhiteSpace(tbCharge.Text))
				{
					// The target bin is checked only when MHD or Charge is filled. A positive
					// error code aborts before anything is written.
					int kFehler = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(kArtikel, e.ValuePK, tbCharge.Text, dtMHD.Text);
					if (kFehler > 0)
					{
						ShowMessage(GlobalWMS.Instance.getFehlertext(kFehler), WMS.Controls.MessageType.Error);
						return;
					}
				}

				jallaZa oArtikel = new jallaZa(kArtikel);
				// Switches on stock keeping for the article before the receipt is written.
				// cLagerKleinerNull is also set when the warehouse option
				// nLagerKleinerNullImWESetzen is 1.
				if (oArtikel.cLagerAktiv != "Y")
				{
					oArtikel.cLagerAktiv = "Y";
					if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nLagerKleinerNullImWESetzen == 1)
						oArtikel.cLagerKleinerNull = "Y";

					oArtikel.updateInDB();
				}

				// Uses the quantity last parsed into fAnzahl, the article's fEKNetto as price and
				// the WMSPlusbuchung type. The final argument is true when the article's
				// cLagerArtikel is "Y".
				cylatroWarenlagereingang oWarenlagereingang = WarenLagerBestandsBuchung.erzeugeWareneingang(kArtikel,
								(double)fAnzahl,
								e.ValuePK,
                                dtMHD.Text,
                                tbCharge.Text,
								tbKommentar.Text,
								0,
                                0,
								0,
								0,
								oArtikel.fEKNetto,
								"", null,
								false,
								false,
								1,
                                cylatroBuchungsartBase.Buchungsart.WMSPlusbuchung,
								oArtikel.cLagerArtikel == "Y");

				// A receipt key above 0 marks success; only then is history written and the form
				// reset for the next posting.
				if (oWarenlagereingang.kWarenLagerEingang > 0)
				{
					erstelleHistoryEintrag(cArtNr, tbMenge.Text, e.Value, DateTime.Now, tbCharge.Text,
						(int)cylatroBuchungsartBase.Buchungsart.WMSPlusbuchung, dtMHD.Text, GlobalWMS.Instance.AngemeldeterBenutzer.cName);
					neueBuchung();
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000008), WMS.Controls.MessageType.Success);
				}
				else
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000025), WMS.Controls.MessageType.Error);
				}

			}
			else
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(202000026), WMS.Controls.MessageType.Error);
			}
		}

		//Buchung ausführen
		private void Button_Buchen_Click(object sender, RoutedEventArgs e)
		{
			if (kArtikel > 0)
			{
				// An empty quantity defaults to 1.
				if (tbMenge.Text.Trim().Length == 0)
					tbMenge.Text = "1";

                decimal fAnzahlCurrent;
                // Unparseable text leaves 0, which the next check rejects.
                decimal.TryParse(tbMenge.Text.Trim(), out fAnzahlCurrent);

				if (fAnzahlCurrent <= 0)
				{
					ShowMessage("Die Menge muß größer als 0 sein.", MessageType.Error);
					return;
				}

				if (this.cLagerArtikel == "Y" && GlobalWMS.Instance.checkLicence(melveFen.Classes.License.Config.Applications.WMS_x_Installation) == false)
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(203000198), MessageType.Error);
					return;
				}

				if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstKommentarPflichtPlusbuchung && tbKommentar.Text.Length == 0)
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(203000711), MessageType.Error);
					fr.SetFocus(tbKommentar);
					return;
                }

				// A visible Charge or MHD input is refused while its warehouse option is not 1;
				// this is checked before the blank-field checks.
				if (this.tbCharge.Visibility == Visibility.Visible && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000064), MessageType.Error);
					return;
				}

				if (this.dtMHD.Visibility == Visibility.Visible && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000063), MessageType.Error);
					return;
				}

				if (this.tbCharge.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(tbCharge.Text))
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000027), MessageType.Error);
					return;
				}

				if (this.dtMHD.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(dtMHD.Text))
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000028), MessageType.Error);
					return;
				}

				if (this.dtMHD.Visibility == Visibility.Visible && !String.IsNullOrWhiteSpace(dtMHD.Text))
				{
					DateTime dMHD;
				    // The MHD must parse and also pass IsValidSqlDatetime; otherwise a message
				    // dialog is shown and posting stops.
				    if (DateTime.TryParse(dtMHD.Text.Trim(), out dMHD) && GlobalWMS.Instance.IsValidSqlDatetime(dtMHD.Text.Trim()))
				    {
				        // With nAbgelaufenesMHDNichtEinbuchen at 1, a date before today is refused
				        // and logged to history. Otherwise the user is asked, and "No" stops
				        // posting.
				        if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nAbgelaufenesMHDNichtEinbuchen == 1)
				        {
				            //MHD abgelaufen nicht bebuchen
				            if (dMHD.Date < DateTime.Now.Date)
				            {
				                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000482), dMHD.ToShortDateString(), cArtNr), MessageType.Error, true);
				                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000482), dMHD.ToShortDateString(), cArtNr), DateTime.Now, zenreNoBase.Typ.PlusBuchung, true);
				                return;
				            }
				        }
				        else
				        {
				            if (dMHD.Date < DateTime.Now.Date)
				            {
				                cylatroMessageControl msg = new cylatroMessageControl();
				                msg.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(202000089),
				                    GlobalWMS.Instance.getFehlertext(202000090), null, null, "", "", "", true, false, null);
				                // MHD abgelaufen
				                if (fr.ShowDialog(msg, false, 250) == ModalUserControl.ModalDialogResult.No)
				                    return;
				            }
				        }
						// Rewrites the input in short date form, so the receipt and the history
						// entry use one format.
						dtMHD.Text = dMHD.ToShortDateString();
					}
				    else
				    {
				        var msg = new cylatroMessageControl();
				        msg.InitControl(cylatroMessageControl.ControlMode.Nachricht, GlobalWMS.Instance.getFehlertext(201000034),
				            GlobalWMS.Instance.getFehlertext(201000035), null, null, "", "", "", false, false, null);
				        fr.ShowDialog(msg, false, 300);
				        return;
				    }
				    
				}


				// Posting happens only after a bin is chosen, in oPlusBuchung_cylatroLagerPlatzClosed,
				// so every check above runs before the bin dialog opens.
				var oLagerplatz = new cylatroLagerplatz(fr, kArtikel, cylatroLagerplatz.DialogOpenMode.Intern);
				oLagerplatz.cylatroLagerplatzClosed += oPlusBuchung_cylatroLagerPlatzClosed;
				ShowOverlay(oLagerplatz, true, 750);
				return;
			}

			// Reached only when no article is selected.
			ShowMessage(GlobalWMS.Instance.getFehlertext(202000029), MessageType.Error);
		}

		private void tbMenge_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Clearing tbMenge inside this handler raises it again with empty text, which then
			// reaches pruefeEingaben.
			if (decimal.TryParse(tbMenge.Text, out this.fAnzahl) == true)
			{
				// For example, 2.5 with cTeilbar "N" fails the modulo test, so the box is cleared
				// with error 203000038.
				if (this.cTeilbar != "Y" || this.cLagerArtikel == "Y")
				{
					try
					{
						if (this.fAnzahl % 1 != 0)
						{
							fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000038), MessageType.Error);
							tbMenge.Text = "";
							return;
						}
					}
					catch (Exception)
					{
						fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
						tbMenge.Text = "";
						return;
					}
				}

				long groesse;
                // Takes the text before the first comma as the integer part; values above
                // 999999999 are refused.
                long.TryParse(tbMenge.Text.Trim().Split(new char[] { ',' })[0], out groesse);

				if (groesse > 999999999)
				{
					fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
					tbMenge.Text = "";
					return;
				}
				else
				{
				    long checkUebergeben;
                    long.TryParse(tbMenge.Text.Trim().Split(new char[] { ',' })[0], out checkUebergeben);
				    double checkDouble;
                    double.TryParse(tbMenge.Text.Trim(), out checkDouble);
				    // A value with a fraction is rounded to 4 decimals. The handler is detached
				    // while writing back, so the write does not reenter it. Focus moves to
				    // tbArtikelNr only when rounding changed the value.
				    if (checkDouble > checkUebergeben)
				    {
				        double d = Math.Round(checkDouble, 4);
				        bool verschoben = checkDouble != d;
				        tbMenge.TextChanged -= this.tbMenge_TextChanged;
				        tbMenge.Text = d.ToString();
				        tbMenge.TextChanged += this.tbMenge_TextChanged;
				        if (verschoben)
				        {
				            tbArtikelNr.Focus();
				            fr.SetFocus(tbArtikelNr);
				        }
				    }
				}
			}
			else if (tbMenge.Text.Length > 0)
			{
				fr.ShowMessage(GlobalWMS.Instance.getFehlertext(203000687), MessageType.Error);
				tbMenge.Text = "";
				return;
			}

			this.pruefeEingaben(false);
		}

		private void lvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.lvArtikel.SelectedItem != null)
			{
				// HandledEvents is set on both inputs while their text is reset and cleared again
				// once the row is loaded.
				tbCharge.HandledEvents = true;
				dtMHD.HandledEvents = true;


				cylatroObject Element = (cylatroObject)lvArtikel.SelectedItem;
				// An nCharge of "0" hides the Charge input. The flag is assigned after clearing
				// the text, so it ends up true only when the input is hidden.
				tbCharge.Visibility = (Element.GetStringOrDefault("nCharge") == "0") ? Visibility.Collapsed : Visibility.Visible;
				tbCharge.Text = "";
				this.bChargeOK = tbCharge.Visibility == Visibility.Collapsed;

				dtMHD.Visibility = (Element.GetStringOrDefault("nMHD") == "0") ? Visibility.Collapsed : Visibility.Visible;
				dtMHD.Text = "";
				this.bMHDOK = dtMHD.Visibility == Visibility.Collapsed;

				// A missing kArtikel gives -1, which leaves the book button disabled.
				this.kArtikel = Element.GetInt32OrDefault("kArtikel", -1);
				this.cArtNr = Element.GetStringOrDefault("cArtNr");
				this.cTeilbar = Element.GetStringOrDefault("cTeilbar");
				this.cLagerArtikel = Element.GetStringOrDefault("cLagerArtikel");

				ArtikelDetails.Artikel = this.kArtikel;
				ArtikelDetails.Visibility = Visibility.Visible;
				dtMHD.HandledEvents = false;
				tbCharge.HandledEvents = false;
				tbMenge.Focus();
			}
			else
			{
				// With no selection the state returns to its start values and the button is
				// disabled.
				this.kArtikel = 0;
				this.cArtNr = string.Empty;
				ArtikelDetails.Artikel = this.kArtikel;
				ArtikelDetails.Visibility = Visibility.Collapsed;
				this.btBuchung.IsEnabled = false;
				this.bChargeOK = true;
				this.bMHDOK = true;
			}

			this.pruefeEingaben();
		}

		private void dtMHD_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Marks MHD as filled whenever the text is not blank; the input's visibility is not
			// checked here.
			this.bMHDOK = !string.IsNullOrWhiteSpace(dtMHD.Text);
			this.pruefeEingaben(false);
		}

		private void tbCharge_TextChanged(object sender, TextChangedEventArgs e)
		{
			this.bChargeOK = !string.IsNullOrWhiteSpace(tbCharge.Text);
			this.pruefeEingaben(false);
		}

		private void tbArtikelNr_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			// Every keystroke drops the current selection before the list is rebuilt or emptied.
			lvArtikel.gvMain.UnselectAll();
			if (String.IsNullOrWhiteSpace(tbArtikelNr.Text))
			{
				// Empty text empties the list and hides both inputs; their flags are reset to true
				// so they no longer block the button.
				lvArtikel.Initialize("", "", 120, true);
				dtMHD.Text = "";
				dtMHD.Visibility = Visibility.Collapsed;
				tbCharge.Text = "";
				tbCharge.Visibility = Visibility.Collapsed;
				bChargeOK = true;
				bMHDOK = true;
			}
			else
			{
				// Clears the stale selection first, because the new query may no longer contain
				// that article.
				this.kArtikel = 0;
				this.cArtNr = String.Empty;
				ArtikelDetails.Artikel = kArtikel;
				ArtikelDetails.Visibility = Visibility.Collapsed;

				loadArtikel();
			}

		}

		private void baseView_Loaded(object sender, RoutedEventArgs e)
		{
			tbArtikelNr.Focus();
			fr.SetFocus(tbArtikelNr);
		}

		private void lvArtikel_DataLoaded(object sender, EventArgs e)
		{
			// No rows for non-empty text shows error 202000030 and resets the selection state.
			if (((Controls.Base.VirtualListView)sender).VirtualListSize == 0 && !String.IsNullOrWhiteSpace(tbArtikelNr.Text))
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(202000030), MessageType.Error);
				kArtikel = 0;
				this.cArtNr = String.Empty;
				ArtikelDetails.Artikel = kArtikel;
				ArtikelDetails.Visibility = Visibility.Collapsed;
				tbCharge.Visibility = Visibility.Collapsed;
				dtMHD.Visibility = Visibility.Collapsed;
				bChargeOK = true;
				bMHDOK = true;
			}
			else if (((Controls.Base.VirtualListView)sender).VirtualListSize > 0)
			{
				HideMessage();
				if (((Controls.Base.VirtualListView)sender).VirtualListSize > 0)
				{
					// When the text matched a package EAN or UPC, the first row carries its
					// package quantity, which prefills tbMenge.
					var oGebinde = ((Controls.Base.VirtualListView)sender).cylatroObjects[0].GetStringOrDefault("SELGebindeAnzahl");
                    double fAnzahlGebinde;
                    double.TryParse(oGebinde, out fAnzahlGebinde);
                    if (fAnzahlGebinde > 0)
						this.tbMenge.Text = fAnzahlGebinde.ToString();
				}

				if (((Controls.Base.VirtualListView)sender).VirtualListSize == 1)
				{
					// A single result is selected automatically, which runs
					// lvArtikel_SelectionChanged.
					this.lvArtikel.SelectedIndex = 0;
				}
			}

			pruefeEingaben();
		}

		private void lvArtikel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			tbMenge.Focus();
		}

		private void cmArtikelKopieren(object sender, RoutedEventArgs e)
		{
			// Copies the article number of the selected row to the clipboard.
			if (this.lvArtikel.SelectedItem != null)
			{
				var temp = (cylatroObject)this.lvArtikel.SelectedItem;
				System.Windows.Clipboard.SetText(
							temp.GetStringOrDefault("cArtNr"));
			}
		}
	}
}
