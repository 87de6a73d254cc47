/*
 * Copies a stored shipping configuration (Versandkonfiguration) into the edit form's controls and
 * fills two of its combo boxes. InitializeGui moves scalar fields into combo boxes, number fields
 * and checkboxes. For each comma-separated id list it checks the matching list-view rows, ticks
 * the matching restriction checkbox and adds that restriction's tab page to tcEinschränkungen.
 * FillKonfigurationsComboBox and FillAuftragUmlagComboBox create items whose value is the enum or
 * option number as a string, which is what the SelectByValue calls in InitializeGui match against.
 * InitializeGui can only select combo items and list rows that are already loaded when it runs.
 */
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.Attributes;
using prireTec.classes;
using prireTec.classes.solsaTec;

using melveFen.Forms.Einstellungen.VersandZahlung.Resources;

using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration
{
    public partial class VersandkonfigurationBearbeiten : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Only rows and tab pages matching stored ids are checked or added; nothing here removes
        /// tab pages or unchecks restriction checkboxes, so anything not matched keeps the state it
        /// had before the call.
        /// </summary>
        private void InitializeGui()
        {
            // The header text is built from a localized format string, with the configuration name
            // filling placeholder 0.
            VersandkonfigurationHeader.Text = string.Format(VersandklassenResources.VersandkonfigurationBearbeiten_InitializeGui_CYLATRO_Packtisch____ELNENIX_Ausgabe_für___0___bearbeiten,
                Versandkonfiguration.cName);
            tbName.Text = Versandkonfiguration.cName;
            
            // An nArt of 0 or less selects nothing, so the combo keeps whatever selection it
            // already has.
            if (Versandkonfiguration.nArt > 0)
            {
                cmbKonfigurationsart.SelectByValue(((int)Versandkonfiguration.nArt).ToString());
            }
            // The stored number is matched against the string values "0", "1" and "2" added in
            // FillAuftragUmlagComboBox; for example, nAuftragsArt 1 selects the second item added
            // there.
            cbAuftragUmlag.SelectByValue(((int)Versandkonfiguration.nAuftragsArt).ToString());
            // Disabled controls are skipped, so their stored values are not loaded into them at
            // all.
            if (cmbTeillieferung.Enabled)
            {
                cmbTeillieferung.SelectByValue(((int)Versandkonfiguration.nAusfuehrungBei).ToString());
            }
            if (cmbVorgang.Enabled && ((int)Versandkonfiguration.nVorgang) > 0)
            {
                cmbVorgang.SelectByValue(((int)Versandkonfiguration.nVorgang).ToString());
            }

            if (nudAnzahlDukumente.Enabled && cbAnzahlDokumenteProPaket.Enabled)
            {
                // A stored count of 0 or below is shown as 1; for example, nAnzahl 0 gives 1 and
                // nAnzahl 3 gives 3.
                nudAnzahlDukumente.Value = Versandkonfiguration.nAnzahl > 0 ? Versandkonfiguration.nAnzahl : 1;
                // Only the byte value 1 ticks the box; every other stored value leaves it
                // unticked.
                cbAnzahlDokumenteProPaket.Checked = Versandkonfiguration.nAnzahlProPaket == (byte)1;
            }
            if (cmbFormular.Enabled && Versandkonfiguration.kFormular > 0)
            {
                cmbFormular.SelectByValue(Versandkonfiguration.kFormular);
            }

            if (tbFreitext.Enabled)
            {
                tbFreitext.Text = Versandkonfiguration.cText;
            }

            // A warehouse key of 0 or less means no warehouse restriction, and the checkbox is
            // left unchanged.
            if (Versandkonfiguration.kWarenlager > 0)
            {
                cbWarenlager.Checked = true;
                cmbWarenlager.SelectByValue(Versandkonfiguration.kWarenlager);
            }
            // The value range is only loaded when the upper bound is above 0; for example,
            // fWertVon 10 with fWertBis 0 leaves the checkbox and both fields untouched. Both
            // doubles are cast to decimal for the number fields.
            if (Versandkonfiguration.fWertBis > 0.0)
            {
                cbWarenwertEinschraenken.Checked = true;
                nudWarenWertVon.Value = (decimal)Versandkonfiguration.fWertVon;
                nudWarenWertBis.Value = (decimal)Versandkonfiguration.fWertBis;
            }
            // Same rule as the value range: only a positive maximum weight loads both weight
            // bounds.
            if (Versandkonfiguration.fGewichtMax > 0.0)
            {
                cbGewicht.Checked = true;
                nudMinGewicht.Value = (decimal)Versandkonfiguration.fGewichtMin;
                nudMaxGewicht.Value = (decimal)Versandkonfiguration.fGewichtMax;
            }

            // For the size limits, either bound above 0 is enough; for example, width from 0 to 40
            // still ticks the width checkbox and sets both fields.
            if (Versandkonfiguration.nArtikelBreiteVon > 0 || Versandkonfiguration.nArtikelBreiteBis > 0)
            {
                cbArtikelBreite.Checked = true;
                nudBisArtikelBreite.Value = Versandkonfiguration.nArtikelBreiteBis;
                nudVonArtikelBreite.Value = Versandkonfiguration.nArtikelBreiteVon;
            }
            
            if (Versandkonfiguration.nArtikelHoeheBis > 0 || Versandkonfiguration.nArtikelHoeheVon > 0)
            {
                cbArtikelHoehe.Checked = true;
                nudBisArtikelHoehe.Value = Versandkonfiguration.nArtikelHoeheBis;
                nudVonArtikelHoehe.Value = Versandkonfiguration.nArtikelHoeheVon;
            }
            
            if (Versandkonfiguration.nArtikelLaengeVon > 0 || Versandkonfiguration.nArtikelLaengeBis > 0)
            {
                cbArtikelLaenge.Checked = true;
                nudBisArtikelLaenge.Value = Versandkonfiguration.nArtikelLaengeBis;
                nudVonArtikelLaenge.Value = Versandkonfiguration.nArtikelLaengeVon;
            }

            // The stored number is used directly as the item position, so its value has to match
            // the order of the combo's items.
            cmbDiffRechnungLiefAdress.SelectedIndex = (int)Versandkonfiguration.nDiffAdressRechnungLieferschein;

            // Split runs before the emptiness check, so cWarengruppen may not be null here; an
            // empty string only yields one empty entry and the loop below is skipped.
            var warengruppen = Versandkonfiguration.cWarengruppen.Split(',');
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cWarengruppen))
            {
                foreach (var val in warengruppen)
                {
                    foreach (var o in lvWarengruppen.DataObjectList)
                    {
                        // Matching is an exact string comparison with the row's kWarengruppe; for
                        // example, "3,7" checks the rows with keys "3" and "7", while " 7" with a
                        // space would not match.
                        if (o.GetStringOrDefault("kWarengruppe") != val) continue;
                        // On the first match the restriction checkbox is ticked, all rows are
                        // unchecked and the tab page is added, so afterwards only the stored
                        // groups stay checked; later matches skip this block.
                        if (!cbWarengruppen.Checked)
                        {
                            cbWarengruppen.Checked = true;
                            lvWarengruppen.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpWarengruppen))
                            {
                                tcEinschränkungen.TabPages.Add(tpWarengruppen);
                            }
                        }
                        o.Checked = true;
                        // Only the first row with a given key is checked for each stored value.
                        break;
                    }
                }

                // Refresh and reposition after all Checked changes so the list shows the new check
                // states.
                lvWarengruppen.Refresh();
                lvWarengruppen.RepositionOverlayingControls();
            }

            cbWarengruppen_OhneWarengruppe.Checked = Versandkonfiguration.nAlleOhneWarengruppe == 1;

            // A value of 1 selects the "contains" option; any other value, including 0, selects
            // the "consists of" option.
            if (Versandkonfiguration.nEnthaeltArtAusWarengruppe == 1)
            {
                rbWarengruppe_Enthält.Checked = true;
            }
            else
            {
                rbWarengruppe_Besteht.Checked = true;
            }

            cbWarengruppen_OhneWarengruppe.Checked = Versandkonfiguration.nAlleOhneWarengruppe == 1;
            // When no stored group matched but the "without group" flag is set, the restriction is
            // still switched on and its tab shown, with no group rows checked.
            if (!cbWarengruppen.Checked && cbWarengruppen_OhneWarengruppe.Checked)
            {
                cbWarengruppen.Checked = true;
                lvWarengruppen.UncheckAll();
                if (!tcEinschränkungen.TabPages.Contains(tpWarengruppen))
                {
                    tcEinschränkungen.TabPages.Add(tpWarengruppen);
                }
            }

            //Checkboxen
            var platz = Versandkonfiguration.cPlattformen.Split(',');
            // Shops and platforms share lvPlattformen and are told apart by nIsShop: 1 for shops,
            // 0 for platforms. For example, id 4 in cShops checks only the row with kPK 4 and
            // nIsShop 1, not a platform row with the same kPK.
            var shops = Versandkonfiguration.cShops.Split(',');
            // Either list being non-empty enters the block; an empty list splits to one empty
            // entry, which fails int.TryParse and is skipped.
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cPlattformen) ||
                !string.IsNullOrWhiteSpace(Versandkonfiguration.cShops))
            {
                foreach (var val in shops)
                {
                    // Entries that are not integers are ignored.
                    if (!int.TryParse(val, out var id)) continue;
                    foreach (var o in lvPlattformen.DataObjectList)
                    {
                        if (o.GetInt32OrDefault("kPK", -1) != id || o.GetInt32OrDefault("nIsShop", -1) != 1) continue;
                        if (!cbPlattformen.Checked)
                        {
                            cbPlattformen.Checked = true;
                            lvPlattformen.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpPlattformen))
                            {
                                tcEinschränkungen.TabPages.Add(tpPlattformen);
                            }
                        }
                        o.Checked = true;
                        break;
                    }
                }

                // Same matching as for shops, but limited to rows with nIsShop 0.
                foreach (var val in platz)
                {
                    if (!int.TryParse(val, out var id)) continue;
                    foreach (var o in lvPlattformen.DataObjectList)
                    {
                        if (o.GetInt32OrDefault("kPK", -1) != id || o.GetInt32OrDefault("nIsShop", -1) != 0) continue;
                        if (!cbPlattformen.Checked)
                        {
                            cbPlattformen.Checked = true;
                            lvPlattformen.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpPlattformen))
                            {
                                tcEinschränkungen.TabPages.Add(tpPlattformen);
                            }
                        }
                        o.Checked = true;
                        break;
                    }
                }

                lvPlattformen.Refresh();
                lvPlattformen.RepositionOverlayingControls();
            }

            // Here the Versandarten collection itself is edited and then bound to lvVersandarten
            // again, instead of changing the view's DataObjectList. The checkbox is ticked as soon
            // as the list is non-empty, but the tab page is only added when a key matches.
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cVersandartListe))
            {
                cbVersandarten.Checked = true;
                var list =
                    Versandkonfiguration.cVersandartListe.Split(',');
                foreach (var cylatroVersandarten in Versandarten)
                {
                    cylatroVersandarten.Checked = false;
                }

                foreach (var key in list)
                {
                    // Blank entries are skipped, but the comparison below uses the key untrimmed,
                    // so an entry such as " 5" does not match id 5.
                    if (key.Trim().Length == 0)
                    {
                        continue;
                    }

                    foreach (var o in Versandarten)
                    {
                        // Keys are compared as strings against kVersandArt.ToString().
                        if (o.kVersandArt.ToString() != key) continue;
                        if (!tcEinschränkungen.TabPages.Contains(tpVersandarten))
                        {
                            tcEinschränkungen.TabPages.Add(tpVersandarten);
                        }
                        o.Checked = true;
                        break;
                    }
                }

                lvVersandarten.setDataObjectList(Versandarten, true);
            }

            // As with product groups, the "without shipping method" flag alone switches the
            // restriction on with an empty selection.
            cbVersandarten_OhneVersandart.Checked = Versandkonfiguration.nAlleOhneVersandart == 1;
            if (!cbVersandarten.Checked && cbVersandarten_OhneVersandart.Checked)
            {
                cbVersandarten.Checked = true;
                lvVersandarten.UncheckAll();
                if (!tcEinschränkungen.TabPages.Contains(tpVersandarten))
                {
                    tcEinschränkungen.TabPages.Add(tpVersandarten);
                }
            }

            //Lieferländer
            var laender = Versandkonfiguration.cLaenderListeISO.Split(',');
            // Countries are matched by the exact cISO3 string of each row; entries are not parsed
            // as numbers.
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cLaenderListeISO))
            {
                foreach (var val in laender)
                {
                    foreach (var o in lvLaender.DataObjectList)
                    {
                        if (o.GetStringOrDefault("cISO3") != val) continue;
                        if (!cbLieferländer.Checked)
                        {
                            cbLieferländer.Checked = true;
                            lvLaender.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpLieferländer))
                            {
                                tcEinschränkungen.TabPages.Add(tpLieferländer);
                            }
                        }
                        o.Checked = true;
                        break;
                    }
                }

                lvLaender.Refresh();
                lvLaender.RepositionOverlayingControls();
            }

            var firmen = Versandkonfiguration.cFirmen.Split(',');
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cFirmen))
            {
                foreach (var val in firmen)
                {
                    // Non-numeric company entries are skipped; rows are matched by kFirma, and -1
                    // is the fallback when that column is missing.
                    if (!int.TryParse(val, out var id)) continue;
                    foreach (var o in lvFirmen.DataObjectList)
                    {
                        if (o.GetInt32OrDefault("kFirma", -1) != id) continue;
                        if (!cbFirmen.Checked)
                        {
                            cbFirmen.Checked = true;
                            lvFirmen.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpFirmen))
                            {
                                tcEinschränkungen.TabPages.Add(tpFirmen);
                            }
                        }
                        o.Checked = true;
                        break;
                    }
                }

                lvFirmen.Refresh();
                lvFirmen.RepositionOverlayingControls();
            }

            // The country type is kept in a form field instead of a control, so it is available to
            // code outside this method.
            nLandTyp = Versandkonfiguration.nLandTyp;


            var zahlungsarten = Versandkonfiguration.cZahlungsarten.Split(',');
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cZahlungsarten))
            {
                foreach (var val in zahlungsarten)
                {
                    // Payment methods follow the same pattern, matched by kZahlungsart.
                    if (!int.TryParse(val, out var id)) continue;
                    foreach (var o in lvZahlungsart.DataObjectList)
                    {
                        if (o.GetInt32OrDefault("kZahlungsart", -1) != id) continue;
                        if (!cbZahlungsarten.Checked)
                        {
                            cbZahlungsarten.Checked = true;
                            lvZahlungsart.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpZahlungsarten))
                            {
                                tcEinschränkungen.TabPages.Add(tpZahlungsarten);
                            }
                        }
                        o.Checked = true;
                        break;
                    }
                }

                lvZahlungsart.Refresh();
                lvZahlungsart.RepositionOverlayingControls();
            }

            // The "without payment method" flag alone also enables this restriction, with no rows
            // checked.
            cbZahlungsart_OhneZahlungsart.Checked = Versandkonfiguration.nAlleOhneZahlungsart == 1;
            if (!cbZahlungsarten.Checked && cbZahlungsart_OhneZahlungsart.Checked)
            {
                cbZahlungsarten.Checked = true;
                lvZahlungsart.UncheckAll();
                if (!tcEinschränkungen.TabPages.Contains(tpZahlungsarten))
                {
                    tcEinschränkungen.TabPages.Add(tpZahlungsarten);
                }

            }

            var versandklassen = Versandkonfiguration.cVersandklassen.Split(',');
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cVersandklassen))
            {
                foreach (var val in versandklassen)
                {
                    // Shipping classes are matched by kVersandklasse with the same first-match
                    // handling.
                    if (!int.TryParse(val, out var id)) continue;
                    foreach (var o in lvVersandklassen.DataObjectList)
                    {
                        if (o.GetInt32OrDefault("kVersandklasse", -1) != id) continue;
                        if (!cbVersandklassen.Checked)
                        {
                            cbVersandklassen.Checked = true;
                            lvVersandklassen.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpVersandklassen))
                            {
                                tcEinschränkungen.TabPages.Add(tpVersandklassen);
                            }
                        }
                        o.Checked = true;
                        break;
                    }
                }

                lvVersandklassen.Refresh();
                lvVersandklassen.RepositionOverlayingControls();
            }

            var kundengruppen = Versandkonfiguration.cKundengruppen.Split(',');
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cKundengruppen))
            {
                foreach (var val in kundengruppen)
                {
                    // Customer groups are matched by kKundenGruppe.
                    if (!int.TryParse(val, out var id)) continue;
                    foreach (var o in lvKundengruppen.DataObjectList)
                    {
                        if (o.GetInt32OrDefault("kKundenGruppe", -1) != id) continue;
                        if (!cbKundengruppen.Checked)
                        {
                            cbKundengruppen.Checked = true;
                            lvKundengruppen.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpKundengruppen))
                            {
                                tcEinschränkungen.TabPages.Add(tpKundengruppen);
                            }
                        }
                        o.Checked = true;
                        break;
                    }
                }

                lvKundengruppen.Refresh();
                lvKundengruppen.RepositionOverlayingControls();
            }

            var user = Versandkonfiguration.cBenutzer.Split(',');
            if (!string.IsNullOrWhiteSpace(Versandkonfiguration.cBenutzer))
            {
                foreach (var val in user)
                {
                    // Users are matched by kBenutzer.
                    if (!int.TryParse(val, out var id)) continue;
                    foreach (var o in lvBenutzer.DataObjectList)
                    {
                        if (o.GetInt32OrDefault("kBenutzer", -1) != id) continue;
                        if (!cbBenutzer.Checked)
                        {
                            cbBenutzer.Checked = true;
                            lvBenutzer.UncheckAll();
                            if (!tcEinschränkungen.TabPages.Contains(tpBenutzer))
                            {
                                tcEinschränkungen.TabPages.Add(tpBenutzer);
                            }
                        }
                        o.Checked = true;
                        break;
                    }
                }

                lvBenutzer.Refresh();
                lvBenutzer.RepositionOverlayingControls();
            }

            // Custom fields come from the rows' own HasEigenesFeld column, not from the
            // configuration; the checkbox is ticked if any row has it set, and the rows' check
            // states are not changed here.
            if (lvEigeneFelder.DataObjectList.Any(o => o.GetInt32OrDefault("HasEigenesFeld", 0) == 1))
            {
                cbEigeneFelder.Checked = true;
            }

            // Item conditions also come from the rows' bIsChecked column. When at least one row
            // has it set, every row's check state is set from its own flag, and rows without the
            // flag become unchecked.
            if (lvArtikelZustand.DataObjectList.Any(o => o.GetInt32OrDefault("bIsChecked", 0) == 1))
            {
                cbArtikelzustand.Checked = true;

                foreach (var o in lvArtikelZustand.DataObjectList)
                {
                    o.Checked = o.GetInt32OrDefault("bIsChecked", 0) == 1;
                }
            }

            // Any filter value other than the two handled here leaves both radio buttons
            // unchanged.
            if (Versandkonfiguration.nEigeneFelderFilter == cylatroVersandkonfigurationBase.EigeneFelderFilter.MindestenEinEigenesFeld)
            {
                rbEigeneFelder_MinEinFeld.Checked = true;
            }
            else if (Versandkonfiguration.nEigeneFelderFilter == cylatroVersandkonfigurationBase.EigeneFelderFilter.AlleEigenenFelder)
            {
                rbEigeneFelder_AlleEigenenFelder.Checked = true;
            }

            // Same handling for the item-condition filter: unknown values leave the radio buttons
            // as they are.
            if (Versandkonfiguration.nArtikelZustandFilter == cylatroVersandkonfigurationBase.ArtikelZustandFilter.MindestenEinArtikelZustand)
            {
                rbArtikelZustand_MinEinZustand.Checked = true;
            }
            else if (Versandkonfiguration.nArtikelZustandFilter == cylatroVersandkonfigurationBase.ArtikelZustandFilter.AlleArtikelzustaende)
            {
                rbArtikelzustand_AlleEigenenZustaende.Checked = true;
            }

            // The first page in the collection is selected, which after the additions above can be
            // any restriction already present or added first.
            if (tcEinschränkungen.TabPages.Count > 0)
            {
                tcEinschränkungen.SelectTab(tcEinschränkungen.TabPages[0]);
            }

            // Runs last so the visibility decision sees every tab page added above.
            SetVisiblilityOfTapControlltEinschränkungen();
        }

        /// <summary>
        /// Clearing first keeps repeated calls from adding duplicate items.
        /// </summary>
        private void FillKonfigurationsComboBox()
        {
            cmbKonfigurationsart.Items.Clear();
            foreach (cylatroVersandkonfigurationBase.VersandkonfigurationsArten val in Enum.GetValues(typeof(cylatroVersandkonfigurationBase.VersandkonfigurationsArten)))
            {
                // The scale option is only offered when GlobalOptions.PickByLight is set;
                // otherwise a stored configuration of that type has no matching item to select.
                if (val == cylatroVersandkonfigurationBase.VersandkonfigurationsArten.Waage && !GlobalOptions.PickByLight)
                {
                    continue;
                }

                // Each item holds the display text from GetVersandkonfigurationAusgabeText, the
                // enum's integer as a string (for example "2" for the member with value 2) and the
                // enum value itself.
                cylatroComboBoxFilterItem item = new cylatroComboBoxFilterItem(
                    cylatroVersandkonfiguration.GetVersandkonfigurationAusgabeText(val),
                    ((int)val).ToString(),
                    val,
                    null
                );

                cmbKonfigurationsart.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills three fixed options with the values "0", "1" and "2", which InitializeGui later
        /// selects through nAuftragsArt.
        /// </summary>
        private void FillAuftragUmlagComboBox()
        {
            cbAuftragUmlag.Items.Clear();
            cbAuftragUmlag.Items.Add(new cylatroComboBoxFilterItem(
                    VersandklassenResources.VersandkonfigurationBearbeiten_FillAuftragUmlagComboBox_Nur_Aufträge,
                    "0",
                    null,
                    null
                )
            );
            cbAuftragUmlag.Items.Add(new cylatroComboBoxFilterItem(
                    VersandklassenResources.VersandkonfigurationBearbeiten_FillAuftragUmlagComboBox_Nur_Umlagerungen,
                    "1",
                    null,
                    null
                )
            );
            cbAuftragUmlag.Items.Add(new cylatroComboBoxFilterItem(
                    VersandklassenResources.VersandkonfigurationBearbeiten_FillAuftragUmlagComboBox_Aufträge_und_Umlagerungen,
                    "2",
                    null,
                    null
                )
            );
            // Defaults to the first option ("0"); InitializeGui overrides this with the stored
            // value.
            cbAuftragUmlag.SelectedIndex = 0;
        }
    }
}
