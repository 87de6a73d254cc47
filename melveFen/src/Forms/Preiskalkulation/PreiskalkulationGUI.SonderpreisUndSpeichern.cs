/*
 * Drives the special-price tab, the preview, the save run and the context menus of the price
 * calculation dialog. Most setting handlers write their value into PreiskalkSettings, clear
 * lvVorschau and disable the footer's second button, so any change means a new preview is needed
 * before saving. btnVorschau_Click fills lvVorschau through the Wawi or Amazon calculation chosen
 * by PreiskalkMode and enables that button again. btnSpeichern_Click goes through the preview
 * rows: it logs each one, writes prices through CalculateForWawi or CalculateForAmazon, saves the
 * collected staffel price details, closes the dialog and notifies receivers for each article.
 * Preview, save and KalkuliereVaterArtikel switch the thread culture to invariant and put the old
 * culture back on their normal return paths.
 */
using talteNor;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes;
using prireTec.classes.solsaTecOLD;
using cyteVo;
using CYLATRO.Ausgabe;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using melveFen.Forms.Preiskalkulationslogbuch;
using melveFen.Forms.Sonderpreisverwaltung;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace melveFen.Forms.Preiskalkulation
{
	public partial class PreiskalkulationGUI : cylatroDialog, ILocalizable
	{
		/// <summary>
		/// Stores the threshold as an integer taken from the selected item's Value, then drops the
		/// preview so an older result can't be saved under the new setting.
		/// </summary>
		private void cbPreisBis10000_SelectedIndexChanged(object sender, EventArgs e)
		{
			// int.Parse throws unless the item's Value is an integer string.
			PreiskalkSettings.PreisBis10000 = int.Parse(((cylatroComboBoxItemAmazon)((ComboBox)cbPreisBis10000).SelectedItem).Value);
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
		}

		/// <summary>
		/// Fills a platform box in a fixed order: an all-shops entry with Value "-1", a Wawi entry
		/// with Value "0", then one entry per shop row.
		/// </summary>
		private void InitPlattformWawi(cylatroComboBoxAmazon plattformsCombobBox)
		{
			((ComboBox)plattformsCombobBox).Items.Clear();
			// _dtShop is filled once by InitializeShops and reused on later calls.
			if (_dtShop == null)
			{
				InitializeShops();
			}
			cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon = new (SonderpreiseTabPlattformFuerWawiComboBoxEintragAlleShops, null, null)
			{
				Value = "-1"
			};
			((ComboBox)plattformsCombobBox).Items.Add((object)cylatroComboBoxItemAmazon);
			cylatroComboBoxItemAmazon = new (SonderpreiseTabPlattformFuerWawiComboBoxEintragWawi, null, null)
			{
				Value = "0"
			};
			((ComboBox)plattformsCombobBox).Items.Add((object)cylatroComboBoxItemAmazon);
			// Column 0 of each shop row becomes the shown text and column 1 the Value stored in
			// PreiskalkSettings.
			foreach (DataRow row in _dtShop.Rows)
			{
				cylatroComboBoxItemAmazon = new (row[0].ToString(), null, null)
				{
					Value = row[1].ToString()
				};
				((ComboBox)plattformsCombobBox).Items.Add((object)cylatroComboBoxItemAmazon);
			}
		}

		/// <summary>
		/// Fills a customer-group box from tKundenGruppe. Each item gets Value "KundenGruppe_" plus
		/// the key, and Kundengruppe gets the bare key, so key 3 gives Value "KundenGruppe_3" and
		/// Kundengruppe "3".
		/// </summary>
		private void InitPreisKalkPreisAltKundengruppe(cylatroComboBoxAmazon kundengruppeCombobox)
		{
			((ComboBox)kundengruppeCombobox).Items.Clear();
			// The query runs only on the first call; later calls reuse the cached table.
			if (_dtPreisAltKundengruppe == null)
			{
				_dtPreisAltKundengruppe = DB.getDataRows("SELECT cName, kKundenGruppe from tKundenGruppe");
			}
			foreach (DataRow item in _dtPreisAltKundengruppe.Rows)
			{
				cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon = new (item[0].ToString(), null, null)
				{
					Value = "KundenGruppe_" + item[1],
					Kundengruppe = item[1].ToString(),
					Herkunft = "Wawi"
				};
				((ComboBox)kundengruppeCombobox).Items.Add((object)cylatroComboBoxItemAmazon);
			}
		}

		/// <summary>
		/// Selects index 0 in both boxes, which is the all-shops entry for the platform. Setting
		/// index 0 on the group box throws if tKundenGruppe has no rows.
		/// </summary>
		private void InitSonderpreis()
		{
			InitPlattformWawi(cbSonderpreisPlattform);
			((ComboBox)cbSonderpreisPlattform).SelectedIndex = 0;
			InitPreisKalkPreisAltKundengruppe(cbSonderpreisKundengruppe);
			((ComboBox)cbSonderpreisKundengruppe).SelectedIndex = 0;
		}

		/// <summary>
		/// Keeps the checkbox in step with the price base chosen in cbPreisNeu. Checking it while
		/// neither special-price mode is selected is undone with a message. Unchecking it while a
		/// special-price mode is selected resets cbPreisNeu to its first entry. Either correction
		/// switches to the price tab.
		/// </summary>
		private void cbSonderpreis_CheckedChanged(object sender, EventArgs e)
		{
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
			cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon = (cylatroComboBoxItemAmazon)((ComboBox)cbPreisNeu).SelectedItem;
			if (cbSonderpreis.Checked && !Sonderpreis0PreisMode.Equals(cylatroComboBoxItemAmazon.Value) && !Sonderpreis1PreisMode.Equals(cylatroComboBoxItemAmazon.Value))
			{
				// Setting Checked raises this handler again with the box unchecked, which clears
				// the special-price settings before the message below is shown.
				cbSonderpreis.Checked = false;
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(SelectNonSonderpreisInPreisgrundlageAndShouldCalculateSonderpreise, false);
				((TabControl)tabControl1).SelectedTab = tpPrice;
			}
			else if (!cbSonderpreis.Checked && (Sonderpreis0PreisMode.Equals(cylatroComboBoxItemAmazon.Value) || Sonderpreis1PreisMode.Equals(cylatroComboBoxItemAmazon.Value)))
			{
				((ComboBox)cbPreisNeu).SelectedIndex = 0;
				((TabControl)tabControl1).SelectedTab = tpPrice;
			}
			((Control)dtpSonderpreisAb).Enabled = cbSonderpreis.Checked;
			((Control)cbSonderpreisPlattform).Enabled = cbSonderpreis.Checked;
			((Control)cbSonderpreisKundengruppe).Enabled = cbSonderpreis.Checked;
			PreiskalkSettings.bSonderpreis = cbSonderpreis.Checked;
			PreiskalkSettings.SonderpreisAb = dtpSonderpreisAb.Value;
			// These values are stored even when the box is unchecked and are then overwritten by
			// the block below.
			PreiskalkSettings.kPlattformSonderpreis = ((cylatroComboBoxItemAmazon)((ComboBox)cbSonderpreisPlattform).SelectedItem).Value;
			PreiskalkSettings.kKundengruppeSonderpreis = ((cylatroComboBoxItemAmazon)((ComboBox)cbSonderpreisKundengruppe).SelectedItem).Kundengruppe;
			if (!cbSonderpreis.Checked)
			{
				// Unchecked means no special price: the date goes back to its default value and
				// platform and group become null.
				PreiskalkSettings.SonderpreisAb = default (DateTime);
				PreiskalkSettings.kPlattformSonderpreis = null;
				PreiskalkSettings.kKundengruppeSonderpreis = null;
				// Unchecking these raises their own handlers, which store false in bSonderpreisBis
				// and bSonderpreisLager and disable their inputs.
				cbSonderpreisBis.Checked = false;
				cbSonderpreisBisLageranzahl.Checked = false;
			}
			((Control)cbSonderpreisBis).Enabled = cbSonderpreis.Checked;
			((Control)cbSonderpreisBisLageranzahl).Enabled = cbSonderpreis.Checked;
		}

		/// <summary>
		/// The end date is stored together with the flag, so SonderpreisBis holds the picker's
		/// value even if the picker is never changed.
		/// </summary>
		private void cbSonderpreisBis_CheckedChanged(object sender, EventArgs e)
		{
			((Control)dtpSonderpreisBis).Enabled = cbSonderpreisBis.Checked;
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
			PreiskalkSettings.bSonderpreisBis = cbSonderpreisBis.Checked;
			PreiskalkSettings.SonderpreisBis = dtpSonderpreisBis.Value;
		}

		private void cbSonderpreisBisLageranzahl_CheckedChanged(object sender, EventArgs e)
		{
			((Control)tbLageranzahl).Enabled = cbSonderpreisBisLageranzahl.Checked;
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
			// Only the flag is stored here; the stock count itself comes from
			// tbLageranzahl_TextChanged.
			PreiskalkSettings.bSonderpreisLager = cbSonderpreisBisLageranzahl.Checked;
		}

		/// <summary>
		/// Stores the stock limit for ending special prices, never below 0.
		/// </summary>
		private void tbLageranzahl_TextChanged(object sender, EventArgs e)
		{
			int result = 0;
			cylatroLocalizer.TryParseInt32(((Control)tbLageranzahl).Text, out result);
			// A result of 0 whose text is not exactly "0" counts as invalid input: a message is
			// shown and the box is reset to "0". Setting Text raises this handler again, and "0"
			// then passes without a message.
			if (result == 0 && result.ToString() != ((Control)tbLageranzahl).Text)
			{
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(TextboxLageranzahl, null, MessageBoxButton.OK, MessageBoxIcon.Information, false);
				((Control)tbLageranzahl).Text = "0";
				result = 0;
			}
			// Negative numbers become 0 without a message, so "-5" stores 0 while the box still
			// shows "-5".
			if (result < 0)
			{
				result = 0;
			}
			PreiskalkSettings.nLageranzahlSonderpreis = result;
		}

		private void dtpSonderpreisAb_ValueChanged(object sender, EventArgs e)
		{
			// The start date only reaches the settings here or when the special-price box is
			// toggled.
			PreiskalkSettings.SonderpreisAb = dtpSonderpreisAb.Value;
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
		}

		private void cbSonderpreisPlattform_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Stores the platform Value: "-1" for all shops, "0" for Wawi, otherwise the shop key.
			PreiskalkSettings.kPlattformSonderpreis = ((cylatroComboBoxItemAmazon)((ComboBox)cbSonderpreisPlattform).SelectedItem).Value;
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
		}

		private void cbSonderpreisKundengruppe_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Stores the bare group key (Kundengruppe), not the prefixed Value.
			PreiskalkSettings.kKundengruppeSonderpreis = ((cylatroComboBoxItemAmazon)((ComboBox)cbSonderpreisKundengruppe).SelectedItem).Kundengruppe;
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
		}

		private void dtpSonderpreisBis_ValueChanged(object sender, EventArgs e)
		{
			// Updates the end date stored by cbSonderpreisBis_CheckedChanged.
			PreiskalkSettings.SonderpreisBis = dtpSonderpreisBis.Value;
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
		}

		private void cbSonderpreisDeaktivieren_CheckedChanged(object sender, EventArgs e)
		{
			// When set, saving deactivates existing special prices for every saved article; see
			// btnSpeichern_Click.
			PreiskalkSettings.bSonderpreisDeaktivieren = cbSonderpreisDeaktivieren.Checked;
			((ListView)lvVorschau).Items.Clear();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
		}

		private void btnSonderpreisVerwaltung_Click(object sender, EventArgs e)
		{
			// Opens special-price management as a modal dialog and disposes it once it closes.
			using (Sonderpreisverwaltung.Sonderpreisverwaltung sonderpreisverwaltung = new Sonderpreisverwaltung.Sonderpreisverwaltung())
			{
				((Form)sonderpreisverwaltung).ShowDialog();
			}
		}

		/// <summary>
		/// The last menu entry copies its Tag text to the clipboard, tsmiEntfernen removes the
		/// selected preview rows, and every other entry does nothing.
		/// </summary>
		private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == ((ToolStrip)cmsVorschau).Items[((ToolStrip)cmsVorschau).Items.Count - 1])
			{
				// An empty or null Tag means there is nothing to copy.
				if (!((string)e.ClickedItem.Tag == "") && e.ClickedItem.Tag != null)
				{
					try
					{
						// Clipboard.SetText throws ExternalException when the clipboard can't be
						// opened. That is caught, so the copy just doesn't happen.
						Clipboard.SetText((string)e.ClickedItem.Tag);
					}
					catch (ExternalException)
					{
					}
				}
			}
			else
			{
				if (!(e.ClickedItem.Name == "tsmiEntfernen"))
				{
					return;
				}
				// The selected indices are copied first because each removal changes the
				// ListView's selection.
				List<int> list = new List<int>();
				foreach (int selectedIndex in ((ListView)lvVorschau).SelectedIndices)
				{
					list.Add(selectedIndex);
				}
				// Removing from the highest index down keeps the lower indices valid. For selected
				// rows 1 and 3, row 3 goes first; in ascending order, removing row 1 would shift
				// the old row 3 to index 2.
				for (int index = list.Count - 1; index >= 0; index--)
				{
					((ListView)lvVorschau).Items.RemoveAt(list[index]);
				}
				((Control)lvVorschau).Refresh();
			}
		}

		/// <summary>
		/// The same copy-to-clipboard behaviour as the preview menu, for the logbook list.
		/// </summary>
		private void cmsLogbuch_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == ((ToolStrip)cmsLogbuch).Items[((ToolStrip)cmsLogbuch).Items.Count - 1] && !((string)e.ClickedItem.Tag == "") && e.ClickedItem.Tag != null)
			{
				try
				{
					Clipboard.SetText((string)e.ClickedItem.Tag);
				}
				catch (ExternalException)
				{
				}
			}
		}

		/// <summary>
		/// The same copy-to-clipboard behaviour, for the logbook detail list.
		/// </summary>
		private void cmsLogbuchDetails_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == ((ToolStrip)cmsLogbuchDetails).Items[((ToolStrip)cmsLogbuchDetails).Items.Count - 1] && !((string)e.ClickedItem.Tag == "") && e.ClickedItem.Tag != null)
			{
				try
				{
					Clipboard.SetText((string)e.ClickedItem.Tag);
				}
				catch (ExternalException)
				{
				}
			}
		}

		/// <summary>
		/// Closes with DialogResult.No and saves nothing.
		/// </summary>
		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			((Form)this).DialogResult = System.Windows.Forms.DialogResult.No;
			((Form)this).Close();
		}

		private void PreiskalkulationGUI_SizeChanged(object sender, EventArgs e)
		{
			((Control)this).Refresh();
		}

		/// <summary>
		/// Rebuilds the preview from the current PreiskalkSettings and enables saving once it is
		/// done.
		/// </summary>
		private void btnVorschau_Click(object sender, EventArgs e)
		{
			CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			// Cleared so a save writes only the staffel details from this preview run.
			_preisDetailsForStaffelPreise.Clear();
			if (cbVarKombiVater.Checked)
			{
				// The message only informs; the preview still runs while the parent-price option
				// is checked.
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(VarkombiVaterIstGuenstigestKindIsCheckedAndVorschauButtonIsClicked, null, MessageBoxButton.OK, MessageBoxIcon.Hand, CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Ok, MessageBoxAutoHideMode.TimerForever, new MessageBoxAutoHideKey("PreiskalkulationGUI_VarkombiVaterVorschau_HideKey"), false);
			}
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = false;
			((ListView)lvVorschau).Items.Clear();
			cylatroProgressbar.show(VorschauProgressbarText, VorschauProgressbarText, hasAborted: true, showImmediately: false);
			if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Normal)
			{
				// Normal mode calculates from Wawi data using the staffel grid's data source, then
				// copies that calculation's StaffelPreisDetails for the save.
				foreach (ListViewItem item in PreiskalkulationWAWI.KalkulierePreisAusWawi(preiskalkulationStaffelControl1.DataSource))
				{
					((ListView)lvVorschau).Items.Add(item);
				}
				_preisDetailsForStaffelPreise.AddRange(PreiskalkulationWAWI.StaffelPreisDetails);
			}
			else if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Amazon)
			{
				// Amazon mode collects no staffel details, so the save writes none.
				foreach (ListViewItem amazonItem in PreiskalkulationAmazon.Kalkuliere())
				{
					((ListView)lvVorschau).Items.Add(amazonItem);
				}
			}
			((Control)lvVorschau).Refresh();
			((TabControl)tabControl1).SelectedTab = tpVorschau;
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = true;
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Visible = true;
			if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Normal)
			{
				// Shows the row count in a tooltip on the preview tab for 3000 ms.
				oToolTip.Show(string.Format(VorschauFinishedToolTipForArtikel, ((ListView)lvVorschau).Items.Count), (IWin32Window)tpVorschau, 0, 0, 3000);
			}
			else if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Amazon)
			{
				oToolTip.Show(string.Format(VorschauFinishedToolTipForAmazonAngebote, ((ListView)lvVorschau).Items.Count), (IWin32Window)tpVorschau, 0, 0, 3000);
			}
			cylatroProgressbar.close();
			((Control)cylatroDialogFooter1.getButton(cylatroFooterType.Button_2)).Enabled = true;
			// The invariant culture applies only while the preview runs.
			Thread.CurrentThread.CurrentCulture = currentCulture;
		}

		/// <summary>
		/// Writes every previewed row, logs it, and then closes the dialog with OK.
		/// </summary>
		private void btnSpeichern_Click(object sender, EventArgs e)
		{
			CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			// Any answer other than Yes restores the culture and returns without writing anything.
			if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(PreiskalkulationSpeichernButtonClicked, null, MessageBoxButton.YesNo, MessageBoxIcon.Hand, false) != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
			{
				Thread.CurrentThread.CurrentCulture = currentCulture;
				return;
			}
			List<jallaZa> list = new List<jallaZa>();
			cylatroProgressbar.show(PreiskalkulationWirdAbgespeichertProgressbar, PreiskalkulationWirdAbgespeichertProgressbar, hasAborted: true, showImmediately: false);
			IPreiskalkulationLogbuchService instance = this.GetDependencyResolver().GetInstance<IPreiskalkulationLogbuchService>();
			// One logbook header is created per save with the mode and row count, and each row's
			// entry refers to it through kLogbuch.
			int count = ((ListView)lvVorschau).Items.Count;
			PreiskalkulationModus mode = PreiskalkSettings.PreiskalkMode;
			int kLogbuch = instance.CreateLogbuchPreiseBerechnen(mode, count);
			foreach (ListViewItem item in ((ListView)lvVorschau).Items)
			{
				// Lets the window and the progress dialog update between rows during a long run.
				Application.DoEvents();
				// Each preview item's Tag must be a DBObjekt that holds the fields read below.
				DBObjekt dBObjekt = (DBObjekt)item.Tag;
				// A missing price is read as "0.00", and all numbers are parsed with the invariant
				// culture.
				double preisNeu = double.Parse(dBObjekt.get("fPreisNeu") ?? "0.00", CultureInfo.InvariantCulture);
				string aNr = dBObjekt.get("cArtNr");
				string sellerSku = dBObjekt.get("cSellerSKU");
				string preisNeuName = dBObjekt.get("cPreisNeuName");
				string preisNeuWaehrung = dBObjekt.get("cPreisNeuWaehrung");
				double preisAlt = double.Parse(dBObjekt.get("fPreisAltSave") ?? "0.00", CultureInfo.InvariantCulture);
				string preisAltName = dBObjekt.get("cPreisAltName");
				string calcDiff = dBObjekt.get("cDifferenz");
				string artName = dBObjekt.get("cName");
				instance.CreateLogbuchEintrag(kLogbuch, mode, aNr, sellerSku, preisNeu, preisNeuName, preisNeuWaehrung, preisAlt, preisAltName, calcDiff, artName);
				double preisGerundet = preisNeu;
				// Rounds to four decimals, so 9.876543 becomes 9.8765. The text form below always
				// uses a dot as the decimal sign.
				preisGerundet = Math.Round(preisGerundet, 4, MidpointRounding.AwayFromZero);
				string preisText = preisGerundet.ToString(CultureInfo.InvariantCulture);
				if (PreiskalkSettings.bSonderpreisDeaktivieren)
				{
					// With deactivation on, the article's special prices are set inactive and its
					// tArtikelShop rows get cInet 'Y' before the new price is written.
					DB.executeCommandSQL("UPDATE tArtikelSonderpreis SET nAktiv = 0 WHERE kArtikel = " + dBObjekt.getInt("kArtikel"));
					DB.executeCommandSQL("UPDATE tArtikelShop SET cInet = 'Y' WHERE kArtikel =" + dBObjekt.getInt("kArtikel"));
				}
				// Fresh objects are built for each row and passed to CalculateForWawi.
				dbArtikel dbArtikel = new ();
				dbPf_amazon_angebot_ext amazonAngebot = new ();
				if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Normal)
				{
					// A true result ends the save at once (CalculateForWawi has closed the progress
					// dialog and shown why): the dialog stays open, later rows are skipped and
					// nothing is notified; the culture is restored.
					if (CalculateForWawi(dbArtikel, dBObjekt, preisGerundet, preisText, amazonAngebot))
					{
						Thread.CurrentThread.CurrentCulture = currentCulture;
						return;
					}
				}
				else if (PreiskalkSettings.PreiskalkMode == PreiskalkulationModus.Amazon)
				{
					// Amazon mode writes the price from its text form and the row's data.
					CalculateForAmazon(preisText, dBObjekt);
				}
				// In Normal mode the article is identified by kArtikel; in other modes by
				// cSellerSKU.
				jallaZa jallaZa = ((PreiskalkSettings.PreiskalkMode != PreiskalkulationModus.Normal) ? new jallaZa(dBObjekt.get("cSellerSKU")) : new jallaZa(dBObjekt.getInt("kArtikel")));
				// Only articles with a positive kArtikel are collected for the parent calculation
				// and the notifications.
				if (((jallaZaBase)jallaZa).kArtikel > 0)
				{
					list.Add(jallaZa);
				}
			}
			if (PreiskalkSettings.VarKombiVaterKalk)
			{
				// Runs once, after every row is written, on the collected articles.
				CalculateVarkombiVater(list);
			}
			if (_preisDetailsForStaffelPreise.Any())
			{
				// Writes the staffel price details collected by the last Normal-mode preview.
				foreach (cylatroPreisdetail preisDetailsForStaffelPreise in _preisDetailsForStaffelPreise)
				{
					((cylatroObject)preisDetailsForStaffelPreise).Save();
				}
			}
			// The progress dialog is closed and the form closed with OK before the notifications
			// go out.
			cylatroProgressbar.close();
			((Form)this).DialogResult = System.Windows.Forms.DialogResult.OK;
			((Form)this).Close();
			foreach (jallaZa artikel in list)
			{
				// Sends an Update notification for each saved article.
				cyteVo.cyteVo.NotifyReceiver(artikel, 2, NotifyArguments.Update);
			}
			Thread.CurrentThread.CurrentCulture = currentCulture;
		}

		/// <summary>
		/// Sets up the balloon tooltip used for preview messages. The title is the form's text at
		/// the time of the call.
		/// </summary>
		private void InitToolTip()
		{
			oToolTip.IsBalloon = true;
			oToolTip.ShowAlways = true;
			oToolTip.ReshowDelay = 500;
			oToolTip.AutoPopDelay = 5000;
			oToolTip.InitialDelay = 1000;
			oToolTip.ToolTipIcon = ToolTipIcon.Info;
			oToolTip.ToolTipTitle = ((Control)this).Text;
			oToolTip.UseAnimation = true;
			oToolTip.UseFading = true;
		}

		private void cbVarKombiVater_CheckedChanged(object sender, EventArgs e)
		{
			// Only the flag is stored here; the price column comes from cbVarkombi.
			PreiskalkSettings.VarKombiVaterKalk = cbVarKombiVater.Checked;
		}

		/// <summary>
		/// Sets a parent article's price to the lowest price among its children and logs the
		/// change. The column is taken from the name in VarKombiVaterPreis: its value is read,
		/// updated to the children's MIN, read again, and both readings are stored in a logbook
		/// detail row.
		/// </summary>
		private void KalkuliereVaterArtikel(int kVaterArtikel, DBObjekt dboObjekt, int kLogbuch)
		{
			CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			dbPreiskalkulationlogbuchdetails logbuchDetail = new dbPreiskalkulationlogbuchdetails();
			((DBObjekt)logbuchDetail).set("kLogbuch", kLogbuch);
			((DBObjekt)logbuchDetail).set("cArtNr", dboObjekt.get("cArtNr"));
			((DBObjekt)logbuchDetail).set("cName", dboObjekt.get("cName"));
			((DBObjekt)logbuchDetail).set("cPreisNeu", PreiskalkSettings.VarKombiVaterPreis);
			((DBObjekt)logbuchDetail).set("cPreisAlt", PreiskalkSettings.VarKombiVaterPreis);
			((DBObjekt)logbuchDetail).set("cWaehrung", dboObjekt.get("cPreisNeuWaehrung"));
			// The column name is placed directly into the SQL text, and the result is parsed with
			// the invariant culture.
			double preisAlt = double.Parse(DB.getScalar((string)$"SELECT {PreiskalkSettings.VarKombiVaterPreis} FROM tArtikel WHERE kArtikel = {kVaterArtikel}"), CultureInfo.InvariantCulture);
			preisAlt = Math.Round(preisAlt, 4, MidpointRounding.AwayFromZero);
			((DBObjekt)logbuchDetail).set("fPreisAlt", preisAlt);
			// The update takes the MIN of the same column over all rows whose kVaterArtikel is
			// this parent.
			DB.executeCommandSQL((string)$"\r\n                                UPDATE tArtikel SET {PreiskalkSettings.VarKombiVaterPreis} = \r\n                                (\r\n\t                                SELECT MIN({PreiskalkSettings.VarKombiVaterPreis})\r\n\t                                FROM tArtikel\r\n\t                                WHERE kVaterArtikel = {kVaterArtikel}\r\n                                )\r\n                                 WHERE kArtikel = {kVaterArtikel}");
			double preisNeu = double.Parse(DB.getScalar((string)$"SELECT {PreiskalkSettings.VarKombiVaterPreis} FROM tArtikel WHERE kArtikel = {kVaterArtikel}"), CultureInfo.InvariantCulture);
			preisNeu = Math.Round(preisNeu, 4, MidpointRounding.AwayFromZero);
			((DBObjekt)logbuchDetail).set("fPreisNeu", preisNeu);
			((DBObjekt)logbuchDetail).set("cDifferenz", (preisAlt > preisNeu) ? ("-" + (preisAlt - preisNeu)) : ("+" + (preisNeu - preisAlt)));
			((DBObjekt)logbuchDetail).insert(true);
			Thread.CurrentThread.CurrentCulture = currentCulture;
		}

		private void cbVarkombi_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This Value is used as a column name in KalkuliereVaterArtikel's SQL.
			PreiskalkSettings.VarKombiVaterPreis = ((cylatroComboBoxItemAmazon)((ComboBox)cbVarkombi).SelectedItem).Value;
		}

		private void PreiskalkulationGUI_Load(object sender, EventArgs e)
		{
			// When bAmazonFremdeAngebote is set, a message is shown once as the dialog loads.
			if (bAmazonFremdeAngebote)
			{
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(CalculateAnFremdAngebot, false);
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Opening the preview tab runs InitVorschau, and the header link is then updated for
			// whichever tab is selected.
			if (((TabControl)tabControl1).SelectedTab == tpVorschau)
			{
				InitVorschau();
			}
			RefreshHeaderToCurrentTab();
		}

		/// <summary>
		/// Sets the header's help link to match the selected tab. A tab not checked here keeps the
		/// previous link.
		/// </summary>
		private void RefreshHeaderToCurrentTab()
		{
			if (((TabControl)tabControl1).SelectedTab == tpGlaettung)
			{
				HeaderPreiskalkulation.HotlinkUrl = "http://hotlink.example/xuzk7";
				return;
			}
			if (((TabControl)tabControl1).SelectedTab == tpLogbuch)
			{
				HeaderPreiskalkulation.HotlinkUrl = "http://hotlink.example/l-k19";
				return;
			}
			if (((TabControl)tabControl1).SelectedTab == tpPrice)
			{
				HeaderPreiskalkulation.HotlinkUrl = "http://hotlink.example/ax0h4";
				return;
			}
			if (((TabControl)tabControl1).SelectedTab == tpShop)
			{
				HeaderPreiskalkulation.HotlinkUrl = "http://hotlink.example/s134j";
				return;
			}
			if (((TabControl)tabControl1).SelectedTab == tpSonderpreis)
			{
				HeaderPreiskalkulation.HotlinkUrl = "http://hotlink.example/fht9-";
				return;
			}
			if (((TabControl)tabControl1).SelectedTab == tpVorschau)
			{
				HeaderPreiskalkulation.HotlinkUrl = "http://hotlink.example/8gns6";
			}
		}
	}
}
