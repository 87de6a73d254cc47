/*
 * Provides a modal WPF form that either creates a new warehouse storage location or edits an
 * existing one, and the constructor that runs decides which. Both constructors fill the type and
 * status comboboxes. The edit constructor then copies the record into the fields and lists the
 * stock that is currently on the location. Saving checks the name, its uniqueness within the
 * current warehouse, the status change, the weight, the sort value and the priority, writes the
 * record, and may set or clear it as the warehouse's receiving location. Deleting runs a chain of
 * checks, asks for confirmation, calls a stored procedure and reads the record back. Closing after
 * an edit, a cancel or a delete raises cylatroLagerplatzClosed.
 */
using prireTec.classes.solsaTec;
using lanvaFen.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WMS.Controls;
using WMS.Core;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Summary description for WarenlagerplatzAnlegen
    /// </summary>
    public partial class WarenlagerplatzAnlegen : ModalUserControl
    {
		public delegate void cylatroWarenlagerplatzAnlegenEventHandler(cylatroWarenlagerplatzAnlegenClosed e);
		/// <summary>
		/// Raised with the saved location's name and key after a successful edit, and with an empty
		/// name and key 0 when the form closes through cancel or delete. A new-mode save does not
		/// raise it.
		/// </summary>
		public event cylatroLagerplatzClosedEventHandler cylatroLagerplatzClosed;
		/// <summary>
		/// Does nothing when no handler is attached, so the form can close without a subscriber.
		/// </summary>
		protected void ONjtlLagerplatzClosed(cylatroLagerplatzClosed e)
		{
			if (cylatroLagerplatzClosed != null)
			{
				cylatroLagerplatzClosed(e);
			}
		}

		/// <summary>
		/// Event argument type that carries a location name and its primary key, read back through
		/// Value and ValuePK.
		/// </summary>
		public class cylatroWarenlagerplatzAnlegenClosed : EventArgs
		{
			private string cWarenlagerPlatz;
			private int kWarenlagerPlatz;

			public string Value { get { return cWarenlagerPlatz; } }
			public int ValuePK { get { return kWarenlagerPlatz; } }

			public cylatroWarenlagerplatzAnlegenClosed(string cWarenlagerPlatz, int kWarenlagerPlatz)
			{
				this.cWarenlagerPlatz = cWarenlagerPlatz;
				this.kWarenlagerPlatz = kWarenlagerPlatz;
			}
		}

		/// <summary>
		/// Set only by the constructors. It also controls which types fillComboboxes offers and
		/// which checks btSpeichern_Click applies.
		/// </summary>
		int nMode; //0=neuanlage; 1=bearbeiten
		/// <summary>
		/// Status the record had when the edit form opened. It is set only when a status combobox
		/// item matched. Otherwise, and always in new mode, it keeps the enum's default value. The
		/// status rules in btSpeichern_Click compare the chosen status against it.
		/// </summary>
		cylatroWarenlagerplatzBase.Status nOriginStatus;
		/// <summary>
		/// In edit mode this is the record passed in. In new mode it is null until the first valid
		/// save, when btSpeichern_Click replaces it with the empty lookup object for the new name.
		/// </summary>
		cylatroWarenlagerplatz oWarenLagerPlatz;

		/// <summary>
		/// Returns Visible only in edit mode (nMode 1) and Hidden otherwise, because only an
		/// existing location can already hold articles.
		/// </summary>
		public Visibility cShowArticle
		{
			get
			{
				if (nMode != 1)
					return Visibility.Hidden;
				else
					return Visibility.Visible;
			}
		}

        /// <summary>
        /// New-location constructor. nMode must be 0 before fillComboboxes runs, so that every
        /// location type is offered. The delete button is hidden because no record exists yet.
        /// </summary>
        public WarenlagerplatzAnlegen(MainView oMain)
            : base(oMain)
        {
            nMode = 0;
            this.InitializeComponent();
            // Insert code required on object creation below this point.
            lvStellplaetzePos.ConfigurationElementId = 361;
            Header.Title = GlobalWMS.Instance.getFehlertext(203000369);
            initGuiTexte();

            btSpeichern.IsEnabled = true;

            btPlatzloeschen.Visibility = Visibility.Hidden;
			this.fillComboboxes();
        }

		/// <summary>
		/// Edit constructor. The order matters: oWarenLagerPlatz must be assigned before
		/// CheckIfPlatztypReadOnly reads it. That check must run before fillComboboxes, which adds
		/// every type when the combobox is disabled and only the allowed switch targets when it is
		/// not.
		/// </summary>
		public WarenlagerplatzAnlegen(MainView oMain, cylatroWarenlagerplatz oWarenlagerplatz)
			: base(oMain)
		{
			nMode = 1;
			this.InitializeComponent();
			// Insert code required on object creation below this point.
			lvStellplaetzePos.ConfigurationElementId = 361;
			this.oWarenLagerPlatz = oWarenlagerplatz;
			Header.Title = GlobalWMS.Instance.getFehlertext(203000368);
			initGuiTexte();

			btSpeichern.IsEnabled = true;

			//Der Platztyp für Retourenplätze darf nicht geändert werden.
			CheckIfPlatztypReadOnly();

			//comboboxen befüllen
			this.fillComboboxes();
            // The batch and best-before columns stay visible only when the warehouse option is
            // exactly 1.
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nChargen != 1)
				lvStellplaetzePos.HideHeader("cChargenNr");
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nMHD != 1)
				lvStellplaetzePos.HideHeader("dMHD");

			tbPlatzOne.Text = oWarenlagerplatz.cName;
			// ToString uses the current culture, and btSpeichern_Click parses the weight back with
			// the same culture, so an unchanged value round-trips.
			tbGewicht.Text = oWarenlagerplatz.fGewichtMax.ToString();
			tbSort.Text = oWarenlagerplatz.nSort.ToString();
			tbPrio.Text = oWarenlagerplatz.nPrio.ToString();
			// The document is cleared first so that the box holds only the stored comment, and the
			// comment is not appended to existing content.
			tbKommentar.Document.Blocks.Clear();
			tbKommentar.Document.Blocks.Add(new Paragraph(new Run(oWarenlagerplatz.cKommentar)));
			cbGesperrt.IsChecked = oWarenlagerplatz.nGesperrt == 1;

			if (oWarenlagerplatz.kWarenLagerPlatzTyp > 0)
			{
				// Selects the first item whose string value equals the type's integer. If
				// fillComboboxes filtered that type out, nothing matches and index 0 stays
				// selected.
				foreach (ComboBoxItem oItem in cbPlatztyp.Items.Cast<ComboBoxItem>().Where(oItem2 => oItem2.Value == ((int)oWarenlagerplatz.kWarenLagerPlatzTyp).ToString()))
				{
					cbPlatztyp.SelectedItem = oItem;
					break;
				}
			}

			// A status of 0 skips this block. Index 0, value "0", is already selected from
			// fillComboboxes.
			if (oWarenlagerplatz.nStatus > 0)
			{
				foreach (ComboBoxItem oItem in cbStatus.Items)
				{
					if (oItem.Value == ((int)oWarenlagerplatz.nStatus).ToString())
					{
						cbStatus.SelectedItem = oItem;
						nOriginStatus = oWarenlagerplatz.nStatus;
						// A location in inventory gets its status combobox disabled, so the status
						// cannot be changed here while the count is running.
						cbStatus.IsEnabled = oWarenlagerplatz.nStatus != cylatroWarenlagerplatzBase.Status.InInventur;
						break;
					}
				}
			}

			//Stellplatzinhalt laden
			loadStellplatzPos(oWarenlagerplatz.kWarenLagerPlatz);

			// The picking cart named "In Bearbeitung" keeps its status, lock flag and name fixed.
			// btPlatzloeschen_Click also refuses to delete it.
			if (oWarenLagerPlatz.kWarenLagerPlatzTyp == cylatroWarenlagerplatzBase.Platztyp.Kommissionierwagen && oWarenLagerPlatz.cName == "In Bearbeitung")
			{
				cbStatus.IsEnabled = false;
				cbGesperrt.IsEnabled = false;
				tbPlatzOne.IsEnabled = false;
			}
		}

		/// <summary>
		/// Disables the type combobox when the location has one of five system types, so those
		/// locations cannot be changed into another type. The comment in the constructor names only
		/// one of the five.
		/// </summary>
		private void CheckIfPlatztypReadOnly()
		{
			if (new[]
				   {
					   cylatroWarenlagerplatzBase.Platztyp.Eingangsplatz,
					   cylatroWarenlagerplatzBase.Platztyp.Umlagerungsplatz,
					   cylatroWarenlagerplatzBase.Platztyp.Kommissionierwagen,
					   cylatroWarenlagerplatzBase.Platztyp.Boxenplatz,
					   cylatroWarenlagerplatzBase.Platztyp.Retourenplatz
				   }.Contains(oWarenLagerPlatz.kWarenLagerPlatzTyp))
			{
				cbPlatztyp.IsEnabled = false;
			}
		}

		//sprachtexte
		private void initGuiTexte()
        {
			// Every label and button text comes from getFehlertext by numeric text id. Changing a
			// caption means changing the text entry, not this code.
			lLagerplatzName.Text = GlobalWMS.Instance.getFehlertext(203000375);
			lPlatztyp.Text = GlobalWMS.Instance.getFehlertext(203000376);
			lStatus.Text = GlobalWMS.Instance.getFehlertext(203000377);
			lKommentar.Text = GlobalWMS.Instance.getFehlertext(203000378);
			lMaxGew.Text = GlobalWMS.Instance.getFehlertext(203000379);
			lSortNum.Text = GlobalWMS.Instance.getFehlertext(203000383);
			btSpeichern.Content = GlobalWMS.Instance.getFehlertext(203000384);
			btAbbruch.Content = GlobalWMS.Instance.getFehlertext(203000385);
        }

		/// <summary>
		/// Lists what is on the location. Receipts with a current quantity above 0 are grouped per
		/// article, batch and best-before date, and their current and reserved quantities are
		/// summed. The article name comes from the standard language with kPlattform 1. A
		/// best-before date equal to 1753-01-01, the SQL Server datetime minimum, is shown as an
		/// empty string. The key is an int, so only digits are formatted into the SQL. The row
		/// count is used later to decide whether the location may be set to the Gesperrt status.
		/// </summary>
		private void loadStellplatzPos(int kWarenlagerPlatz)
		{
			//was liegt schon auf dem Stellplatz
            string cSQL = string.Format(@"    SELECT tArtikel.kArtikel, tArtikel.cArtNr, tArtikel.cEinheit, tArtikelBeschreibung.cName, tArtikel.cBarcode, ISNULL(tWarenLagerEingang.cChargenNr,'') AS  cChargenNr, 
                                               CASE CONVERT(datetime,tWarenlagereingang.dmhd,104) WHEN CONVERT(datetime, '1753-1-1')
                                               THEN '' else CAST(CONVERT(datetime,tWarenlagereingang.dmhd,104) as varchar) END
                                               dMHD, 
                                               CONVERT(FLOAT,isnull(SUM(fAnzahlAktuell),0)) as fAnzahlAkt, isnull(SUM(fAnzahlReserviertPickpos),0) as fAnzahlReserviert,
                                               CONVERT(FLOAT,ISNULL(SUM(fAnzahlReserviertPickpos),0)) cReserviert
                                                FROM tWarenLagerPlatz
                                                JOIN tWarenLagerEingang ON (tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz and tWarenLagerEingang.fAnzahlAktuell > 0)
                                                JOIN vWMSArtikel tArtikel ON (tArtikel.kArtikel = tWarenLagerEingang.kArtikel)
                                                JOIN tSpracheUsed ON 1=1 AND tSpracheUsed.nStandard = 1
                                                JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
                                                WHERE tWarenLagerPlatz.kwarenlagerplatz = {0}
                                                GROUP BY  tArtikel.kArtikel, tArtikel.cArtNr, tArtikelBeschreibung.cName, tArtikel.cEinheit, tArtikel.cBarcode, 
										        ISNULL(tWarenLagerEingang.cChargenNr,'') ,
									            CONVERT(datetime,tWArenlagereingang.dmhd,104) ", kWarenlagerPlatz);

			// The list is sorted ascending by article number.
			lvStellplaetzePos.Initialize(cSQL,"cArtNr",120,true, ListSortDirection.Ascending);
		}
		/// <summary>
		/// filLComboboxes: combobox Optionen eintragen
		/// </summary>
		private void fillComboboxes()
		{
			// Every type row in the database becomes an item with its name as the text and its key
			// as the value.
			List<ComboBoxItem> lstComboboxItems = new List<ComboBoxItem>();
		    cylatroWarenlagerplatztypList platztypList = new cylatroWarenlagerplatztypList();
            platztypList.fillListFromDB("select * from twarenlagerplatztyp");
			lstComboboxItems.AddRange(from cylatroWarenlagerplatztyp oWarenlagerplatztyp in platztypList
									   select new ComboBoxItem(oWarenlagerplatztyp.cName,
									   oWarenlagerplatztyp.kWarenLagerPlatzTyp.ToString()));

			foreach (ComboBoxItem t in lstComboboxItems)
			{
				// In new mode every type is added. A disabled combobox means a system type, so
				// every type is added and the constructor can still show the current one.
				// Otherwise CheckIfPlatztypValid decides. If the location's type is in neither
				// list, no type item is added, and a later save leaves the type unchanged because
				// cbPlatztyp.Text is empty.
				if (nMode == 0 || cbPlatztyp.IsEnabled == false || CheckIfPlatztypValid(t))
				{
					cbPlatztyp.Items.Add(t);
				}
			}

			cbPlatztyp.SelectedIndex = 0;

			// The status values "0" to "3" are parsed in btSpeichern_Click and cast directly to
			// the Status enum, so their order has to match that enum.
			cbStatus.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000370), "0"));
			cbStatus.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000371), "1"));
			cbStatus.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000372), "2"));
			cbStatus.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000373), "3"));
			cbStatus.SelectedIndex = 0;
		}

        /// <summary>
        /// Prüfung ob der Platztyp für den bearbeiteten Platz wählbar ist
        /// </summary>
	    private bool CheckIfPlatztypValid(ComboBoxItem oItem)
	    {
	        // An edited location of one of the four ordinary types may switch only among those
	        // four. For example, a Regalplatz may become a Palettenplatz but not an Eingangsplatz.
	        // In new mode it returns false, but fillComboboxes never calls it then because the
	        // nMode == 0 test comes first.
	        if (nMode == 1)
	        {
	            if (new[]
	                {
	                    cylatroWarenlagerplatzBase.Platztyp.Regalplatz,
	                    cylatroWarenlagerplatzBase.Platztyp.Palettenplatz,
	                    cylatroWarenlagerplatzBase.Platztyp.Klaerplatz,
	                    cylatroWarenlagerplatzBase.Platztyp.LadenLokalplatz
	                }.Contains(oWarenLagerPlatz.kWarenLagerPlatzTyp))
	            {
	                return new[]
	                    {
	                        ((int) cylatroWarenlagerplatzBase.Platztyp.Regalplatz).ToString(),
	                        ((int) cylatroWarenlagerplatzBase.Platztyp.Palettenplatz).ToString(),
	                        ((int) cylatroWarenlagerplatzBase.Platztyp.Klaerplatz).ToString(),
	                        ((int) cylatroWarenlagerplatzBase.Platztyp.LadenLokalplatz).ToString()
	                    }.Contains(oItem.Value);
	            }

	        }

	        return false;
	    }

	    //Eingabefelder zurücksetzen
		private void InitMask()
		{


			tbPlatzOne.Text = "";
			tbGewicht.Text = "";
			tbSort.Text = "";
			tbPrio.Text = "";
			tbKommentar.Document.Blocks.Clear();

			btSpeichern.IsEnabled = true;
		}

		private void btSpeichern_Click(object sender, RoutedEventArgs e)
		{
			int nParsedVal;

			#region Platz-Name check
			// Names longer than 50 characters after trimming are rejected.
			if (tbPlatzOne.Text.Trim().Length > 50)
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(202000214), MessageType.Error, false);
				PushHistory(GlobalWMS.Instance.getFehlertext(202000214),
							zenreNoBase.Typ.Fehler, true);
				btSpeichern.IsEnabled = true;
				return;
			}

			// A name containing an apostrophe is rejected.
			if (tbPlatzOne.Text.Trim().Contains("'"))
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(203000683), MessageType.Error, false);
				PushHistory(GlobalWMS.Instance.getFehlertext(203000683),
							zenreNoBase.Typ.Fehler, true);
				btSpeichern.IsEnabled = true;
				return;
			}

			if (string.IsNullOrEmpty(tbPlatzOne.Text.Trim()))
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(203000173), MessageType.Error, false);
				PushHistory(GlobalWMS.Instance.getFehlertext(203000173),
							DateTime.Now,
							zenreNoBase.Typ.Fehler, true);
				return;
			}
			#endregion

			btSpeichern.IsEnabled = false;

			#region Platz-State checks

			// The name lookup runs when creating, or when an edit changes the name. Keeping "A-01"
			// as "A-01" skips it, so the record does not collide with itself. The nMode == 0 test
			// also matters after a previous create in the same form, because oWarenLagerPlatz then
			// already holds that saved record.
			if (nMode == 0 || oWarenLagerPlatz == null || oWarenLagerPlatz.cName != tbPlatzOne.Text.Trim())
			{
				cylatroWarenlagerplatz oCheckWarenlagerPlatz = new cylatroWarenlagerplatz();
				oCheckWarenlagerPlatz.fillByWarenLagerPlatzNurLagerplatz(tbPlatzOne.Text.Trim(), GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
				// A key above 0 means another location in this warehouse already has the name.
				if (oCheckWarenlagerPlatz.kWarenLagerPlatz > 0)
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(203000174), MessageType.Error, false);
					PushHistory(
						string.Format(GlobalWMS.Instance.getFehlertext(203000174), DateTime.Now),
						zenreNoBase.Typ.Fehler, true);
					btSpeichern.IsEnabled = true;
					return;
				}
                else if (nMode == 0)
                    oWarenLagerPlatz = oCheckWarenlagerPlatz;
			}

			// An edit whose record has key 0 is refused.
			if (nMode == 1 && oWarenLagerPlatz.kWarenLagerPlatz == 0)
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(203000178), MessageType.Error, false);
				PushHistory(GlobalWMS.Instance.getFehlertext(203000178), DateTime.Now,
							zenreNoBase.Typ.Fehler, true);
				btSpeichern.IsEnabled = true;
				return;
			}

            oWarenLagerPlatz.cName = tbPlatzOne.Text.Trim();

			#region Platztyp
			// When the selected value does not parse, TryParse yields 0 and the type becomes the
			// enum value 0.
			if (cbPlatztyp.Text.Trim().Length > 0)
			{
				Int32.TryParse(((ComboBoxItem) cbPlatztyp.SelectedItem).Value, out nParsedVal);
				oWarenLagerPlatz.kWarenLagerPlatzTyp = (cylatroWarenlagerplatzBase.Platztyp) nParsedVal;
			}
			#endregion

            #region gesperrt
            oWarenLagerPlatz.nGesperrt = (cbGesperrt.IsChecked == true) ? 1 : 0;
			// A Klaerplatz is always saved as locked, whatever the checkbox says.
			if (oWarenLagerPlatz.kWarenLagerPlatzTyp == cylatroWarenlagerplatzBase.Platztyp.Klaerplatz)
				oWarenLagerPlatz.nGesperrt = 1;
			#endregion
			#region Status

			if (cbStatus.Text.Trim().Length > 0)
			{
				Int32.TryParse(((ComboBoxItem)cbStatus.SelectedItem).Value, out nParsedVal);
				//Status Inventur auf verfuegbar/aktuive id 0 darf nur gesetzt werden wenn bereits vorher in inventur.. und nur von dort wenn nicht als bearbeitung markiert ist
				if (nParsedVal == (int)cylatroWarenlagerplatzBase.Status.InInventur && nOriginStatus != cylatroWarenlagerplatzBase.Status.InInventur)
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(203000180), MessageType.Error, false);
					PushHistory(GlobalWMS.Instance.getFehlertext(203000180), DateTime.Now,
							zenreNoBase.Typ.Fehler, true);
					btSpeichern.IsEnabled = true;
					return;
				}

				// The chain is exclusive. Leaving InInventur resets the three inventory fields and
				// skips the Gesperrt and Kommissioniersperre checks, so inventory to Gesperrt
				// needs no empty location.
				if (nOriginStatus == cylatroWarenlagerplatzBase.Status.InInventur && nParsedVal != (int)cylatroWarenlagerplatzBase.Status.InInventur)
				{
					oWarenLagerPlatz.kWmsInventur = 0;
					oWarenLagerPlatz.nPreInvStatus = 0;
					oWarenLagerPlatz.nInvGezaehlt = 0;
				}
				else if (nMode == 1 && nParsedVal == (int)cylatroWarenlagerplatzBase.Status.Gesperrt)
				{
					//Status "gesperrt" geht nur, wenn der Platz leer ist.
					if (lvStellplaetzePos.Items.Count > 0)
					{
						ShowMessage(GlobalWMS.Instance.getFehlertext(203000181), MessageType.Error, false);
						PushHistory(GlobalWMS.Instance.getFehlertext(203000181), DateTime.Now,
							zenreNoBase.Typ.Fehler, true);
						btSpeichern.IsEnabled = true;
						return;
					}
				}
				else if (nParsedVal == (int)cylatroWarenlagerplatzBase.Status.Kommissioniersperre && nOriginStatus != cylatroWarenlagerplatzBase.Status.Kommissioniersperre)
				{
					// Kommissioniersperre is refused while any receipt on the location is
					// reserved. In new mode the key passed here is still 0.
					var oWarenlagerEingangList = new cylatroWarenlagereingangList();
					oWarenlagerEingangList.fillByReservedArticleOnLocation(oWarenLagerPlatz.kWarenLagerPlatz);
					if (oWarenlagerEingangList.Count > 0)
					{
						ShowMessage(GlobalWMS.Instance.getFehlertext(203000182), MessageType.Error, false);
						PushHistory(GlobalWMS.Instance.getFehlertext(203000182), DateTime.Now,
							zenreNoBase.Typ.Fehler, true);
						btSpeichern.IsEnabled = true;
						return;
					}
				}
                oWarenLagerPlatz.nStatus = (cylatroWarenlagerplatzBase.Status)nParsedVal;
            }
			#endregion

			#region Gewicht check
			bool blErg = true;
			double fCheckVal;

			// An empty field counts as weight 0. Other text must parse as a double in the current
			// culture. For example, under a German culture "12,5" becomes 12.5, and "abc" fails.
			if (!double.TryParse(string.IsNullOrEmpty(tbGewicht.Text.Trim()) ? "0" : tbGewicht.Text.Trim(), out fCheckVal))
			{
				if (blErg) blErg = false;
			}

			if (!blErg)
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(203000175), MessageType.Error, false);
				PushHistory(GlobalWMS.Instance.getFehlertext(203000175), DateTime.Now, zenreNoBase.Typ.Fehler, true);
				btSpeichern.IsEnabled = true;
				return;
			}
            oWarenLagerPlatz.fGewichtMax = fCheckVal;
			#endregion


            #region sort
            // The length is checked before trimming. A field holding only spaces passes this test,
            // fails TryParse and is saved as 0. Any other unparsable text also becomes 0 without a
            // message. Priority below follows the same rule.
            if (tbSort.Text.Length > 0)
            {
                Int32.TryParse(tbSort.Text.Trim(), out nParsedVal);
                oWarenLagerPlatz.nSort = nParsedVal;
            }
            else oWarenLagerPlatz.nSort = 0;
 
            #endregion
            #region prio
            if (tbPrio.Text.Length > 0)
            {
                Int32.TryParse(tbPrio.Text.Trim(), out nParsedVal);
                oWarenLagerPlatz.nPrio = nParsedVal;
            }
            else oWarenLagerPlatz.nPrio = 0;
            #endregion
            //Warenlager zuweisen
            oWarenLagerPlatz.kWarenLager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;

            // TextRange returns the whole document text, including the paragraph's trailing line
            // break. Trimming removes it, and whitespace-only text is stored as null.
            string cKommentar = new TextRange(tbKommentar.Document.ContentStart, tbKommentar.Document.ContentEnd).Text;
            if (!String.IsNullOrEmpty(cKommentar.Trim()))
                oWarenLagerPlatz.cKommentar = cKommentar.Trim();
            else oWarenLagerPlatz.SetValue("cKommentar", null);
            
			//alle datenfelder abgearbeitet... speichern
            if(nMode == 1) 
                oWarenLagerPlatz.FilledFromDB = true;
            // In edit mode the record is flagged FilledFromDB before Save. In new mode the flag is
            // left as the lookup object set it.
            oWarenLagerPlatz.Save();

            //Soll der Platz ein Wareneingangsplatz werden und entspricht er damit auch der Lagerinstanz-Einstellung
            if (oWarenLagerPlatz.kWarenLagerPlatzTyp == cylatroWarenlagerplatzBase.Platztyp.Eingangsplatz)
			{
				// The options are reread from the database before deciding. The first test
				// compares against the cached global options, while the second uses the freshly
				// loaded copy.
				cylatroWarenlageroptionen oCylatroWarenlageroption = new cylatroWarenlageroptionen();
				oCylatroWarenlageroption.fillByWarenlager(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
				// An edited receiving location that leaves Verfuegbar stops being the warehouse's
				// receiving location, in the database and in the global cache alike. Otherwise, if
				// no receiving location is configured, this one becomes it. When another location
				// is already configured, nothing changes.
				if (nMode == 1 && oWarenLagerPlatz.nStatus != cylatroWarenlagerplatzBase.Status.Verfuegbar && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.kWarenLagerPlatzEingang == oWarenLagerPlatz.kWarenLagerPlatz)
				{
					oCylatroWarenlageroption.kWarenLagerPlatzEingang = 0;
					oCylatroWarenlageroption.Save();
                    //Chaos vermeiden
					GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.kWarenLagerPlatzEingang = 0;
                    GlobalWMS.Instance.WarenlagerPlatz_WE = null;
				}
                else if (oCylatroWarenlageroption.kWarenLagerPlatzEingang == 0)
				{
					oCylatroWarenlageroption.kWarenLagerPlatzEingang = oWarenLagerPlatz.kWarenLagerPlatz;
					oCylatroWarenlageroption.Save();
					//Chaos vermeiden
                    GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.kWarenLagerPlatzEingang=oWarenLagerPlatz.kWarenLagerPlatz;
                    GlobalWMS.Instance.WarenlagerPlatz_WE = oWarenLagerPlatz;
				}
			}


			// A key above 0 after Save is taken as success. A create clears the mask and keeps the
			// form open for the next location. An edit closes the overlay and reports name and key
			// through cylatroLagerplatzClosed.
			if (oWarenLagerPlatz.kWarenLagerPlatz > 0)
			{
				if (nMode == 0)
				{
					ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(203000176), tbPlatzOne.Text.Trim()),
								MessageType.Success, false);
					PushHistory(
						String.Format(GlobalWMS.Instance.getFehlertext(203000176), tbPlatzOne.Text.Trim()), DateTime.Now,
						zenreNoBase.Typ.Fehler, true);
					InitMask();
				}
				else if (nMode == 1)
				{
					ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(203000179), tbPlatzOne.Text.Trim()),
								MessageType.Success, false);
					PushHistory(
						String.Format(GlobalWMS.Instance.getFehlertext(203000179), tbPlatzOne.Text.Trim()), DateTime.Now,
						zenreNoBase.Typ.Fehler, true);

					HideOverlay(false);
					ONjtlLagerplatzClosed(new cylatroLagerplatzClosed(oWarenLagerPlatz.cName, oWarenLagerPlatz.kWarenLagerPlatz));
				}
			}
			else
			{
				ShowMessage(String.Format(GlobalWMS.Instance.getFehlertext(203000177), tbPlatzOne.Text.Trim()),
							MessageType.Error, false);
				PushHistory(
					String.Format(GlobalWMS.Instance.getFehlertext(203000177), tbPlatzOne.Text.Trim()), DateTime.Now,
					zenreNoBase.Typ.Fehler, true);
				btSpeichern.IsEnabled = true;
			}
			return;
		}
		#endregion

		private void btAbbruch_Click(object sender, RoutedEventArgs e)
		{
			CloseDialog();
		}

		/// <summary>
		/// Reports an empty name and key 0 to subscribers, then hides the overlay. Cancel and a
		/// completed delete both close this way.
		/// </summary>
		private void CloseDialog()
		{
			ONjtlLagerplatzClosed(new cylatroLagerplatzClosed("", 0));
			HideOverlay(false);
		}

        /// <summary>
        /// Deletion runs only when every check passes, in this order: status Verfuegbar, no stock,
        /// not the protected picking cart, and not the last receiving location when scanner
        /// receiving is on. Then confirmation, the stored procedure and a read-back follow.
        /// </summary>
        private void btPlatzloeschen_Click(object sender, RoutedEventArgs e)
        {

            //step 1 prüfen ob Platz im Status aktiv ist, sonst fehler
            if (oWarenLagerPlatz.nStatus != cylatroWarenlagerplatzBase.Status.Verfuegbar)
            {
                ShowMessage("Platz kann nur im status \"Aktiv\" gelöscht werden", MessageType.Error, false);
                return;
            }

            //step 2 prüfen ob bestand vorhanden ist, falls ja, Fehler
            if (!cylatroWarenlagerplatz.IsDeleteAble(oWarenLagerPlatz.kWarenLagerPlatz))
            {
                ShowMessage("Auf dem Platz befindet sich noch Bestand, solange kann der Platz nicht gelöscht werden.", MessageType.Error,false);
                return;
            }

            //step 3 prüfen ob Platz der Kommissionierwagen "In Bearbeitung" ist, dieser darf nicht gelöscht werden
            if (oWarenLagerPlatz.kWarenLagerPlatzTyp == cylatroWarenlagerplatzBase.Platztyp.Kommissionierwagen &&
                oWarenLagerPlatz.cName == "In Bearbeitung")
            {
                ShowMessage("Dieser Platz darf nicht gelöscht werden.", MessageType.Error, false);
                return;
            }

                //step 4 zusätzliche prüfung für wareneingang mit scanner, muss zumindesten bleiben
                if (oWarenLagerPlatz.kWarenLagerPlatzTyp == cylatroWarenlagerplatzBase.Platztyp.Eingangsplatz &&
                    GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstUseScannerImWE)
                {
                    // das Ergebnis ist mindestens 2.. sprich es existiert noch ein Wareneingang...... der Anzu kann nicht 0 sein
                    //wenn mit dem zu löschenden Platz e läuft leitzendlich die prüfung immer auf 1 raus... da der Platz gleich vielleicht gelöscht wird

                    if (cylatroWarenlagerplatzList.FindAll().Count(o => o.kWarenLagerPlatzTyp == cylatroWarenlagerplatzBase.Platztyp.Eingangsplatz && o.kWarenLager == GlobalWMS.Instance.cylatroWarenlager.kWarenLager) <= 1)
                    {
                        // The count includes the location being deleted. With two receiving
                        // locations in this warehouse one may go, and with one left the delete is
                        // refused.
                        ShowMessage(
                            "Dieser Platz darf nicht gelöscht werden. Es muß ein Wareneingangsplatz im System vorhanden sein, wenn der WE mit MDE bearbeitet wird.", MessageType.Error, false);
                    return;
                    }
                }

            //Step 5 nachfragen
            cylatroMessageControl usNative = new cylatroMessageControl();
            usNative.InitControl(cylatroMessageControl.ControlMode.Frage, "Platz löschen",
                                                                  String.Format("Soll der Platz {0} wirklich gelöscht werden?", oWarenLagerPlatz.cName),
                                                                  "Löschen",
                                                                  "Abbrechen");

            ModalDialogResult fr = ShowDialog(usNative, false);

            // Only an explicit No cancels. Any other dialog result goes on to delete.
            if (fr == ModalDialogResult.No)
            {
                return;
            }

            //Step 6 löschen
            StoredProcedures.spWarenLagerPlatzLöschen(oWarenLagerPlatz.kWarenLagerPlatz);

            //Step 7 prüfung
            cylatroWarenlagerplatz oTestPlatz = cylatroWarenlagerplatzList.FindByWarenLagerPlatz(oWarenLagerPlatz.kWarenLagerPlatz).
                FirstOrEmpty();
            
            // Success means the record is gone, so FirstOrEmpty yields key 0, or it is still there
            // with status Geloescht. Any other state is reported as a failure and the form stays
            // open.
            if (oTestPlatz.kWarenLagerPlatz>0 && oTestPlatz.nStatus != cylatroWarenlagerplatzBase.Status.Geloescht)
            {
                    ShowMessage(
                               String.Format("Unbakannter Fehler beim löschen des Platzes {0}. Platz kann nicht gelöscht werden.",
                                             oWarenLagerPlatz.cName), MessageType.Error, false);
                    PushHistory(
                        String.Format("Unbakannter Fehler beim löschen des Platzes {0}. Platz kann nicht gelöscht werden.", oWarenLagerPlatz.cName), DateTime.Now,
                        zenreNoBase.Typ.Fehler, true);
                    return;
             }

            //Step 8 abschließende meldung  
            ShowMessage(
                                String.Format("Platz {0} wurde aus dem Warenlager gelöscht.", oWarenLagerPlatz.cName),
                                MessageType.Success, false);
            PushHistory(
                String.Format("Platz {0} wurde aus dem Warenlager gelöscht.", oWarenLagerPlatz.cName), DateTime.Now,
                zenreNoBase.Typ.Fehler, true);
            CloseDialog();
            return;
        }

		/// <summary>
		/// Replaces the hint text with a description of the selected type. Clearing the document
		/// first makes a change of type replace the old hint instead of appending to it.
		/// </summary>
		private void cbPlatztyp_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (cbPlatztyp.SelectedItem != null)
			{
                int nParsedVal;
                // An unparsable value becomes 0. Any value without a case falls to default and
                // leaves the hint empty.
                int.TryParse(((ComboBoxItem)cbPlatztyp.SelectedItem).Value,out nParsedVal);
				var  kWaplatzTyp = (cylatroWarenlagerplatzBase.Platztyp)nParsedVal;

				tbPlatztypHint.Document.Blocks.Clear();

				switch (kWaplatzTyp)
				{
					case cylatroWarenlagerplatzBase.Platztyp.Klaerplatz:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Klärplätze haben die Besonderheit, dass auf Ihnen eingelagerte Ware nicht bei der Picklistenerstellung berücksichtigt wird. \r\n" +
							"Auch Online wird dieser Bestand nicht zum Verkauf angeboten. Er eignet sich deshalb insbesondere für Reklamationen, Retouren und Garantiefälle.")));
						break;
					case cylatroWarenlagerplatzBase.Platztyp.Eingangsplatz:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Wareneingangsplätze werden dazu verwendet, um eine Lieferantenbestellung in das Warenlager zu überführen und die bestellten Artikel dann per Contoso-Lager MobileApp auf die einzelnen Lagerplätze zu verbringen.")));
						break;
					case cylatroWarenlagerplatzBase.Platztyp.Regalplatz:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Regalplätze sind die Lagerplätze auf denen die bestandsführenden Artikel eingelagert sind. \r\n" +
							"Bei der Erstellung von Picklisten werden nur Waren von Regal- und Palettenplätzen, sowie optional Wareneingangs- und Ladenlokalplätzen beachtet.")));
						break;
					case cylatroWarenlagerplatzBase.Platztyp.Palettenplatz:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Palettenplätze eignen sich wie Regalplätze als Lagerplätze auf denen die bestandsführenden Artikel eingelagert sind." +
							" Bei der Erstellung von Picklisten werden nur Waren von Regal- und Palettenplätzen, sowie optional Wareneingangs- und Ladenlokalplätzen beachtet.")));
						break;
					case cylatroWarenlagerplatzBase.Platztyp.LadenLokalplatz:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Ladenlokalplätze eignen sich wie Regalplätze und Palettenplätze als Lagerplätze auf denen die bestandsführenden Artikel eingelagert sind. \r\n" +
							"Bei der Erstellung von Picklisten kann optional auch aus dem Ladenlokalplatz gepickt werden. \r\n" +
							"Ladenlokalplätze haben außerdem die Besonderheit, dass das Kassensystem LS-POS Bestand von diesen Plätzen direkt aus dem WMS-Lager ausbuchen kann.")));
						break;
					case cylatroWarenlagerplatzBase.Platztyp.Umlagerungsplatz:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Umlagerungsplätze sind für die gleichzeitig Umlagerung mehrerer Artikel zwischen verschiedenen zusammenhängenden Lagern. \r\n" +
							"Von Umlagerungsplätzen kann kein Bestand für eine Pickliste reserviert werden.")));
						break;
					case cylatroWarenlagerplatzBase.Platztyp.Kommissionierwagen:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Pickwagen werden für die rollende Kommissionierung verwendet. \r\n" +
							"Jeder Kommissionierwagen muss in Contoso-Lager als Pickwagen angelegt werden. Jeder Pickwagen bekommt dann über die Boxenverwaltung eine bestimmte Anzahl Boxen zugewiesen, die im Kommissionierprozess über die Contoso-Lager MobileApp gefüllt werden.")));
						break;
					case cylatroWarenlagerplatzBase.Platztyp.Boxenplatz:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Boxenplätze sind nicht für die normale Lagerung von Ware bestimmt! Sie dienen als Stellplatz für alle Versandboxen des Versandboxenprozess.\r\n" +
							"Jeder Boxenplatz bekommt über die Boxenverwaltung Boxen zugewiesen, die nach dem Kommissionierprozess über Contoso-Lager gefüllt werden.")));
						break;
					case cylatroWarenlagerplatzBase.Platztyp.Retourenplatz:
						tbPlatztypHint.Document.Blocks.Add(new Paragraph(new Run(
							"Auf Retourenplätze werden Artikel gebucht die durch die Retoure erfasst werden.")));
						break;
					default:
						break;
				}
			}
		}
    }
}
