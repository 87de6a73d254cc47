/*
 * Shows a dialog for setting the shipment of one or more delivery notes. The constructor loads the
 * notes named in the given list, gives every note at least one shipment entry (Fahrtenbuch) and a
 * logistics provider, and fills the left list. Selecting exactly one note shows its entries in the
 * right list, where entries can be added or removed. The logistics and count columns of the left
 * list write back into those entries. CheckForm keeps the OK button enabled only while every entry
 * has a logistics provider. On OK, the "no activity" option only marks the notes as printed;
 * otherwise Ok saves the shipments, can send mail and can print shipping labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Classes.Ausgabe;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.ControllerClasses;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe.Einstellungen;
using lormeDor;
using cylatroLabel = privaNix.cylatroLabel;

namespace melveFen.Forms.Versand.Lieferschein
{
	/// <summary>
	/// Form zum Versenden der gewählten Lieferscheine
	/// </summary>
	public class LieferscheinVersandSetzen : cylatroForm
	{
		/// <summary>
		/// Header ID of the count column in the left list; ChangeLogistikList compares edited
		/// headers against it.
		/// </summary>
		private const int       COL_LIEFERSCHEIN_VERSAND_KCOUNT = 10;
		/// <summary>
		/// Header ID shared by the logistics column in both lists, so both edit handlers can
		/// recognise it by the same value.
		/// </summary>
		private const int       COL_LIEFERSCHEIN_VERSAND_KLOGISTIK = 7;
		
		/// <summary>
		/// Inserted unchanged into the SQL IN clauses of the constructor and setPrint, so it must
		/// already be a comma-separated list of SQL literals.
		/// </summary>
		private readonly string cLieferscheine;
		/// <summary>
		/// Notes shown in the left list. The context menu appends copies to this same list.
		/// </summary>
		private readonly cylatroLieferscheinList _lieferscheine = new cylatroLieferscheinList();
		private IContainer component;
		private cylatroDialogHeader dhDialogHeader;
		private GroupBox gbVersandAuswahl;
		private RadioButton rbName;
		private NumericUpDown nudCopies;
		private Label labCopies;
		private CheckBox cbxPrint;
		private CheckBox cbxMail;
		private RadioButton rbVorlage;
		private cylatroListViewEx lvLieferscheine;
		private ContextMenuStrip cmMark;
		private ToolStripMenuItem miSelectAll;
		private CheckBox cbxTrackingMail;
		private TableLayoutPanel tlpDialogPage;
		private TableLayoutPanel tlpMain;
		private GroupBox gbSelectedLS;
		private GroupBox gbVersand;
		private cylatroListViewEx lvVersand;
		private Button btDeleteVersand;
		private Button btSplitVersand;
		private ToolTip toolTip;
		private cylatroLabel lbLInfo;
		private Panel pnlFooter;
		private cylatroDialogFooter dfDialogFooter;
		private ComboBox cbPrint;

		/// <summary>
		/// Uses the combo box's DataSource as its storage. The setter enables the print checkbox,
		/// form combo and copy counter only if some form has at least one print template; a null
		/// list leaves them disabled.
		/// </summary>
		private IList<cylatroFormular> Formulare
		{
			get { return (IList<cylatroFormular>) cbPrint.DataSource; }
			set
			{
				cbPrint.DataSource = value;
				cbPrint.DisplayMember = "Name";
				nudCopies.Enabled = cbPrint.Enabled = cbxPrint.Enabled = Formulare?.Any(c => c.DruckVorlagen.Any()) ?? false;
			}
		}

		/// <summary>
		/// Form chosen in the combo box; Ok passes it to the output settings when printing labels.
		/// </summary>
		private cylatroFormular SelectedFormular
		{
			get { return (cylatroFormular) cbPrint.SelectedItem; }
		}

		public LieferscheinVersandSetzen(string cLieferscheine)
		{
			InitializeComponent();

			dhDialogHeader.HelpUrl = "https://guide.cylatro-software.de/cylatro-wawi/versand/";

			this.cLieferscheine = cLieferscheine;
			// Columns of the shipment list on the right, starting with the shared logistics column
			// at position 0.
			var lVersandHeaders = new List<cylatroListViewExHeader>
			                      {
				                      CreateLogistikHeader(0),
				                      new cylatroListViewExHeader(2, 1, "Auftragsnr", "Auftragsnummer")
				                      {
					                      EditMode =
						                      cylatroListViewExHeader.cylatroListViewExHeaderSelect.ReadOnly
				                      },
				                      new cylatroListViewExHeader(3, 2, "Erstellt", "Erstellungsdatum des Lieferscheines")
				                      {
					                      DateFormat =
						                      cylatroListViewExHeader.DateTimeFormat.ddMMyyyy,
					                      EditMode =
						                      cylatroListViewExHeader.cylatroListViewExHeaderSelect.Date
				                      },
				                      new cylatroListViewExHeader(4, 3, "Lieferantname", "")
				                      {
					                      EditMode =
						                      cylatroListViewExHeader.cylatroListViewExHeaderSelect.ReadOnly
				                      },
				                      new cylatroListViewExHeader(5, 4, "Ort", "")
				                      {
					                      EditMode =
						                      cylatroListViewExHeader.cylatroListViewExHeaderSelect.Editbox
				                      },
			                      };

			lvVersand.setListViewHeader(lVersandHeaders);
			lvLieferscheine.ListViewID = 148;

			// Loads the notes newest first. A note without a shipment row gets kLogistik 0 from
			// ISNULL. The INNER JOIN on tVersandart leaves out notes whose order has no matching
			// shipping method.
			var q =
				$@"
SELECT 
kLieferschein, 
cLieferscheinNr,
dErstellt,
tAuftrag.kAuftrag,
ISNULL(tVersand.kLogistik, 0) AS kLogistik, 
tAuftrag.cAuftragsNr, 
WarenGewicht, 
tAdresse.cName AS LieferName, 
tAdresse.cVorname AS LieferVorname, 
tAdresse.cStrasse AS LieferStrasse, 
tAdresse.cHausnummer AS LieferHausnummer, 
tAdresse.cAdressZusatz AS LieferAdressZusatz,
tAdresse.cPLZ AS LieferPLZ,
tAdresse.cOrt AS LieferOrt,
tAdresse.cLand AS LieferLand,
tAdresse.cBundesland AS LieferBundesland,
tAdresse.cISO AS Lieferiso,
tLieferschein.cHinweis,
Ziffer = cast(null as int), 
tLieferschein.nAusgedruckt,
tVersandart.cName AS cVersandart

FROM tlieferschein 
LEFT JOIN tVersand ON tVersand.kLieferschein = tLieferschein.kLieferschein
LEFT JOIN tAuftrag ON tAuftrag.kAuftrag = tLieferschein.kAuftrag
LEFT JOIN tAdresse ON tAdresse.kAdresse = tAuftrag.kLieferadresse
INNER JOIN tVersandart ON tVersandart.kVersandart = tAuftrag.kVersandart


WHERE tLieferschein.cLieferscheinNr IN ({cLieferscheine})
ORDER BY tLieferschein.dErstellt DESC";

			// Columns of the note list. The count column is numeric-editable, and its edits are
			// handled in ChangeLogistikList.
			var lLieferscheinHeaders = new List<cylatroListViewExHeader>
			                           {
				                           new cylatroListViewExHeader(1, 0, "Lieferschein-Nr.", "Nummer des Lieferscheines"),
				                           new cylatroListViewExHeader(2, 2, "Auftragsnr", "Auftragsnummer"),
				                           new cylatroListViewExHeader(3, 3, "Erstellt", "Erstellungsdatum des Lieferscheines"),
				                           new cylatroListViewExHeader(4, 4, "Name", "Name der Lieferadresse"),
				                           new cylatroListViewExHeader(5, 5, "Ort", "Ort der Lieferadresse"),
				                           new cylatroListViewExHeader(6, 6, "Versandart", "Versandart des Auftrags"),
				                           CreateLogistikHeader(7),
				                           new cylatroListViewExHeader(COL_LIEFERSCHEIN_VERSAND_KCOUNT, 8, "Anzahl", "Anzahl der Fahrtenbucheinträge")
				                           {
					                           EditMode =
						                           cylatroListViewExHeader.cylatroListViewExHeaderSelect.Numeric,
					                           SQLDbType = SqlDbType.Int
				                           },
				                           new cylatroListViewExHeader(11, 1, "Hinweis", "Hinweis zum Lieferschein"),
			                           };

			lvLieferscheine.setListViewHeader(lLieferscheinHeaders);

			var lColors = new List<cylatroListViewExColor>();
			// Reads ListViewID, so it must run after ListViewID is set above; notes whose
			// nAusgedruckt is "1" are coloured light green.
			var printedColor = new cylatroListViewExColor(1, 0, lvLieferscheine.ListViewID, "Bereits gedruckt", "", "nAusgedruckt");
			printedColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightGreen, "1", "Bereits gedruckt"));
			lColors.Add(printedColor);
			lvLieferscheine.setListViewColors(lColors);

			_lieferscheine.fillListFromDB(q, true);
			foreach (cylatroLieferschein lieferschein in _lieferscheine)
			{
				// The icon flag is set before the default provider is filled in below, so it still
				// reflects whether the database had a provider.
				if (lieferschein.getInt("kLogistik") > 0)
				{
					lieferschein.addOrSetMember("imLogistik", "0.gif", SqlDbType.Int);
				}
				else
				{
					lieferschein.addOrSetMember("imLogistik", "1.gif", SqlDbType.Int);
				}
				if (lieferschein.getInt("kLogistik") == 0)
				{
					// A note without a provider falls back to the standard logistics provider, so
					// the checks further down see a non-zero value.
					lieferschein.set("kLogistik", cylatroLogistikList.StandardLogistiker.kLogistik);
				}
				// A note with no shipment entries gets one new in-memory entry stamped with the
				// current time and user. It is only written when Ok runs.
				if (lieferschein.Versand.lObject.Count == 0)
				{
					var ver = new cylatroVersand
					{
						kLieferschein  = lieferschein.kLieferschein
						, kLogistik    = lieferschein.getInt("kLogistik")
						, fGewicht     = lieferschein.GesamtGewicht
						, dErstellt    = DateTime.Now
						, dVersendet   = DateTime.Now
						, kBenutzer    = DB.kAngemeldeterBenutzer
					};
					lieferschein.Versand.Add(ver);
				}
				else
				{
					foreach (cylatroVersand vers in lieferschein.Versand)
					{
						// Existing entries without a provider take the note's provider, which at
						// this point is never 0 unless the standard provider is 0.
						if (vers.kLogistik == 0)
						{
							vers.kLogistik = lieferschein.getInt("kLogistik");
						}
					}
				}
			}

			lvLieferscheine.setDataObjectList(_lieferscheine, false);
			// Selecting the first row raises SelectedIndexChanged, which fills the right list with
			// that note's entries.
			if (lvLieferscheine.Items.Count > 0)
			{
				lvLieferscheine.Items[0].Selected = true;
			}

			// The radio handlers fire here while Formulare is still null, so the print controls
			// start disabled. Assigning Formulare afterwards sets their final enabled state.
			rbVorlage.Checked = true;
			Formulare = cylatroFormularList.FindByTyp(cylatroFormular.Typen.Lieferschein).ToList();

			CheckForm();
		}

		/// <summary>
		/// Erzeugt die Logistiker-Spalte samt Zuordnung der Logistiker-Namen
		/// </summary>
		private static cylatroListViewExHeader CreateLogistikHeader(int position)
		{
			// Builds the logistics combo-box column. Display mappings turn both "0" and an empty
			// value into "no provider" text, and add one mapping for every entry the edit control
			// offers.
			var header = new cylatroListViewExHeader(COL_LIEFERSCHEIN_VERSAND_KLOGISTIK, position, "Logistiker", "Auswahl des zugewiesenen Logistiker")
			             {
				             EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Combobox,
				             ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect
				                                             .cylatroLogistik
			             };
			header.ValueMappings.pushValue("0", "Kein Logistiker zugeordnet");
			header.ValueMappings.pushValue("", "Kein Logistiker zugeordnet");
			// The dataset is cleared before the edit control's items are read into the value
			// mappings.
			ComboBoxDataSet.Clear();
			foreach (cylatroComboBoxFilterItem item in ((cylatroListViewExFilterComboBox) header.EditControl).Items)
			{
				header.ValueMappings.pushValue(item.Value, item.Name);
			}

			return header;
		}

		/// <summary>
		/// Used by the "no activity" option: sets nAusgedruckt to 1 for every note in the list and
		/// does nothing else.
		/// </summary>
		private void setPrint()
		{
			DB.executeCommandSQL(
			                     $"update tLieferschein set tLieferschein.nAusgedruckt = 1 where tLieferschein.cLieferscheinNr in ({this.cLieferscheine})");
		}

		/// <summary>
		/// Saves the shipment for each note in the left list, then can print the labels for all of
		/// them in one output job.
		/// </summary>
		private void Ok()
		{
			List<long> lBestellungen = new List<long>();
			melveFen.ControllerClasses.Lieferschein versand  = null;
			cylatroLieferscheinList lieferscheinList            = new cylatroLieferscheinList();
			List<melveFen.ControllerClasses.Lieferschein.MailVersandFehler> mailVersandFehler;

			foreach (cylatroLieferschein lieferschein in lvLieferscheine.DataObjectList)
			{
				foreach (cylatroVersand version in lieferschein.Versand)
				{
					// Gives every entry a reference back to its note before the controller
					// receives the entries.
					version.Lieferschein = lieferschein;
				}

				versand = new melveFen.ControllerClasses.Lieferschein(lieferschein);
				// Returns the mail errors. The mail time is stamped only when there are none, and
				// only the first error is shown.
				mailVersandFehler = versand.setzeVersand(
				                                         lieferschein.Versand,
				                                         cbxMail.Checked,
				                                         cbxTrackingMail.Checked
				                                        );
				if (mailVersandFehler.Count == 0)
				{
					if (cbxMail.Checked)
					{
						lieferschein.dMailVersand = DateTime.Now;
					}
				}
				else
				{
					cylatroErrorHandler.Show(mailVersandFehler[0].Error);
				}

				// The note is written to the database whether or not mail sending failed.
				lieferschein.updateInDB();
				lBestellungen.Add(lieferschein.Auftrag.kBestellung);
				lieferscheinList.Add(lieferschein);
			}

			if (cbxPrint.Checked && lBestellungen.Count > 0)
			{
				try
				{
					var versandetikett = VersandetikettAusgabeElement.CreateFromLieferschein(lieferscheinList.Select(e => e.kLieferschein));
					var ae = new cylatroAusgabeEinstellungen(versandetikett, AusgabeModus.Drucken, SelectedFormular);
					// The counter's minimum is 1, so this offset is at least 0; for example, 3
					// copies give nOffset 2.
					ae.Drucken.nOffset = (int) nudCopies.Value - 1;
					AusgabeController.Instance.Execute(versandetikett, ae);
				}
				catch (Exception e)
				{
					Debug.WriteLine(e.Message);
					cylatroMessageBox.Show($"Die Versandetiketten konnten nicht gedruckt werden: {e.Message}",
					                   MessageBoxButtons.OK,
					                   MessageBoxIcon.Error,
					                   MessageBoxDefaultButton.Button1
					                  );
				}
			}
		}

		/// <summary>
		/// Prüft die Form und stellt entsprechende Eigenschaften ein
		/// </summary>
		private void CheckForm()
		{
			// With the "no activity" option the form is always valid. Otherwise every entry of
			// every note needs a non-zero provider. For example, if the second note has an entry
			// with kLogistik 0, both loops break with bCheck false and the hint turns red. If no
			// note has any entry, bCheck stays false and OK remains disabled.
			var bCheck = false;
			if (rbName.Checked)
			{
				bCheck = true;
			}
			else
			{
				dfDialogFooter.getButton(cylatroFooterType.OK).Enabled = bCheck;
				foreach (cylatroLieferschein ls in lvLieferscheine.DataObjectList)
				{
					foreach (cylatroVersand vers in ls.Versand)
					{
						if (vers.kLogistik == 0)
						{
							bCheck                       = false;
							lbLInfo.ForeColor = Color.Red;
							break;
						}

						bCheck = true;
					}

					if (!bCheck)
					{
						break;
					}
				}
			}
			
			lbLInfo.Text = bCheck ? "" : "Einem Lieferschein ist kein Logistiker zugeordnet.";
			dfDialogFooter.getButton(cylatroFooterType.OK)
			              .Enabled = bCheck;
		}

		/// <summary>
		/// Disables OK while the work runs, so a second click cannot start it twice.
		/// </summary>
		private void OkButtonClicked(object c, EventArgs e)
		{
			dfDialogFooter.getButton(cylatroFooterType.OK)
			              .Enabled = false;
			if (rbName.Checked)
			{
				setPrint();
			}
			else
			{
				Ok();
			}
			DialogResult = DialogResult.OK;
			dfDialogFooter.getButton(cylatroFooterType.OK)
			              .Enabled = true;
			Close();
		}

		private void CancelButtonClicked(object c, EventArgs e)
		{
			DialogResult = DialogResult.Abort;
			Close();
		}

		/// <summary>
		/// Switching either radio button also unchecks the other and raises this handler. As a
		/// result, CheckForm runs on every switch even though the other handler does not call it.
		/// </summary>
		private void cbrName_CheckedDbv(object c, EventArgs e)
		{
			if (rbName.Checked)
			{
				cbxMail.Enabled            = false;
				cbxPrint.Enabled           = false;
				cbPrint.Enabled                    = false;
				nudCopies.Enabled          = false;
			}

			CheckForm();
		}

		private void rbVorlage_CheckedDbv(object c, EventArgs e)
		{
			if (rbVorlage.Checked)
			{
				cbxMail.Enabled            = true;
				// Here the print controls need only a non-empty form list, unlike the Formulare
				// setter, which also requires a print template.
				cbxPrint.Enabled           = Formulare != null && Formulare.Any();
				cbPrint.Enabled            = Formulare != null && Formulare.Any();
				nudCopies.Enabled          = Formulare != null && Formulare.Any();
			}
		}

		// Kontextmenü der Lieferscheinliste: alle Lieferscheine markieren
		private void ReplaceDataSetOfLieferscheinList(object c, ToolStripItemClickedEventArgs e)
		{
			// For every listed note, appends a copy marked "Markiert" with its ident code cleared,
			// then rebinds the grown list.
			if (e.ClickedItem.Name == "miSelectAll")
			{
				foreach (cylatroLieferschein lieferschein in lvLieferscheine.DataObjectList)
				{
					var pLieferschein = new cylatroLieferschein();
					pLieferschein.fillFromCylatroObject(lieferschein);
					pLieferschein.cHinweis = "";
					pLieferschein.set("cLieferscheinIdentCode", "");
					pLieferschein.set("cHinweis", "Markiert");
					pLieferschein.addOrSetMember("imLogistik", "0.gif",
					                             SqlDbType.Int);
					_lieferscheine.Add(pLieferschein);
				}

				lvLieferscheine.setDataObjectList(_lieferscheine, false);
			}
		}

		// Handler nach dem Bearbeiten einer Zelle im Fahrtenbuch
		private void LieferscheinListFilterChanged(object c, cylatroSubItemEndEditingEventArgs e)
		{
			// Only a change to the provider of a single entry can affect validity, so other
			// columns are ignored.
			if (e.Header.HeaderID == COL_LIEFERSCHEIN_VERSAND_KLOGISTIK)
			{
				CheckForm();
			}
		}
		
		// Handler nach dem Bearbeiten einer Zelle in der Lieferscheinliste
		private void ChangeLogistikList(object c, cylatroSubItemEndEditingEventArgs e)
		{
			if (e.Header.HeaderID == COL_LIEFERSCHEIN_VERSAND_KLOGISTIK)
			{
				// LOGISTIK ÄNDERN
				var ls = (cylatroLieferschein) lvLieferscheine.SelectedCYLATROObjects[0];
				foreach (cylatroVersand ver in ls.Versand)
				{
					ver.kLogistik = ls.getInt("kLogistik");
				}

				lvVersand.setDataObjectList(ls.Versand, false);
			}
			else if (e.Header.HeaderID == COL_LIEFERSCHEIN_VERSAND_KCOUNT)
			{
				// Anzahl des Versandes auf dem Lieferschein bzw für das FAHRTENBUCH
				var ls     = (cylatroLieferschein) lvLieferscheine.SelectedCYLATROObjects[0];
				// Keeps the current count as default, but TryParse sets it to 0 when the text is
				// not a number. For example, "abc" with 2 entries goes into the error branch
				// below.
				var newCount = ls.Versand.lObject.Count;
				int.TryParse(e.DisplayText, out newCount);
				// The count cannot shrink here; entries can only be removed with the delete
				// button. The displayed value is reset to the real count and the list redrawn.
				if (newCount < ls.Versand.lObject.Count)
				{
					cylatroMessageBox.Show($"Die Anzahl kann von {ls.Versand.lObject.Count.ToString()} auf {newCount} nicht herabgesetzt werden!",
					                   MessageBoxButtons.OK,
					                   MessageBoxIcon.Asterisk,
					                   MessageBoxDefaultButton.Button1
					                  );
					ls.set("kCount", ls.Versand.lObject.Count.ToString());
					lvLieferscheine.ClearListViewItemArray();
					lvLieferscheine.Invalidate();
				}
				else if (newCount > ls.Versand.lObject.Count)
				{
					// Adds only the difference; for example, going from 2 to 5 creates 3 new
					// entries carrying the note's provider and weight.
					int createItems = newCount - ls.Versand.lObject.Count;
					for (int i = 0; i < createItems; i++)
					{
						var ver = new cylatroVersand
						{
							kLieferschein  = ls.kLieferschein
							, kLogistik    = ls.getInt("kLogistik")
							, fGewicht     = ls.GesamtGewicht
							, dErstellt    = DateTime.Now
							, kBenutzer    = DB.kAngemeldeterBenutzer
							
						};

						ls.Versand.Add(ver);
					}

					lvVersand.setDataObjectList(ls.Versand, false);
				}
			}

			CheckForm();
		}

		// Handler der SelectedIndex eines Listenobjektes ändern wird gerufen
		private void SelectedIndexChangeVersand(object c, EventArgs e)
		{
			btDeleteVersand.Enabled = false;
			// The entry list and the add button are usable only when exactly one note is selected.
			btSplitVersand.Enabled = lvVersand.Enabled = lvLieferscheine.SelectedCYLATROObjects.lObject.Count == 1;
			if (lvVersand.Enabled)
			{
				var ls = (cylatroLieferschein) lvLieferscheine.SelectedCYLATROObjects[0];
				gbVersand.Text = $@"Fahrtenbucheinträge für den Lieferschein Nr. {ls.cLieferscheinNr}";

				lvVersand.setDataObjectList(ls.Versand, false);
			}
			else
			{
				gbVersand.Text = "Bitte wählen Sie einen Lieferschein zur Ansicht aus.";
				lvVersand.setDataObjectList(new cylatroObjectList<cylatroObject>(), false);
			}
		}

		// Handler für eine geänderte Auswahl im Fahrtenbuch
		private void SelectedIndexChangedVersand(object c, EventArgs e)
		{
			// Enabled only while fewer entries are selected than exist; for example, with 3
			// entries and all 3 selected it stays off, so at least one always remains.
			btDeleteVersand.Enabled = lvVersand.SelectedCYLATROObjects.lObject.Count < lvVersand.DataObjectList.lObject.Count;
		}

		// Handler der Das Anklicken eines Buttons löst dies aus (BUTTON ENTFERNEN)
		private void DeleteVersandItem(object c, EventArgs e)
		{
			if (lvLieferscheine.SelectedCYLATROObjects.lObject.Count == 1)
			{
				// Repeats the button's check so a note never loses all of its entries.
				if (lvVersand.SelectedCYLATROObjects.lObject.Count < lvVersand.DataObjectList.lObject.Count)
				{
					// Lieferschein des Fahrtenbucheintags
					var lieferschein = (cylatroLieferschein) lvLieferscheine.SelectedCYLATROObjects[0];
					foreach (cylatroVersand ver in lvVersand.SelectedCYLATROObjects)
					{
						// Datensatz löschen
						if (ver.kVersand > 0)
						{
							// Entries already saved (kVersand > 0) are deleted from the database
							// at once. Unsaved ones are only removed from the list.
							ver.deleteInDB();
						}

						lieferschein.Versand.Remove(ver);
					}

					lvVersand.setDataObjectList(lieferschein.Versand, false);
					// Keeps the count column of the note in step with the number of remaining
					// entries.
					lieferschein.set("kCount", lieferschein.Versand.lObject.Count);
					lvLieferscheine.ClearListViewItemArray();
					lvLieferscheine.Invalidate();
				}
				else
				{
					cylatroMessageBox.Show("Das Programm kann nicht alle Datensätze löschen",
					                   MessageBoxButtons.OK,
					                   MessageBoxIcon.Asterisk,
					                   MessageBoxDefaultButton.Button1
					                  );
				}
			}
		}

		// Appendkopie (BUTTON)
		private void AppendEmptyListItem(object c, EventArgs e)
		{
			// Adds one more entry with the note's provider and weight, then updates the count
			// column just like the delete handler does.
			if (lvLieferscheine.SelectedCYLATROObjects.lObject.Count == 1)
			{
				// Lieferschein des Fahrtenbucheintags
				var lieferschein = (cylatroLieferschein) lvLieferscheine.SelectedCYLATROObjects[0];
				// APPEND LIEFERSCHEIN VERSAND FAHRTENBUCH
				var versand = new cylatroVersand
				              {
					              kLieferschein = lieferschein.kLieferschein,
					              kLogistik = lieferschein.getInt("kLogistik"),
					              fGewicht = lieferschein.GesamtGewicht,
					              dErstellt = DateTime.Now,
					              dVersendet = DateTime.Now,
					              kBenutzer = DB.kAngemeldeterBenutzer
				              };
				lieferschein.Versand.Add(versand);

				lvVersand.setDataObjectList(lieferschein.Versand, false);
				lieferschein.set("kCount", lieferschein.Versand.lObject.Count);
				lvLieferscheine.ClearListViewItemArray();
				lvLieferscheine.Invalidate();
			}
		}
		
		#region Dispose

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the container that holds the context menu and tooltip components.
			if (disposing && component != null)
				component.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			component = new Container();
			var lfResources = new ComponentResourceManager(typeof(LieferscheinVersandSetzen));
			dhDialogHeader = new cylatroDialogHeader();
			gbVersandAuswahl = new GroupBox();
			cbPrint = new ComboBox();
			cbxTrackingMail = new CheckBox();
			nudCopies = new NumericUpDown();
			labCopies = new Label();
			cbxPrint = new CheckBox();
			cbxMail = new CheckBox();
			rbVorlage = new RadioButton();
			rbName = new RadioButton();
			lbLInfo = new cylatroLabel();
			lvLieferscheine = new cylatroListViewEx();
			cmMark = new ContextMenuStrip(component);
			miSelectAll = new ToolStripMenuItem();
			tlpMain = new TableLayoutPanel();
			tlpDialogPage = new TableLayoutPanel();
			gbSelectedLS = new GroupBox();
			gbVersand = new GroupBox();
			btDeleteVersand = new Button();
			btSplitVersand = new Button();
			lvVersand = new cylatroListViewEx();
			pnlFooter = new Panel();
			dfDialogFooter = new cylatroDialogFooter();
			toolTip = new ToolTip(component);
			gbVersandAuswahl.SuspendLayout();
			((ISupportInitialize)nudCopies).BeginInit();
			cmMark.SuspendLayout();
			tlpMain.SuspendLayout();
			tlpDialogPage.SuspendLayout();
			gbSelectedLS.SuspendLayout();
			gbVersand.SuspendLayout();
			pnlFooter.SuspendLayout();
			SuspendLayout();
			// 
			// dhDialogHeader
			// 
			dhDialogHeader.BackColor = Color.White;
			dhDialogHeader.Description = "Vergeben Sie hier die Versandart";
			dhDialogHeader.Dock = DockStyle.Fill;
			dhDialogHeader.HelpImage = null;
			dhDialogHeader.HelpText = "Link zu Help Assist";
			dhDialogHeader.HelpUrl = "";
			dhDialogHeader.Location = new Point(0, 0);
			dhDialogHeader.Margin = new Padding(0);
			dhDialogHeader.Name = "dhDialogHeader";
			dhDialogHeader.Size = new Size(784, 50);
			dhDialogHeader.TabIndex = 0;
			dhDialogHeader.Text = "Lieferscheine versenden";
			dhDialogHeader.TextImage = (Image) lfResources.GetObject("dhDialogHeader.TextImage");
			dhDialogHeader.TextResourceName = "";
			// 
			// gbVersandAuswahl
			// 
			gbVersandAuswahl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			gbVersandAuswahl.Controls.Add(cbPrint);
			gbVersandAuswahl.Controls.Add(cbxTrackingMail);
			gbVersandAuswahl.Controls.Add(nudCopies);
			gbVersandAuswahl.Controls.Add(labCopies);
			gbVersandAuswahl.Controls.Add(cbxPrint);
			gbVersandAuswahl.Controls.Add(cbxMail);
			gbVersandAuswahl.Controls.Add(rbVorlage);
			gbVersandAuswahl.Controls.Add(rbName);
			gbVersandAuswahl.Location = new Point(3, 53);
			gbVersandAuswahl.Name = "gbVersandAuswahl";
			gbVersandAuswahl.Size = new Size(778, 114);
			gbVersandAuswahl.TabIndex = 2;
			gbVersandAuswahl.TabStop = false;
			gbVersandAuswahl.Text = "Versand";
			// 
			// cbPrint
			// 
			cbPrint.DropDownStyle = ComboBoxStyle.DropDownList;
			cbPrint.FormattingEnabled = true;
			cbPrint.Location = new Point(178, 84);
			cbPrint.Name = "cbPrint";
			cbPrint.Size = new Size(208, 21);
			cbPrint.TabIndex = 6;
			// 
			// cbxTrackingMail
			// 
			cbxTrackingMail.AutoSize = true;
			cbxTrackingMail.Location = new Point(178, 43);
			cbxTrackingMail.Name = "cbxTrackingMail";
			cbxTrackingMail.Size = new Size(263, 17);
			cbxTrackingMail.TabIndex = 5;
			cbxTrackingMail.Text = "Tracking per E-Mail benachrichtigen (falls vorhanden)";
			cbxTrackingMail.UseVisualStyleBackColor = true;
			// 
			// nudCopies
			// 
			nudCopies.Location = new Point(456, 83);
			nudCopies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			nudCopies.Name = "nudCopies";
			nudCopies.Size = new Size(72, 20);
			nudCopies.TabIndex = 4;
			nudCopies.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labCopies
			// 
			labCopies.AutoSize = true;
			labCopies.Location = new Point(392, 87);
			labCopies.Name = "labCopies";
			labCopies.Size = new Size(58, 13);
			labCopies.TabIndex = 3;
			labCopies.Text = "Exemplare:";
			// 
			// cbxPrint
			// 
			cbxPrint.AutoSize = true;
			cbxPrint.Location = new Point(24, 88);
			cbxPrint.Name = "cbxPrint";
			cbxPrint.Size = new Size(148, 17);
			cbxPrint.TabIndex = 1;
			cbxPrint.Text = "Versandetikett drucken";
			cbxPrint.UseVisualStyleBackColor = true;
			// 
			// cbxMail
			// 
			cbxMail.AutoSize = true;
			cbxMail.Location = new Point(24, 65);
			cbxMail.Name = "cbxMail";
			cbxMail.Size = new Size(104, 17);
			cbxMail.TabIndex = 1;
			cbxMail.Text = "E-Mail versenden";
			cbxMail.UseVisualStyleBackColor = true;
			// 
			// rbVorlage
			// 
			rbVorlage.AutoSize = true;
			rbVorlage.Location = new Point(6, 42);
			rbVorlage.Name = "rbVorlage";
			rbVorlage.Size = new Size(123, 17);
			rbVorlage.TabIndex = 0;
			rbVorlage.TabStop = true;
			rbVorlage.Text = "Fahrtenbuch anlegen";
			rbVorlage.UseVisualStyleBackColor = true;
			rbVorlage.CheckedChanged += rbVorlage_CheckedDbv;
			// 
			// rbName
			// 
			rbName.AutoSize = true;
			rbName.Location = new Point(6, 19);
			rbName.Name = "rbName";
			rbName.Size = new Size(289, 17);
			rbName.TabIndex = 0;
			rbName.TabStop = true;
			rbName.Text = "Keine Aktivität (zum späteren Manuellen Versand vormerken)";
			rbName.UseVisualStyleBackColor = true;
			rbName.CheckedChanged += cbrName_CheckedDbv;
			// 
			// lbLInfo
			// 
			lbLInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			lbLInfo.BorderColor = Color.Transparent;
			lbLInfo.BorderWidth = 0;
			lbLInfo.ForeColor = Color.Black;
			lbLInfo.FromColor = Color.Transparent;
			lbLInfo.Location = new Point(101, 13);
			lbLInfo.Name = "lbLInfo";
			lbLInfo.OrangeBox = false;
			lbLInfo.Size = new Size(486, 20);
			lbLInfo.TabIndex = 6;
			lbLInfo.TextAlign = ContentAlignment.MiddleRight;
			lbLInfo.ToColor = Color.Transparent;
			// 
			// lvLieferscheine
			// 
			lvLieferscheine.AllowColumnReorder = true;
			lvLieferscheine.AutoEvents = true;
			lvLieferscheine.AutoResizeLastColumn = false;
			lvLieferscheine.ContextMenuStrip = cmMark;
			lvLieferscheine.DataCountSummary = "";
			lvLieferscheine.Dock = DockStyle.Fill;
			lvLieferscheine.DontMoveEditControl = false;
			lvLieferscheine.DontUseNotEditableRows = false;
			lvLieferscheine.EditableCellColor = Color.LightPink;
			lvLieferscheine.FilterVerunden = true;
			lvLieferscheine.FullRowSelect = true;
			lvLieferscheine.GridLines = true;
			lvLieferscheine.HeaderImageWidth = 16;
			lvLieferscheine.HelpButton = null;
			lvLieferscheine.HelpURL = "";
			lvLieferscheine.HelpURLMulti = null;
			lvLieferscheine.HideSelection = false;
			lvLieferscheine.InitalCheckedStatus = true;
			lvLieferscheine.ItemHeight = 16;
			lvLieferscheine.CYLATROCheckBoxes = false;
			lvLieferscheine.cylatroListViewItems = new ListViewItem[0];
			lvLieferscheine.cylatroObjectType = null;
			lvLieferscheine.ListViewID = 0;
			lvLieferscheine.Location = new Point(3, 16);
			lvLieferscheine.Name = "lvLieferscheine";
			lvLieferscheine.NotEditableRows =
				(List<int>) lfResources.GetObject("lvLieferscheine.NotEditableRows");
			lvLieferscheine.OptSQL = (List<string>) lfResources.GetObject("lvLieferscheine.OptSQL");
			lvLieferscheine.RefreshAllowed = true;
			lvLieferscheine.SaveButton = null;
			lvLieferscheine.SettingsColumnAvailable =
				mellaRel.StructsAndEnums.SettingsColumn.None;
			lvLieferscheine.ShowEditToolTip = false;
			lvLieferscheine.ShowEditToolTipDuration = 2000;
			lvLieferscheine.Size = new Size(454, 319);
			lvLieferscheine.SQLFrame = null;
			lvLieferscheine.SQLOverFill =
				(List<string>) lfResources.GetObject("lvLieferscheine.SQLOverFill");
			lvLieferscheine.SummaryControl = null;
			lvLieferscheine.TabIndex = 3;
			lvLieferscheine.ToggleWhiteAndGray = false;
			lvLieferscheine.UseCompatibleStateImageBehavior = false;
			lvLieferscheine.View = View.Details;
			lvLieferscheine.VirtualMode = true;
			lvLieferscheine.VisibleRows = 60;
			lvLieferscheine.AfterCylatroSubItemEndEditing +=
				ChangeLogistikList;
			lvLieferscheine.SelectedIndexChanged +=
				new EventHandler(SelectedIndexChangeVersand);
			// 
			// cmMark
			// 
			cmMark.Items.AddRange(new ToolStripItem[]
			                      {
				                      miSelectAll
			                      });
			cmMark.Name = "cmMark";
			cmMark.Size = new Size(412, 26);
			cmMark.ItemClicked +=
				new ToolStripItemClickedEventHandler(ReplaceDataSetOfLieferscheinList);
			// 
			// miSelectAll
			// 
			miSelectAll.Name = "miSelectAll";
			miSelectAll.Size = new Size(411, 22);
			miSelectAll.Text =
				"Alle anzeigen getrackten Lieferscheine markieren (manuelle Tracking-Abwicklung)";
			// 
			// tlpMain
			// 
			tlpMain.ColumnCount = 1;
			tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tlpMain.Controls.Add(dhDialogHeader, 0, 0);
			tlpMain.Controls.Add(gbVersandAuswahl, 0, 1);
			tlpMain.Controls.Add(tlpDialogPage, 0, 2);
			tlpMain.Controls.Add(pnlFooter, 0, 3);
			tlpMain.Dock = DockStyle.Fill;
			tlpMain.Location = new Point(0, 0);
			tlpMain.Name = "tlpMain";
			tlpMain.RowCount = 4;
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 120f));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 42f));
			tlpMain.Size = new Size(784, 562);
			tlpMain.TabIndex = 5;
			// 
			// tlpDialogPage
			// 
			tlpDialogPage.ColumnCount = 2;
			tlpDialogPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
			tlpDialogPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
			tlpDialogPage.Controls.Add(gbSelectedLS, 0, 0);
			tlpDialogPage.Controls.Add(gbVersand, 1, 0);
			tlpDialogPage.Dock = DockStyle.Fill;
			tlpDialogPage.Location = new Point(3, 173);
			tlpDialogPage.Name = "tlpDialogPage";
			tlpDialogPage.RowCount = 1;
			tlpDialogPage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tlpDialogPage.Size = new Size(778, 344);
			tlpDialogPage.TabIndex = 3;
			// 
			// gbSelectedLS
			// 
			gbSelectedLS.Controls.Add(lvLieferscheine);
			gbSelectedLS.Dock = DockStyle.Fill;
			gbSelectedLS.Location = new Point(3, 3);
			gbSelectedLS.Name = "gbSelectedLS";
			gbSelectedLS.Size = new Size(460, 338);
			gbSelectedLS.TabIndex = 0;
			gbSelectedLS.TabStop = false;
			gbSelectedLS.Text = "Ausgewählte(r) Lieferschein(e)";
			// 
			// gbVersand
			// 
			gbVersand.Controls.Add(btDeleteVersand);
			gbVersand.Controls.Add(btSplitVersand);
			gbVersand.Controls.Add(lvVersand);
			gbVersand.Dock = DockStyle.Fill;
			gbVersand.Location = new Point(469, 3);
			gbVersand.Name = "gbVersand";
			gbVersand.Size = new Size(306, 338);
			gbVersand.TabIndex = 1;
			gbVersand.TabStop = false;
			gbVersand.Text = "Fahrtenbuch";
			// 
			// btDeleteVersand
			// 
			btDeleteVersand.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btDeleteVersand.Enabled = false;
			btDeleteVersand.Location = new Point(125, 309);
			btDeleteVersand.Name = "btDeleteVersand";
			btDeleteVersand.Size = new Size(113, 23);
			btDeleteVersand.TabIndex = 2;
			btDeleteVersand.Text = "Eintrag Löschen";
			toolTip.SetToolTip(btDeleteVersand,
			                   "Entfernen des aktuell ausgewählten Lieferschein-Fahrtenbucheintrags");
			btDeleteVersand.UseVisualStyleBackColor = true;
			btDeleteVersand.Click += new EventHandler(DeleteVersandItem);
			// 
			// btSplitVersand
			// 
			btSplitVersand.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btSplitVersand.Enabled = false;
			btSplitVersand.Location = new Point(6, 309);
			btSplitVersand.Name = "btSplitVersand";
			btSplitVersand.Size = new Size(113, 23);
			btSplitVersand.TabIndex = 1;
			btSplitVersand.Text = "Eintrag Teilen";
			toolTip.SetToolTip(btSplitVersand,
			                   "Ein neuen Datensatz vom aktuell ausgewählten Lieferschein erzeugen");
			btSplitVersand.UseVisualStyleBackColor = true;
			btSplitVersand.Click += new EventHandler(AppendEmptyListItem);
			// 
			// lvVersand
			// 
			lvVersand.AllowColumnReorder = true;
			lvVersand.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left
			                   | AnchorStyles.Right;
			lvVersand.AutoEvents = true;
			lvVersand.AutoResizeLastColumn = false;
			lvVersand.DataCountSummary = "";
			lvVersand.DontMoveEditControl = false;
			lvVersand.DontUseNotEditableRows = false;
			lvVersand.EditableCellColor = Color.LightPink;
			lvVersand.FilterVerunden = true;
			lvVersand.FullRowSelect = true;
			lvVersand.GridLines = true;
			lvVersand.HeaderImageWidth = 16;
			lvVersand.HelpButton = null;
			lvVersand.HelpURL = "";
			lvVersand.HelpURLMulti = null;
			lvVersand.HideSelection = false;
			lvVersand.InitalCheckedStatus = true;
			lvVersand.ItemHeight = 16;
			lvVersand.CYLATROCheckBoxes = false;
			lvVersand.cylatroListViewItems = new ListViewItem[0];
			lvVersand.cylatroObjectType = null;
			lvVersand.ListViewID = 0;
			lvVersand.Location = new Point(6, 16);
			lvVersand.Name = "lvVersand";
			lvVersand.NotEditableRows = (List<int>) lfResources.GetObject("lvVersand.NotEditableRows");
			lvVersand.OptSQL = (List<string>) lfResources.GetObject("lvVersand.OptSQL");
			lvVersand.RefreshAllowed = true;
			lvVersand.SaveButton = null;
			lvVersand.SettingsColumnAvailable =
				mellaRel.StructsAndEnums.SettingsColumn.None;
			lvVersand.ShowEditToolTip = false;
			lvVersand.ShowEditToolTipDuration = 2000;
			lvVersand.Size = new Size(294, 282);
			lvVersand.SQLFrame = null;
			lvVersand.SQLOverFill = (List<string>) lfResources.GetObject("lvVersand.SQLOverFill");
			lvVersand.SummaryControl = null;
			lvVersand.TabIndex = 0;
			lvVersand.ToggleWhiteAndGray = false;
			lvVersand.UseCompatibleStateImageBehavior = false;
			lvVersand.View = View.Details;
			lvVersand.VirtualMode = true;
			lvVersand.VisibleRows = 60;
			lvVersand.AfterCylatroSubItemEndEditing +=
				LieferscheinListFilterChanged;
			lvVersand.SelectedIndexChanged += SelectedIndexChangedVersand;
			// 
			// pnlFooter
			// 
			pnlFooter.Controls.Add(lbLInfo);
			pnlFooter.Controls.Add(dfDialogFooter);
			pnlFooter.Dock = DockStyle.Fill;
			pnlFooter.Location = new Point(0, 520);
			pnlFooter.Margin = new Padding(0);
			pnlFooter.Name = "pnlFooter";
			pnlFooter.Size = new Size(784, 42);
			pnlFooter.TabIndex = 4;
			// 
			// dfDialogFooter
			// 
			dfDialogFooter.BackColor = SystemColors.Control;
			dfDialogFooter.Buttons.Add((cylatroFooterItem) lfResources.GetObject("dfDialogFooter.Buttons1"));
			dfDialogFooter.Buttons.Add((cylatroFooterItem) lfResources.GetObject("dfDialogFooter.Buttons3"));
			dfDialogFooter.Dock = DockStyle.Fill;
			dfDialogFooter.Location = new Point(0, 0);
			dfDialogFooter.Margin = new Padding(0);
			dfDialogFooter.Name = "dfDialogFooter";
			dfDialogFooter.Size = new Size(784, 42);
			dfDialogFooter.TabIndex = 2;
			dfDialogFooter.Text = "cylatroDialogFooter1";
			dfDialogFooter.ClickedOK += OkButtonClicked;
			dfDialogFooter.ClickedCancel += CancelButtonClicked;
			// 
			// LieferscheinVersandSetzen
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(784, 562);
			Controls.Add(tlpMain);
			MinimumSize = new Size(800, 600);
			Name = "LieferscheinVersandSetzen";
			Text = "Lieferschein Versenden";
			gbVersandAuswahl.ResumeLayout(false);
			gbVersandAuswahl.PerformLayout();
			((ISupportInitialize)nudCopies).EndInit();
			cmMark.ResumeLayout(false);
			tlpMain.ResumeLayout(false);
			tlpDialogPage.ResumeLayout(false);
			gbSelectedLS.ResumeLayout(false);
			gbVersand.ResumeLayout(false);
			pnlFooter.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
