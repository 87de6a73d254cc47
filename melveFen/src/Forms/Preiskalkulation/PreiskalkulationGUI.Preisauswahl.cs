/*
 * Implements the price-basis part of the price calculation dialog: loading a saved calculation
 * into the controls, filling the Amazon account, customer-group and price-smoothing dropdowns, and
 * reacting when the old or new price basis changes. Every selection handler writes its choice into
 * the shared PreiskalkSettings, empties lvVorschau and disables the Button_2 footer button, so a
 * preview has to be rebuilt after each change. Selecting an index in code fires these same
 * handlers, so restoring a saved calculation works by setting indexes in a fixed order and letting
 * each handler rebuild the dependent dropdowns. Dropdowns whose only entry carries the trigger
 * text are hidden, together with their labels, by UpdateVisibilityOfAmazonComboboxesAndLabels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using talteNor;
using privaNix;
using prireTec;

namespace melveFen.Forms.Preiskalkulation
{
	public partial class PreiskalkulationGUI : cylatroDialog, ILocalizable
	{
		/// <summary>
		/// Opens the load dialog for the current calculation mode; nothing changes unless it closes
		/// with OK. All rows with the chosen name and mode are read, the first row supplies the
		/// smoothing, price-basis and special-price settings, and every row becomes one modifier
		/// line.
		/// </summary>
		private void btnLoadModifiers_Click(object sender, EventArgs e)
		{
			using (PreiskalkulationLaden preiskalkulationLaden = new PreiskalkulationLaden(PreiskalkSettings.PreiskalkMode))
			{
				if (preiskalkulationLaden.ShowDialog() == DialogResult.OK)
				{
					// Both special-price boxes are cleared first, so earlier flags do not carry
					// over; the disable box is checked again further down only when the loaded row
					// asks for it.
					cbSonderpreis.Checked = false;
					cbSonderpreisDeaktivieren.Checked = false;
					string returnDatensatzName = preiskalkulationLaden.ReturnDatensatzName;
					// Single quotes are doubled so the name stays inside the SQL string literal,
					// e.g. a'b becomes a''b; a null name becomes an empty string.
					string escapedDatensatzName = (returnDatensatzName ?? string.Empty).Replace("'", "''");
					DataTable dataRows = DB.getDataRows("SELECT * FROM tPreiskalkulation WHERE cName = '" + escapedDatensatzName + "' AND cPlattform = '" + PreiskalkSettings.PreiskalkMode.ToString() + "'");
					lvModifikatoren.Items.Clear();
					foreach (DataRow row in dataRows.Rows)
					{
						ListViewItem listViewItem = new ListViewItem();
						ListViewItem.ListViewSubItem listViewSubItem = new ListViewItem.ListViewSubItem();
						ListViewItem.ListViewSubItem listViewSubItem2 = new ListViewItem.ListViewSubItem();
						listViewItem.Text = row["nAB"].ToString();
						listViewItem.BackColor = Color.Pink;
						string text = row["nOperator"].ToString();
						// Operator codes 1 to 7 map to the symbols shown in the list; any other
						// code leaves the operator column empty but the row is still added.
						switch (text)
						{
							case "1":
								listViewSubItem.Text = "+";
								break;
							case "2":
								listViewSubItem.Text = "-";
								break;
							case "3":
								listViewSubItem.Text = "X";
								break;
							case "4":
								listViewSubItem.Text = "/";
								break;
							case "5":
								listViewSubItem.Text = "=";
								break;
							case "6":
								listViewSubItem.Text = "+%";
								break;
							case "7":
								listViewSubItem.Text = "-%";
								break;
						}
						listViewSubItem.BackColor = Color.Pink;
						listViewSubItem2.Text = row["nWert"].ToString();
						listViewSubItem2.BackColor = Color.Pink;
						listViewItem.SubItems.Add(listViewSubItem);
						listViewItem.SubItems.Add(listViewSubItem2);
						lvModifikatoren.Items.Add(listViewItem);
					}
					// Called only after the list has been completely refilled, so it receives
					// every loaded modifier row.
					PreiskalkSettings.InitModifikatoren(lvModifikatoren);
					string text2 = dataRows.Rows[0]["nPreisglaettungBis10"].ToString();
					// TryParse sets result to 0 when the text is not a number, so a missing or bad
					// value selects index 0, the no-smoothing entry. Setting the index fires the
					// matching SelectedIndexChanged handler, which copies the value into
					// PreiskalkSettings.
					int result = 0;
					int.TryParse(text2, out result);
					cbPreisBis10.SelectedIndex = result;
					text2 = dataRows.Rows[0]["nPreisglaettungBis100"].ToString();
					result = 0;
					int.TryParse(text2, out result);
					cbPreisBis100.SelectedIndex = result;
					text2 = dataRows.Rows[0]["nPreisglaettungBis1000"].ToString();
					result = 0;
					int.TryParse(text2, out result);
					cbPreisBis1000.SelectedIndex = result;
					text2 = dataRows.Rows[0]["nPReisglaettungBis10000"].ToString();
					result = 0;
					int.TryParse(text2, out result);
					cbPreisBis10000.SelectedIndex = result;
					// Any exception while restoring the price bases is swallowed, so the
					// special-price part below still runs with whatever had been selected up to
					// that point.
					try
					{
						// Selecting the old price basis runs cbPreisAlt_SelectedIndexChanged,
						// which rebuilds cbPreisAltKundengruppe and refills cbPreisNeu; that is
						// why the old basis is restored before the new one and before the searches
						// below.
						cbPreisAlt.SelectedIndex = int.Parse(dataRows.Rows[0]["nIndexPreisAlt"].ToString());
						cylatroComboBoxItemAmazon selectedAmazonComboBoxItem = (cylatroComboBoxItemAmazon)cbPreisAlt.SelectedItem;
						// For Amazon entries the stored customer-group column holds the platform
						// number and is compared with Plattform; an EU account additionally
						// restores its marketplace from the marketplace column. Other sources are
						// matched on Kundengruppe.
						if ("Amazon".Equals(selectedAmazonComboBoxItem.Herkunft))
						{
							string plattformOldKundengruppe = dataRows.Rows[0]["nIndexPreisAltKundengruppe"].ToString();
							foreach (talteNor.cylatroComboBoxItemAmazon item in cbPreisAltKundengruppe.Items)
							{
								if (item.Plattform != plattformOldKundengruppe)
								{
									continue;
								}
								cbPreisAltKundengruppe.SelectedItem = item;
								if (item.EU)
								{
									string plattformOldMarktplatz = dataRows.Rows[0]["nIndexPreisAltMarktplatz"].ToString();
									foreach (talteNor.cylatroComboBoxItemAmazon item2 in cbMarktplatzAlt.Items)
									{
										if (item2.Plattform == plattformOldMarktplatz)
										{
											cbMarktplatzAlt.SelectedItem = item2;
											break;
										}
									}
								}
								break;
							}
						}
						else
						{
							string kundengruppeOld = dataRows.Rows[0]["nIndexPreisAltKundengruppe"].ToString();
							foreach (talteNor.cylatroComboBoxItemAmazon item3 in cbPreisAltKundengruppe.Items)
							{
								if (item3.Kundengruppe == kundengruppeOld)
								{
									cbPreisAltKundengruppe.SelectedItem = item3;
									break;
								}
							}
						}
						// Selecting the new price basis runs cbPreisNeu_SelectedIndexChanged,
						// which fills cbPreisNeuKundengruppe before it is searched here.
						cbPreisNeu.SelectedIndex = int.Parse(dataRows.Rows[0]["nIndexPreisNeu"].ToString());
						selectedAmazonComboBoxItem = (talteNor.cylatroComboBoxItemAmazon)cbPreisNeu.SelectedItem;
						if ("Amazon".Equals(selectedAmazonComboBoxItem.Herkunft))
						{
							string plattformNewKundengruppe = dataRows.Rows[0]["nIndexPreisNeuKundengruppe"].ToString();
							foreach (talteNor.cylatroComboBoxItemAmazon item4 in cbPreisNeuKundengruppe.Items)
							{
								if (item4.Plattform != plattformNewKundengruppe)
								{
									continue;
								}
								cbPreisNeuKundengruppe.SelectedItem = item4;
								if (item4.EU)
								{
									string plattformNewMarktplatz = dataRows.Rows[0]["nIndexPreisNeuMarktplatz"].ToString();
									foreach (talteNor.cylatroComboBoxItemAmazon item5 in cbPreisNeuMarktplatz.Items)
									{
										if (item5.Plattform == plattformNewMarktplatz)
										{
											cbPreisNeuMarktplatz.SelectedItem = item5;
											break;
										}
									}
								}
								break;
							}
						}
						else
						{
							string kundengruppeNew = dataRows.Rows[0]["nIndexPreisNeuKundengruppe"].ToString();
							foreach (talteNor.cylatroComboBoxItemAmazon item6 in cbPreisNeuKundengruppe.Items)
							{
								if (item6.Kundengruppe == kundengruppeNew)
								{
									cbPreisNeuKundengruppe.SelectedItem = item6;
									break;
								}
							}
						}
					}
					catch (Exception)
					{
					}
					if (dataRows.Rows[0]["bSonderpreisAb"].ToString() == "1")
					{
						// When the saved calculation has a special price start but the restored
						// new price basis is not a special-price mode, cbPreisNeu is moved to the
						// Sonderpreis0PreisMode entry; that selection runs its handler, which
						// checks cbSonderpreis and opens the special-price tab.
						List<string> preisNeuItemValues = cbPreisNeu.Items.Cast<talteNor.cylatroComboBoxItemAmazon>().Select(oitem => oitem.Value).ToList();
						string restoredPreisNeuValue = (cbPreisNeu.SelectedItem as talteNor.cylatroComboBoxItemAmazon)?.Value;
						int sonderpreisFallbackIndex = GetSonderpreisFallbackIndex(preisNeuItemValues, restoredPreisNeuValue);
						if (sonderpreisFallbackIndex >= 0)
						{
							cbPreisNeu.SelectedIndex = sonderpreisFallbackIndex;
						}
						// The date texts are parsed with the rules of the current culture.
						dtpSonderpreisAb.Value = DateTime.Parse(dataRows.Rows[0]["dSonderpreisAb"].ToString());
						if (dataRows.Rows[0]["bSonderpreisBis"].ToString() == "1")
						{
							cbSonderpreisBis.Checked = true;
							dtpSonderpreisBis.Value = DateTime.Parse(dataRows.Rows[0]["dSonderpreisBis"].ToString());
							// A stock value of "0" means no stock limit, so the stock checkbox and
							// text box are only set for other values.
							if (dataRows.Rows[0]["nSonderpreisLager"].ToString() != "0")
							{
								cbSonderpreisBisLageranzahl.Checked = true;
								tbLageranzahl.Text = dataRows.Rows[0]["nSonderpreisLager"].ToString();
							}
							// The customer group and the platform are matched on their display
							// text, not on their stored value.
							foreach (talteNor.cylatroComboBoxItemAmazon item7 in cbSonderpreisKundengruppe.Items)
							{
								if (item7.Text == dataRows.Rows[0]["cSonderpreisKundengruppe"].ToString())
								{
									cbSonderpreisKundengruppe.SelectedItem = item7;
									break;
								}
							}
							foreach (talteNor.cylatroComboBoxItemAmazon item8 in cbSonderpreisPlattform.Items)
							{
								if (item8.Text == dataRows.Rows[0]["cSonderpreisPlattform"].ToString())
								{
									cbSonderpreisPlattform.SelectedItem = item8;
									break;
								}
							}
							if (dataRows.Rows[0]["nDeaktivate"].ToString() == "1")
							{
								cbSonderpreisDeaktivieren.Checked = true;
							}
						}
					}
					// Any earlier preview is discarded because it no longer matches the loaded
					// settings, and the Button_2 (save) footer button stays off until a new preview exists.
					lvVorschau.Items.Clear();
					cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
				}
			}
		}

		/// <summary>
		/// Returns the index of the first entry that equals Sonderpreis0PreisMode (ordinal
		/// comparison), or -1 when no switch is needed. Example: values A, B, Sonderpreis0PreisMode
		/// with restored value A give 2; a restored value equal to either special-price mode, a
		/// null list or no matching entry give -1. A null restored value matches neither mode and
		/// leads to the search.
		/// </summary>
		internal static int GetSonderpreisFallbackIndex(IReadOnlyList<string> preisNeuValues, string restoredValue)
		{
			if (Sonderpreis1PreisMode.Equals(restoredValue, StringComparison.Ordinal) ||
				Sonderpreis0PreisMode.Equals(restoredValue, StringComparison.Ordinal))
			{
				return -1;
			}

			if (preisNeuValues == null)
			{
				return -1;
			}

			for (int i = 0; i < preisNeuValues.Count; i++)
			{
				if (Sonderpreis0PreisMode.Equals(preisNeuValues[i], StringComparison.Ordinal))
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Fills the given dropdown with one entry per active Amazon account, preceded by an
		/// all-accounts entry whose KUser is "-1"; the price-basis handlers remove that first entry
		/// again. Account Value and KUser both hold kUser, and Plattform holds the platform number
		/// used when a calculation is saved and restored.
		/// </summary>
		private void InitAmazonAccountsGruppe(cylatroComboBoxAmazon amazonAccountsComboBox)
		{
			amazonAccountsComboBox.Items.Clear();
			cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon = new cylatroComboBoxItemAmazon(PreisgrundlageTabPreisgrundlageAmazonAccountsComboBoxEintragAlleAccounts, null, null, false);
			cylatroComboBoxItemAmazon.KUser = "-1";
			amazonAccountsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			// The account query runs only while oAmazon is null, so later calls reuse the cached
			// table.
			if (oAmazon == null)
			{
				oAmazon = DB.getDataRows("\r\nSELECT pf_user.nEU, pf_user.cName, tPlattform.cName AS cPlattform, pf_user.kUser, tPlattform.nPlattform, tPlattform.cWaehrung\r\nFROM pf_user\r\nLEFT JOIN tPlattform ON pf_user.nPlattform = tPlattform.nPlattform\r\nWHERE nAktiv = 1");
			}
			foreach (DataRow row in oAmazon.Rows)
			{
				string langShort = row["cPlattform"].ToString();
				if (!langShort.Contains("Amazon"))
				{
					continue;
				}
				// The key is the platform name from its first dot onward, e.g. Amazon.de gives
				// .de, and is used to look up the country image in _htLaender; EU accounts use the
				// europeanunion image instead.
				string key = langShort.Substring(langShort.IndexOf('.'));
				if (row["nEU"].ToString() == "1")
				{
					cylatroComboBoxItemAmazon = new cylatroComboBoxItemAmazon(row["cName"].ToString(), 0, "europeanunion")
					{
						EU = true,
						Herkunft = "Amazon"
					};
				}
				else
				{
					cylatroComboBoxItemAmazon = new cylatroComboBoxItemAmazon(row["cName"].ToString(), 0, _htLaender[key])
					{
						EU = false
					};
				}
				cylatroComboBoxItemAmazon.KUser = row["kUser"].ToString();
				cylatroComboBoxItemAmazon.Value = row["kUser"].ToString();
				cylatroComboBoxItemAmazon.Plattform = row["nPlattform"].ToString();
				cylatroComboBoxItemAmazon.Waehrung = row["cWaehrung"].ToString();
				cylatroComboBoxItemAmazon.Herkunft = "Amazon";
				amazonAccountsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			}
			// Entries are compared by display text, the all-accounts entry included; each repeated
			// name shows a message but stays in the dropdown.
			Hashtable hashtable = new Hashtable();
			foreach (cylatroComboBoxItemAmazon item in amazonAccountsComboBox.Items)
			{
				if (!hashtable.ContainsKey(item.Text))
				{
					hashtable.Add(item.Text, "");
				}
				else
				{
					MessageBox.Show(string.Format(AmazonAccountsFehlermeldungDoppelterEintragWirdAusDatenbankAusgelesenError, item.Text));
				}
			}
		}

		/// <summary>
		/// Resets every new-price setting and the preview, then rebuilds cbPreisNeuKundengruppe for
		/// the selected source: customer groups for a shop, accounts for Amazon, a disabled
		/// placeholder for the rest. In Amazon mode the dropdown only holds one entry, the offers'
		/// own marketplace.
		/// </summary>
		private void cbPreisNeu_SelectedIndexChanged(object sender, EventArgs e)
		{
			cbPreisNeuKundengruppe.Items.Clear();
			PreiskalkSettings.cPreisNeu = null;
			PreiskalkSettings.cPreisNeuAmazonAccount = null;
			PreiskalkSettings.cPreisNeuAmazonMarktplatz = null;
			PreiskalkSettings.cPreisNeuKundengruppe = null;
			PreiskalkSettings.WebShopStaffelPreise = false;
			lvVorschau.Items.Clear();
			cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
			talteNor.cylatroComboBoxItemAmazon plattform = (talteNor.cylatroComboBoxItemAmazon)cbPreisNeu.SelectedItem;
			// cPreisNeuShop is written for every entry, while the Amazon account and marketplace
			// stay null unless the Amazon branch below sets them.
			PreiskalkSettings.cPreisNeu = plattform.Value;
			PreiskalkSettings.cPreisNeuShop = plattform.Shop;
			if (PreiskalkSettings.PreiskalkMode == CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation.PreiskalkulationModus.Normal)
			{
				if ("Shop".Equals(plattform.Herkunft))
				{
					cbPreisNeuKundengruppe.Enabled = true;
					InitPreisKalkPreisAltKundengruppe(cbPreisNeuKundengruppe);
					cbPreisNeuKundengruppe.SelectedIndex = 0;
					lblPreisNeuKundengruppe.Text = PreisgrundlageTabZuKalkulierenderPreisKundengruppeTextFuerKundengruppe;
				}
				else if ("Amazon".Equals(plattform.Herkunft)
						&& !WawiAmazon0PreisMode.Equals(plattform.Value))
				{
					InitAmazonAccountsGruppe(cbPreisNeuKundengruppe);
					// Removes the all-accounts entry, so Count only counts real accounts and a
					// single price source is always chosen.
					cbPreisNeuKundengruppe.Items.RemoveAt(0);
					PreiskalkSettings.cPreisNeuAmazonAccount = plattform.KUser;
					PreiskalkSettings.cPreisNeuAmazonMarktplatz = plattform.Plattform;
					if (cbPreisNeuKundengruppe.Items.Count > 0)
					{
						cbPreisNeuKundengruppe.SelectedIndex = 0;
						cbPreisNeuKundengruppe.Enabled = true;
						lblPreisNeuKundengruppe.Text = PreisgrundlageTabZuKalkulierenderPreisKundengruppeTextAmazonAccount;
					}
					else
					{
						this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(SelectAmazonInComboBoxWithoutAmazonAccountErrorMessage);
						// Going back to the first entry fires this handler again, which resets the
						// settings for that entry.
						cbPreisNeu.SelectedIndex = 0;
					}
				}
				else if (Sonderpreis1PreisMode.Equals(plattform.Value) || Sonderpreis0PreisMode.Equals(plattform.Value))
				{
					// Both special-price modes turn the special price on and open its tab, so the
					// special-price options are shown next to the choice.
					InitDisabled(cbPreisNeuKundengruppe);
					cbPreisNeuKundengruppe.SelectedIndex = 0;
					lblPreisNeuKundengruppe.Text = InvisibleAmazonComboboxLabelsTriggerText;
					cbPreisNeuKundengruppe.Enabled = false;
					cbSonderpreis.Checked = true;
					tabControl1.SelectedTab = tpSonderpreis;
				}
				else
				{
					InitDisabled(cbPreisNeuKundengruppe);
					cbPreisNeuKundengruppe.SelectedIndex = 0;
					lblPreisNeuKundengruppe.Text = InvisibleAmazonComboboxLabelsTriggerText;
					cbPreisNeuKundengruppe.Enabled = false;
				}
			}
			else if (PreiskalkSettings.PreiskalkMode == CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation.PreiskalkulationModus.Amazon)
			{
				talteNor.cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisgrundlageTabZukalkulierenderPreisAmazonMarktplatzAusDenSelektiertenAngeboten, 0, mellaRel.Properties.Resources.disabled);
				cbPreisNeuKundengruppe.Items.Add(cylatroComboBoxItemAmazon);
				cbPreisNeuKundengruppe.SelectedIndex = 0;
				lblPreisNeuKundengruppe.Text = PreisgrundlageTabZuKalkulierenderPreisKundengruppeTextAmazonAccount;
			}
			UpdateVisibilityOfAmazonComboboxesAndLabels();
		}

		/// <summary>
		/// A dropdown is hidden when its selected entry has the trigger text and shown otherwise,
		/// also when nothing is selected.
		/// </summary>
		private void InvisibleCylatroAmazonComboboxes(params talteNor.cylatroComboBoxAmazon[] jtlcomboBoxesAmazon)
		{
			foreach (talteNor.cylatroComboBoxAmazon cylatroComboBoxAmazon in jtlcomboBoxesAmazon)
			{
				talteNor.cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon = (talteNor.cylatroComboBoxItemAmazon)cylatroComboBoxAmazon.SelectedItem;
				if (cylatroComboBoxItemAmazon != null && cylatroComboBoxItemAmazon.Text.Equals(InvisibleAmazonComboboxTriggerText))
				{
					cylatroComboBoxAmazon.Visible = false;
				}
				else
				{
					cylatroComboBoxAmazon.Visible = true;
				}
			}
		}

		/// <summary>
		/// Same rule for labels: a label is hidden exactly when its text equals
		/// InvisibleAmazonComboboxLabelsTriggerText, which the disabled branches of the handlers
		/// assign.
		/// </summary>
		private void InvisibleAmazonComboboxLabels(params Label[] comboboxLabel)
		{
			foreach (Label label in comboboxLabel)
			{
				label.Visible = !label.Text.Equals(InvisibleAmazonComboboxLabelsTriggerText);
			}
		}

		/// <summary>
		/// Leaves a single Wawi entry, the gross Amazon sales price, as the only new-price choice
		/// once an Amazon account is the old price basis.
		/// </summary>
		private void InitPreisKalkPreisNeuAmazon(talteNor.cylatroComboBoxAmazon preiskalkPreisNeuAmazobComboBox)
		{
			preiskalkPreisNeuAmazobComboBox.Items.Clear();
			talteNor.cylatroComboBoxItemAmazon plattform = new talteNor.cylatroComboBoxItemAmazon(PreisgrundlageTabZuBerechnenderAmazonPreisComboboxEintragBruttoAmazonVk, 0, null)
			{
				Value = Amazon0PreisMode,
				Herkunft = "Wawi"
			};
			preiskalkPreisNeuAmazobComboBox.Items.Add(plattform);
		}

		/// <summary>
		/// Rebuilds cbPreisAltKundengruppe for the chosen old price basis and also refills
		/// cbPreisNeu, because the allowed new prices depend on it. Selecting index 0 of cbPreisNeu
		/// in each branch runs its handler, so the new-price settings are reset too.
		/// </summary>
		[SuppressMessage("MessageBoxContractsAnalyzer.Internal", "VC003:Add a custom MessageBox-Service to the Interface-Service", Justification = "")]
		private void cbPreisAlt_SelectedIndexChanged(object sender, EventArgs e)
		{
			cbPreisAltKundengruppe.Items.Clear();
			PreiskalkSettings.cPreisAlt = null;
			PreiskalkSettings.cPreisAltAmazonAccount = null;
			PreiskalkSettings.cPreisAltAmazonMarktplatz = null;
			PreiskalkSettings.cPreisAltKundengruppe = null;
			talteNor.cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon = (talteNor.cylatroComboBoxItemAmazon)cbPreisAlt.SelectedItem;
			lvVorschau.Items.Clear();
			cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
			switch (PreiskalkSettings.PreiskalkMode)
			{
				case CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation.PreiskalkulationModus.Normal:
					if ("Shop".Equals(cylatroComboBoxItemAmazon.Herkunft))
					{
						cbPreisAltKundengruppe.Enabled = true;
						InitPreisKalkPreisAltKundengruppe(cbPreisAltKundengruppe);
						cbPreisAltKundengruppe.SelectedIndex = 0;
						cbPreisAltKundengruppe.Enabled = true;
						lblPreisAltKundengruppe.Text = PreigrundlageTabBerechnugsgrundlageVonKundengruppe;
						InitPreisKalkPreisNeu(cbPreisNeu);
						cbPreisNeu.SelectedIndex = 0;
						PreiskalkSettings.cPreisAlt = cylatroComboBoxItemAmazon.Value;
						// cPreisAltShop is only written for shop sources; the other branches leave
						// it unchanged.
						PreiskalkSettings.cPreisAltShop = cylatroComboBoxItemAmazon.Shop;
					}
					else if ("Amazon".Equals(cylatroComboBoxItemAmazon.Herkunft))
					{
						InitAmazonAccountsGruppe(cbPreisAltKundengruppe);
						cbPreisAltKundengruppe.Items.RemoveAt(0);
						if (cbPreisAltKundengruppe.Items.Count > 0)
						{
							cbPreisAltKundengruppe.SelectedIndex = 0;
							cbPreisAltKundengruppe.Enabled = true;
							lblPreisAltKundengruppe.Text = PreisgrundlageTabBerechungsgrundlageAmazonAccount;
							PreiskalkSettings.cPreisAlt = cylatroComboBoxItemAmazon.Value;
							InitPreisKalkPreisNeuAmazon(cbPreisNeu);
							cbPreisNeu.SelectedIndex = 0;
							// With an Amazon old price the new price is limited to the Amazon
							// gross price, and a message asks the user to pick the Amazon entry.
							this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(PreisgrundlageTabBerrechnungsgrundlageSelectAmazonItem);
						}
						else
						{
							this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(SelectAmazonInComboBoxWithoutAmazonAccountErrorMessage);
							InitDisabled(cbPreisAltKundengruppe);
							cbPreisAltKundengruppe.SelectedIndex = 0;
							cbPreisAltKundengruppe.Enabled = false;
							lblPreisAltKundengruppe.Text = "";
							InitPreisKalkPreisNeu(cbPreisNeu);
							cbPreisNeu.SelectedIndex = 0;
							PreiskalkSettings.cPreisAlt = cylatroComboBoxItemAmazon.Value;
							// Without active Amazon accounts the old price basis goes back to the
							// first entry, which re-enters this handler for that entry.
							cbPreisAlt.SelectedIndex = 0;
						}
					}
					else
					{
						InitDisabled(cbPreisAltKundengruppe);
						cbPreisAltKundengruppe.SelectedIndex = 0;
						cbPreisAltKundengruppe.Enabled = false;
						lblPreisAltKundengruppe.Text = "";
						InitPreisKalkPreisNeu(cbPreisNeu);
						cbPreisNeu.SelectedIndex = 0;
						PreiskalkSettings.cPreisAlt = cylatroComboBoxItemAmazon.Value;
					}
					break;
				case CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation.PreiskalkulationModus.Amazon:
					{
						// In Amazon mode there is no account choice; a single placeholder entry
						// says the marketplace comes from the selected offers.
						PreiskalkSettings.cPreisAlt = cylatroComboBoxItemAmazon.Value;
						cbPreisAltKundengruppe.Items.Clear();
						talteNor.cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon2 = new talteNor.cylatroComboBoxItemAmazon(PreisgrundlageTabZuBerechnenderPreisAmazonMarktplatzAusDenSelektiertenAngeboten, 0, mellaRel.Properties.Resources.disabled);
						cbPreisAltKundengruppe.Items.Add(cylatroComboBoxItemAmazon2);
						cbPreisAltKundengruppe.SelectedIndex = 0;
						lblPreisAltKundengruppe.Text = PreisgrundlageTabBerechungsgrundlageAmazonAccount;
						break;
					}
			}
			UpdateVisibilityOfAmazonComboboxesAndLabels();
		}

		/// <summary>
		/// Must run after the handlers have set the labels' text and the dropdowns' selections,
		/// since visibility is derived from both.
		/// </summary>
		private void UpdateVisibilityOfAmazonComboboxesAndLabels()
		{
			InvisibleAmazonComboboxLabels(lblPreisAltKundengruppe, lblPreisAltMarktplatz, lblPreisNeuKundengruppe,
				lblPreisNeuMarktplatz);
			InvisibleCylatroAmazonComboboxes(cbPreisAltKundengruppe, cbMarktplatzAlt, cbPreisNeuKundengruppe,
				cbPreisNeuMarktplatz);
		}

		/// <summary>
		/// Adds eight smoothing entries whose Value equals their index, 0 to 7, so a stored code
		/// works directly as SelectedIndex: a stored 3 selects index 3, whose Value 3 the handlers
		/// store.
		/// </summary>
		private void InitPreisglaettungsCombobox(talteNor.cylatroComboBoxAmazon preisglaettungsComboBox)
		{
			preisglaettungsComboBox.Items.Clear();
			talteNor.cylatroComboBoxItemAmazon cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisglaettungsTabJedeComboBoxEintragNeinPreiseNichtGlätten, 0, null);
			cylatroComboBoxItemAmazon.Value = "0";
			preisglaettungsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisglaettungsTabJedeComboBoxEintragAuf49Oder99, 1, null);
			cylatroComboBoxItemAmazon.Value = 1.ToString();
			preisglaettungsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisglaettungsTabJedeComboBoxEintragAuf50Oder00, 2, null);
			cylatroComboBoxItemAmazon.Value = 2.ToString();
			preisglaettungsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisglaettungsTabJedeComboBoxEintragAufVollenEuro, 3, null);
			cylatroComboBoxItemAmazon.Value = 3.ToString();
			preisglaettungsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisglaettungsTabJedeComboBoxEintragRundenAuf10Cent, 4, null);
			cylatroComboBoxItemAmazon.Value = 4.ToString();
			preisglaettungsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisglaettungsTabJedeComboBoxEintragRundenAuf5Cent, 5, null);
			cylatroComboBoxItemAmazon.Value = 5.ToString();
			preisglaettungsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisglaettungsTabJedeComboBoxEintragRundenAuf95Cent, 6, null);
			cylatroComboBoxItemAmazon.Value = 6.ToString();
			preisglaettungsComboBox.Items.Add(cylatroComboBoxItemAmazon);
			cylatroComboBoxItemAmazon = new talteNor.cylatroComboBoxItemAmazon(PreisglaettungsTabJedeComboBoxEintragRundenAuf99Cent, 7, null);
			cylatroComboBoxItemAmazon.Value = 7.ToString();
			preisglaettungsComboBox.Items.Add(cylatroComboBoxItemAmazon);
		}

		/// <summary>
		/// Each smoothing dropdown starts at index 0, the no-smoothing entry; the selection fires
		/// its handler, which stores 0 in PreiskalkSettings.
		/// </summary>
		private void InitPreisGlaettung()
		{
			InitPreisglaettungsCombobox(cbPreisBis10);
			cbPreisBis10.SelectedIndex = 0;
			InitPreisglaettungsCombobox(cbPreisBis100);
			cbPreisBis100.SelectedIndex = 0;
			InitPreisglaettungsCombobox(cbPreisBis1000);
			cbPreisBis1000.SelectedIndex = 0;
			InitPreisglaettungsCombobox(cbPreisBis10000);
			cbPreisBis10000.SelectedIndex = 0;
		}

		/// <summary>
		/// Stores the parsed smoothing code for prices up to 10 and drops the preview, as every
		/// setting change does.
		/// </summary>
		private void cbPreisBis10_SelectedIndexChanged(object sender, EventArgs e)
		{
			PreiskalkSettings.PreisBis10 = int.Parse(((talteNor.cylatroComboBoxItemAmazon)cbPreisBis10.SelectedItem).Value);
			lvVorschau.Items.Clear();
			cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
		}

		private void cbPreisBis100_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Stores the parsed smoothing code for the next price band.
			PreiskalkSettings.PreisBis100 = int.Parse(((talteNor.cylatroComboBoxItemAmazon)cbPreisBis100.SelectedItem).Value);
			lvVorschau.Items.Clear();
			cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
		}

		private void cbPreisBis1000_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Stores the parsed smoothing code for the band up to 1000, with the same preview
			// reset.
			PreiskalkSettings.PreisBis1000 = int.Parse(((talteNor.cylatroComboBoxItemAmazon)cbPreisBis1000.SelectedItem).Value);
			lvVorschau.Items.Clear();
			cylatroDialogFooter1.getButton(cylatroFooterType.Button_2).Enabled = false;
		}
	}
}
