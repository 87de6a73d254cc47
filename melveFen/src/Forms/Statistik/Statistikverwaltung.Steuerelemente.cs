/*
 * Fills the statistics form's tree views and combo boxes from evaluation types, templates and
 * template folders, and shows only the detail tabs that the chosen evaluation type lists.
 * Saveelement walks the control tree and stores one element per recognised control, holding its
 * name and a string value. SetSteuerelementValue walks the controls under tcDetails for each
 * stored element, matches them by name and parses the string back. Chart settings are restored
 * separately by setting name. The forward and backward handlers step through the linked list held
 * in currentVorlage and assign the node's value to StatistikVorlage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using ListView = talteNor.cylatroListViewEx.cylatroListViewEx;
using Timer = System.Windows.Forms.Timer;

namespace melveFen.Forms.Statistik
{
	public partial class Statistikverwaltung : cylatroForm
	{
		#region Methods
        
		#region private Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillStatistikControlTab(cylatroStatistikauswertungstyp Typ, TabPage tab)
		{
			// Joins are copied from the type's tabs with the same name only while this tab's list
			// is still empty, so a repeated call adds nothing. If several type tabs share the
			// name, the joins of all of them are added. tab.Tag must already hold a
			// cylatroStatistikControlTab, as AddTabs sets it.
			if (((cylatroStatistikControlTab)tab.Tag).SQLJoins.Count == 0)
			{
				foreach (cylatroStatistikControlTab tb in Typ.StatistikControlTabs)
				{
					if (tb.cName == tab.Name)
					{
						foreach (String join in tb.SQLJoins)
						{
							((cylatroStatistikControlTab) tab.Tag).SQLJoins.Add(join);

						}
					}
				}
			}
			// Group-bys are checked apart from joins, so a tab whose joins are already filled can
			// still receive its group-bys.
			if (((cylatroStatistikControlTab)tab.Tag).SQLGroupBys.Count == 0)
			{
				foreach (cylatroStatistikControlTab tb in Typ.StatistikControlTabs)
				{
					if (tb.cName == tab.Name)
					{
						foreach (String join in tb.SQLGroupBys)
						{
							((cylatroStatistikControlTab)tab.Tag).SQLGroupBys.Add(join);
						}
					}
				}
			}			
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillTvStatistikVorlage()
		{
			cylatroStatistikauswertungstypList tmpStatistikTypen = new cylatroStatistikauswertungstypList();
			cylatroStatistikvorlageList tmpvorlagen = new cylatroStatistikvorlageList();
			tmpvorlagen.getAllObjects();
			tmpStatistikTypen.getAllObjectsSorted();
			// One node per evaluation type, in the order getAllObjectsSorted yields, with the type
			// object kept in Tag for later lookups.
			tvStatistikTypen.Nodes.Clear();
			tvStatistikVorlageOrdner.Nodes.Clear();
			foreach (cylatroStatistikauswertungstyp TreeNode in tmpStatistikTypen)
			{
				TreeNode node = tvStatistikTypen.Nodes.Add(TreeNode.cName);
				node.Tag = TreeNode;
			}
			tvStatistikVorlageOrdner.Nodes.Clear();
			{
				TreeNode Root;
				cylatroStatistikvorlageordnerList standardordner = cylatroStatistikvorlageordner.getChildren(0);
				// A folder object with key 0 is built only for display. Its Tag key matches the
				// parent key used for the top-level getChildren(0) query.
				cylatroStatistikvorlageordner stdOrdner = new cylatroStatistikvorlageordner();
				stdOrdner.kStatistikVorlageOrdner = 0;
				stdOrdner.cName = cylatroStatistikvorlageordnerList.VorlageOrdnerNamen[cylatroStatistikvorlageordnerList.VorlageOrdner.Eigene];
				Root = tvStatistikVorlageOrdner.Nodes.Add(stdOrdner.cName);
				Root.Tag = stdOrdner;
				foreach (cylatroStatistikvorlageordner ordner in standardordner)
				{
					TreeNode node = Root.Nodes.Add(ordner.cName);
					node.Tag = ordner;
					// FillTreeViewFromOrdner adds a single further level, so the folder tree shows
					// the root, top folders and their direct children only.
					FillTreeViewFromOrdner(node);
				}
				// tvStatistikVorlage is not cleared here, so this reads the templates it already
				// holds and reloads the templates of the first one's folder.
				if (tvStatistikVorlage.Nodes.Count > 0)
				{
					FillStatistikType(((cylatroStatistikvorlage)tvStatistikVorlage.Nodes[0].Tag).kStatistikVorlageOrdner);
				}
				tvStatistikVorlageOrdner.ExpandAll();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillTreeViewFromOrdner(TreeNode node)
		{
			// node.Tag must be a cylatroStatistikvorlageordner; the folder key selects its direct
			// children.
			cylatroStatistikvorlageordnerList children = cylatroStatistikvorlageordner.getChildren(((cylatroStatistikvorlageordner) node.Tag).kStatistikVorlageOrdner);
			foreach (cylatroStatistikvorlageordner ordner in children)
			{
				TreeNode childnode = node.Nodes.Add(ordner.cName);
				childnode.Tag = ordner;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillValues(cylatroStatistikauswertungstyp Typ)
		{
			// A null type leaves all combo boxes and the description label unchanged.
			if (Typ != null)
			{
				cbWertAchseX.Items.Clear();
				cbStatistikSerie.Items.Clear();
                cbStatistikZeitraum.Items.Clear();

				lbBeschreibung.Text = Typ.cName + " - Beschreibung";

				// "Ohne" is added before the type's series items, so it is always at index 0 and
				// is the default series below.
				cbStatistikSerie.Items.Add("Ohne");
				
				cbWertAchseX.Items.AddRange(Typ.StatistikControlItemX.ToArray());
				cbStatistikSerie.Items.AddRange(Typ.StatistikControlItemSeries.ToArray());
				cbStatistikZeitraum.Items.AddRange(Typ.StatistikControlItemTimes.ToArray());

				if (cbStatistikZeitraum.Items.Count > 0)
				{
					// The period is picked by its text, not by its index.
					cbStatistikZeitraum.Text = "Monat";
				}

				if (cbWertAchseX.Items.Count > 0)
				{
					cbWertAchseX.SelectedIndex = 0;
				}

				if (cbStatistikSerie.Items.Count > 0)
				{
					cbStatistikSerie.SelectedIndex = 0;
				}

			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillStatistikType(int ParentKStatistikVorlageOrdner)
		{
			tvStatistikVorlage.Nodes.Clear();
			// Keys of 0 or less, such as the display root's key, leave the template tree empty.
			if (ParentKStatistikVorlageOrdner > 0)
			{
				cylatroStatistikvorlageList vorlagen = new cylatroStatistikvorlageList(ParentKStatistikVorlageOrdner);
				foreach (cylatroStatistikvorlage vorlage in vorlagen)
				{
					TreeNode node = tvStatistikVorlage.Nodes.Add(vorlage.cName);
					// Each node's Tag gets a new object built from the template key with false
					// passed, not the list item itself. FillStatistikDefaults does the same.
					node.Tag = new cylatroStatistikvorlage(vorlage.kStatistikVorlage, false);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FillStatistikDefaults(cylatroStatistikauswertungstyp typ)
		{
			cylatroStatistikvorlageList members = new cylatroStatistikvorlageList();
			// Loads the standard templates for the type's key and replaces the whole template tree
			// with them.
			members.getStandardVorlagen(typ.kStatistikAuswertungstyp);

			tvStatistikVorlage.Nodes.Clear();
			foreach (cylatroStatistikvorlage vorlage in members)
			{
				TreeNode node = tvStatistikVorlage.Nodes.Add(vorlage.cName);
				node.Tag = new cylatroStatistikvorlage(vorlage.kStatistikVorlage, false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddTabs(cylatroStatistikauswertungstyp Typ)
		{
			// All tabs except the first are removed before the type's tabs are added, so tabs from
			// a previous type never remain.
			RemoveTab();
			if (Typ != null)
			{
				for (int x = 0; x < Typ.StatistikControlTabs.Count; x++)
				{
					// Only tab names present in the tabControls dictionary are shown, and others
					// are skipped. The type's tab object goes into Tag, where
					// FillStatistikControlTab reads it.
					if (tabControls.ContainsKey(Typ.StatistikControlTabs[x].cName))
					{
						tabControls[Typ.StatistikControlTabs[x].cName].Tag = Typ.StatistikControlTabs[x];

						tcDetails.TabPages.Add(tabControls[Typ.StatistikControlTabs[x].cName]);
						if (Typ.StatistikControlTabs[x].cName == "Zeitraum")
						{
                            // The settings tab is renamed only when a "Zeitraum" tab is shown. The
                            // two article-based types get "Zeitliche" and all others get
                            // "Zeitachse".
                            if (Typ.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.AuftragsArtikel || Typ.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.RechnungsArtikel)
                            {
                                tabChartEinstellungen.Text = "Zeitliche";
                            }
                            else
                            {
						        tabChartEinstellungen.Text = "Zeitachse"; 
                            }
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemoveTab()
		{
			// Keeps the page at index 0. tcDetails must contain at least one page, or this indexer
			// throws.
			TabPage first = tcDetails.TabPages[0];
			tcDetails.TabPages.Clear();
			tcDetails.TabPages.Add(first);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Saveelement(Control control, cylatroStatistikvorlage vorlage)
		{
			bool add = true;
			string multiVal = "";
			foreach (Control c in control.Controls)
			{
				add = true;
				cylatroStatistiksteuerelement element = new cylatroStatistiksteuerelement();
				element.kStatistikVorlage = (int)vorlage.kStatistikVorlage;
				element.cName = c.Name;
				multiVal = "";
				// The switch matches the full runtime type name, so a subclass of any listed
				// control is not stored. Its child controls are still visited below.
				switch (c.GetType().ToString())
				{
					case ("talteNor.cylatroTextBox"):
						element.cValue = ((talteNor.cylatroTextBox)c).Text;
						break;
					case ("System.Windows.Forms.DateTimePicker"):
						element.cValue = ((System.Windows.Forms.DateTimePicker)c).Text;
						break;
					case ("talteNor.cylatroComboBoxExt"):
						// A combo box with no selection is stored as an empty string.
						element.cValue = ((System.Windows.Forms.ComboBox)c).SelectedItem?.ToString() ?? "";
						break;
					case ("talteNor.cylatroCheckedListBox"):
						foreach (cylatroClbItem item in ((System.Windows.Forms.CheckedListBox)c).CheckedItems)
						{
							if (multiVal.Length > 0)
							{
								multiVal += ",";
							}
							// Checked items are joined by commas, each using its identification
							// value or, if that is empty, its display text. For example, checked
							// items with ids 5 and 9 give "5,9".
							multiVal += item.Object.GetIdentificationValue().Length > 0 ? item.Object.GetIdentificationValue() : item.ToString();
						}
						element.cValue = multiVal;
						break;
					case ("System.Windows.Forms.RadioButton"):
						element.cValue = ((System.Windows.Forms.RadioButton)c).Checked.ToString();
						break;
					case ("System.Windows.Forms.CheckBox"):
						element.cValue = ((System.Windows.Forms.CheckBox)c).Checked.ToString();
						break;
					case ("talteNor.cylatroListViewEx.cylatroListViewEx"):
						for (int x = 0; x < ((talteNor.cylatroListViewEx.cylatroListViewEx)c).Items.Count; x++)
						{
							if (multiVal.Length > 0)
							{
								multiVal += ",";
							}
							// Every item in the list view is stored, not just the selected ones,
							// using its Tag object's identification value.
							multiVal += ((prireTec.cylatroObject)(((talteNor.cylatroListViewEx.cylatroListViewEx)c).Items[x].Tag)).GetIdentificationValue();
						}
						element.cValue = multiVal;
						break;
					default:
						add = false;
						break;
				}
				if (add)
				{
					vorlage.Steuerelemente.Add(element);
				}
				// Recursion runs for each control that has children, stored or not, so values
				// inside panels and tab pages are saved after their container.
				if (c.Controls.Count > 0)
				{
					Saveelement(c, vorlage);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RestoreSteuerelement(Control control, cylatroStatistikvorlage vorlage)
		{
			if (vorlage != null)
			{
				foreach (cylatroStatistiksteuerelement steuerelement in vorlage.Steuerelemente)
				{
					// The control argument is not used. Each element is always searched for under
					// tcDetails.
					SetSteuerelementValue(tcDetails, steuerelement, vorlage);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetSteuerelementValue(Control control, cylatroStatistiksteuerelement element, cylatroStatistikvorlage vorlage)
		{
			if (element != null)
			{
				foreach (Control c in control.Controls)
				{
					// Every control in the subtree with a matching name is set, and the search
					// keeps descending after a match.
					if (c.Name == element.cName)
					{
						switch (c.GetType().ToString())
						{
							case "talteNor.cylatroTextBox":
								((talteNor.cylatroTextBox)c).Text = element.cValue;
								break;
							case "System.Windows.Forms.DateTimePicker":
								// The picker is set only when cZeitraum is "monatlich", or when
								// the text ending two characters before "WHERE" parses as a date.
								// "WHERE" at position 0 does not count. DateTime.Parse throws if
								// the stored value is not a date.
								if (vorlage.cZeitraum == "monatlich" ||
                                    (vorlage.cZeitraum.IndexOf("WHERE", StringComparison.Ordinal) > 0 && (DateTime.TryParse(vorlage.cZeitraum.Substring(0, vorlage.cZeitraum.IndexOf("WHERE", StringComparison.Ordinal) - 2), out DateTime dt))))
								{
									((System.Windows.Forms.DateTimePicker)c).Value = DateTime.Parse(element.cValue);
								}
								break;
							case "talteNor.cylatroComboBoxExt":
								((talteNor.cylatroComboBoxExt)c).Text = element.cValue;
								break;
							case "talteNor.cylatroCheckedListBox":
								// Split always returns at least one entry, so this check always
								// passes and every item ends up checked or unchecked. An empty
								// value gives [""], which unchecks each item whose identifier is
								// non-empty.
								List<string> list = element.cValue.Split(new char[] { ',' }).ToList<string>();
								if (list.Count > 0)
								{
									for (int x = 0; x < ((System.Windows.Forms.CheckedListBox)c).Items.Count; x++)
									{
										cylatroClbItem item = (cylatroClbItem)((System.Windows.Forms.CheckedListBox)c).Items[x];
										if (list.Contains(item.Object.GetIdentificationValue().Length > 0 ? item.Object.GetIdentificationValue() : item.ToString()))
										{
											((System.Windows.Forms.CheckedListBox)c).SetItemChecked(x, true);
										}
										else
										{
											((System.Windows.Forms.CheckedListBox)c).SetItemChecked(x, false);
										}
									}
								}
								break;
							case "talteNor.cylatroListViewEx.cylatroListViewEx":
								{
									List<string> selectedIDs = element.cValue.Split(new char[] { ',' }).ToList<string>();

									// Only list views named rbArtikel or rbKunde are refilled.
									// Empty ids are skipped, and a non-numeric id makes
									// Convert.ToInt32 throw.
									switch (c.Name)
									{
										case "rbArtikel":
											jallaZaList artikelList = new jallaZaList();
											foreach (string id in selectedIDs)
											{
												if (id.Length > 0)
												{
													artikelList.Add(new jallaZa(Convert.ToInt32(id)));
												}
											}
											((ListView)c).setDataObjectList<jallaZa>(artikelList, false);
											break;
										case "rbKunde":
											cylatroKundeList kundeList = new cylatroKundeList();
											foreach (string id in selectedIDs)
											{
												if (id.Length > 0)
												{
													kundeList.Add(new cylatroKunde(Convert.ToInt32(id)));
												}
											}
											((ListView)c).setDataObjectList<cylatroKunde>(kundeList, false);
											break;
									}
								}
								break;
							case "System.Windows.Forms.RadioButton":
								((System.Windows.Forms.RadioButton)c).Checked = Convert.ToBoolean(element.cValue);
								break;
							case "System.Windows.Forms.CheckBox":
								((System.Windows.Forms.CheckBox)c).Checked = Convert.ToBoolean(element.cValue);
								break;
						}
					}
					if (c.Controls.Count > 0)
					{
						SetSteuerelementValue(c, element, vorlage);
					}
				}
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmdForward_Click()
		{
			if (currentVorlage != null)
			{
				// The node moves only when a next node exists, and the buttons are updated to
				// match. StatistikVorlage is still reassigned when already at the end.
				if (currentVorlage.Next != null)
				{
					currentVorlage = currentVorlage.Next;
					cmdBackwardVorlage.Enabled = true;
					cmdForwardVorlage.Enabled = currentVorlage.Next != null;
				}
				StatistikVorlage = currentVorlage.Value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmdBackward_Click()
		{
			if (currentVorlage != null)
			{
				// Mirror of the forward step: backward becomes disabled once the first node is
				// reached.
				if (currentVorlage.Previous != null)
				{
					currentVorlage = currentVorlage.Previous;
					cmdForwardVorlage.Enabled = true;
					cmdBackwardVorlage.Enabled = currentVorlage.Previous != null;
				}
				StatistikVorlage = currentVorlage.Value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetSteuerelement(cylatroStatistikvorlage vorlage)
		{
			if (vorlage != null)
			{
				foreach (cylatroStatistikvorlagecharteinstellung charteinstellung in vorlage.ChartEinstellungen)
				{
					// Settings are applied by name, and names not listed here are ignored.
					switch (charteinstellung.cName)
					{
						case "cbShadow":
							cbStatistikShadow.Checked = Convert.ToBoolean(charteinstellung.cValue);
							break;
						case "cbImmediatePos":
							cbStatistikImmediatePosition.Checked = Convert.ToBoolean(charteinstellung.cValue);
							break;
						case "cbPaletteColor":
							cbStatistikUsePaletteColors.Checked = Convert.ToBoolean(charteinstellung.cValue);
							break;
						case "hsLegendeBreite":
							hsStatistikLegendeBreite.Value = Convert.ToInt32(charteinstellung.cValue);
							break;
						case "hsDiagrammBreite":
							hsStatistikDiagrammBreite.Value = Convert.ToInt32(charteinstellung.cValue);
							break;
						case "cbType":
                            // The stored integer is cast to SeriesChartType and wrapped in
                            // DiagrammTyp. Its string form then selects the matching combo entry.
                            cbStatistikDiagrammTyp.SelectedItem = new DiagrammTyp((SeriesChartType)Convert.ToInt32(charteinstellung.cValue)).ToString();
							break;
						case "hsLineWidth":
							hsStatistikLineWidth.Value = Convert.ToInt32(charteinstellung.cValue);
							break;
						case "hsShadowOffset":
							hsStatistikShadowOffset.Value = Convert.ToInt32(charteinstellung.cValue);
							break;
						case "hsShadowIntensity":
							hsStatistikShadowIntensity.Value = Convert.ToInt32(charteinstellung.cValue);
							break;
						case "hsShadowlinewidth":
							hsStatistikShadowLineWidth.Value = Convert.ToInt32(charteinstellung.cValue);
							break;
						case "hsGraphHeight":
					        hsStatistikGraphHeight.Value = Convert.ToInt32(charteinstellung.cValue);
						    // Data labels are not stored on their own. They are switched on
						    // whenever the restored graph height is above 0.
						    cbStatistikDataLabels.Checked = hsStatistikGraphHeight.Value > 0;
							break;
					}
				}
			}
		}

		#endregion

		#endregion
	}
}
