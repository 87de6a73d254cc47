/*
 * Holds the event handlers of a statistics form's filter and chart settings. Each filter category
 * has three radio buttons: all, only the selection, or exclude the selection. Their handlers
 * uncheck the other two buttons and enable or disable a checked list box, and that box's
 * EnabledChanged handler clears and refills its items whenever it becomes enabled. The time preset
 * fills the from/till boxes, and editing those boxes switches the preset back to custom. The chart
 * buttons and sliders act on every area of oChart. cbX and cbSeries rebuild each other's items,
 * and the shared flag bSeriesOrXAllReadyChanged stops the two handlers from re-entering each other
 * endlessly.
 */
using System;
using System.Windows.Forms;
using talteNor;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;

namespace melveFen.Forms.Statistik {
    public partial class StatistikverwaltungForm : System.Windows.Forms.Form {
        /// <summary>
        /// CheckedChanged fires both when a button gets checked and when it gets unchecked, so the
        /// guard lets only the newly checked button act. Setting the siblings to false below raises
        /// their handlers, but those return at once because their own Checked is then false.
        /// </summary>
        private void rbPositionstypenNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbPositionstypenNurAuswahl.Checked) {
                rbPositionstypenAlle.Checked = false;
                rbPositionstypenAuswahlAusschließen.Checked = false;

                // Enabled only raises EnabledChanged when its value actually changes. Switching
                // between "only" and "exclude" therefore keeps the loaded items and their check
                // marks, and only a switch from disabled to enabled reloads the list.
                clbPositionstypen.Enabled = true;
            }
        }

        private void rbPositionstypenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbPositionstypenAuswahlAusschließen.Checked) {
                rbPositionstypenAlle.Checked = false;
                rbPositionstypenNurAuswahl.Checked = false;

                clbPositionstypen.Enabled = true;
            }
        }

        /// <summary>
        /// The list is reloaded only on enabling. Disabling leaves the old items in place, and
        /// every reload clears them first, so earlier check marks are lost.
        /// </summary>
        private void clbPositionstypen_EnabledChanged(object sender, EventArgs e) {
            if (clbPositionstypen.Enabled) {
                clbPositionstypen.Items.Clear();

                cylatroObjectList<cylatroObject> oItems = new cylatroObjectList<cylatroObject>();
                // GROUP BY nType yields one row per position type that occurs in the table, so
                // unused types are never offered. The CASE maps types 0 to 8 to display names, and
                // any other type gets a NULL TYP.
                oItems.fillListFromDB(@"SELECT tbestellpos.nType, CASE(tbestellpos.nType) WHEN 0 THEN 'Freitext' WHEN 1 THEN 'Artikel' WHEN 2 THEN 'Versand' WHEN 3 THEN 'Kupon' WHEN 4 THEN 'Gutschein' WHEN 5 THEN 'Zahlungsart' WHEN 6 THEN 'Versandzuschlag' WHEN 7 THEN 'Neukundenkupon' WHEN 8 THEN 'Nachnahmegebuehr' END AS TYP FROM tbestellpos GROUP BY tbestellpos.nType", MissingPropertiesMode.IgnoreWithDataFromDb, new pelriTix[0]);

                foreach (cylatroObject oItem in oItems) {
                    // "TYP" is the same column alias as in the query above, and the item is built
                    // with that property name.
                    clbPositionstypen.Items.Add(new cylatroClbItem(oItem, "TYP"));
                }
            }
        }

        /// <summary>
        /// Choosing "all" disables the list, and the items stay in it.
        /// clbFarbkodierungen_EnabledChanged sees Enabled as false and skips the reload.
        /// </summary>
        private void rbFarbkodierungenAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbFarbkodierungenAlle.Checked) {
                rbFarbkodierungenAuswahlAusschließen.Checked = false;
                rbFarbkodierungenNurAuswahl.Checked = false;

                clbFarbkodierungen.Enabled = false;
            }
        }

        private void rbFarbkodierungenNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbFarbkodierungenNurAuswahl.Checked) {
                rbFarbkodierungenAlle.Checked = false;
                rbFarbkodierungenAuswahlAusschließen.Checked = false;

                clbFarbkodierungen.Enabled = true;
            }
        }

        private void rbFarbkodierungenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbFarbkodierungenAuswahlAusschließen.Checked) {
                rbFarbkodierungenAlle.Checked = false;
                rbFarbkodierungenNurAuswahl.Checked = false;

                clbFarbkodierungen.Enabled = true;
            }
        }

        /// <summary>
        /// Refills the colour codes from all stored objects each time the list becomes enabled.
        /// </summary>
        private void clbFarbkodierungen_EnabledChanged(object sender, EventArgs e) {
            if (clbFarbkodierungen.Enabled) {
                clbFarbkodierungen.Items.Clear();

                cylatroBestellungcolorList oItems = new cylatroBestellungcolorList();
                oItems.getAllObjects();

                foreach (cylatroBestellungcolor oItem in oItems) {
                    // Colour entries with an empty name are left out, so the list holds fewer
                    // items than the loaded objects when such entries exist.
                    if (oItem.cName.Length > 0)
                        clbFarbkodierungen.Items.Add(new cylatroClbItem(oItem, "cName"));
                }
            }
        }

        /// <summary>
        /// Same three-button pattern as above, this time for the supplier filter.
        /// </summary>
        private void rbEinkaufLieferantenAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufLieferantenAlle.Checked) {
                rbEinkaufLieferantenAuswahlAusschliessen.Checked = false;
                rbEinkaufLieferantenNurAuswahl.Checked = false;

                clbEinkaufLieferanten.Enabled = false;
            }
        }

        private void rbEinkaufLieferantenNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufLieferantenNurAuswahl.Checked) {
                rbEinkaufLieferantenAlle.Checked = false;
                rbEinkaufLieferantenAuswahlAusschliessen.Checked = false;

                clbEinkaufLieferanten.Enabled = true;
            }
        }

        private void rbEinkaufLieferantenAuswahlAusschliessen_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufLieferantenAuswahlAusschliessen.Checked) {
                rbEinkaufLieferantenAlle.Checked = false;
                rbEinkaufLieferantenNurAuswahl.Checked = false;

                clbEinkaufLieferanten.Enabled = true;
            }
        }

        /// <summary>
        /// Loads every supplier and passes cFirma as the property name for each list item.
        /// </summary>
        private void clbEinkaufLieferanten_EnabledChanged(object sender, EventArgs e) {
            if (clbEinkaufLieferanten.Enabled) {
                clbEinkaufLieferanten.Items.Clear();

                cylatroLieferantList oItems = new cylatroLieferantList();
                oItems.getAllObjects();

                foreach (cylatroLieferant oItem in oItems) {
                    clbEinkaufLieferanten.Items.Add(new cylatroClbItem(oItem, "cFirma"));
                }
            }
        }

        private void rbEinkaufLaegerAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufLaegerAlle.Checked) {
                rbEinkaufLaegerAuswahlAusschließen.Checked = false;
                rbEinkaufLaegerNurAuswahl.Checked = false;

                clbEinkaufLaeger.Enabled = false;
            }
        }

        private void rbEinkaufLaegerNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufLaegerNurAuswahl.Checked) {
                rbEinkaufLaegerAlle.Checked = false;
                rbEinkaufLaegerAuswahlAusschließen.Checked = false;

                clbEinkaufLaeger.Enabled = true;
            }
        }

        private void rbEinkaufLaegerAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufLaegerAuswahlAusschließen.Checked) {
                rbEinkaufLaegerAlle.Checked = false;
                rbEinkaufLaegerNurAuswahl.Checked = false;

                clbEinkaufLaeger.Enabled = true;
            }
        }

        /// <summary>
        /// Loads every stored warehouse object into the list, using the cName property.
        /// </summary>
        private void clbEinkaufLaeger_EnabledChanged(object sender, EventArgs e) {
            if (clbEinkaufLaeger.Enabled) {
                clbEinkaufLaeger.Items.Clear();

                cylatroWarenlagerList oItems = new cylatroWarenlagerList();
                oItems.getAllObjects();

                foreach (cylatroWarenlager oItem in oItems) {
                    clbEinkaufLaeger.Items.Add(new cylatroClbItem(oItem, "cName"));
                }
            }
        }

        private void rbEinkaufFirmenAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufFirmenAlle.Checked) {
                rbEinkaufFirmenAuswahlAusschließen.Checked = false;
                rbEinkaufFirmenNurAuswahl.Checked = false;

                clbEinkaufFirmen.Enabled = false;
            }
        }

        private void rbEinkaufFirmenNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufFirmenNurAuswahl.Checked) {
                rbEinkaufFirmenAlle.Checked = false;
                rbEinkaufFirmenAuswahlAusschließen.Checked = false;

                clbEinkaufFirmen.Enabled = true;
            }
        }

        private void rbEinkaufFirmenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufFirmenAuswahlAusschließen.Checked) {
                rbEinkaufFirmenAlle.Checked = false;
                rbEinkaufFirmenNurAuswahl.Checked = false;

                clbEinkaufFirmen.Enabled = true;
            }
        }

        /// <summary>
        /// Loads every company object, using cName.
        /// </summary>
        private void clbEinkaufFirmen_EnabledChanged(object sender, EventArgs e) {
            if (clbEinkaufFirmen.Enabled) {
                clbEinkaufFirmen.Items.Clear();

                cylatroFirmaList oItems = new cylatroFirmaList();
                oItems.getAllObjects();

                foreach (cylatroFirma oItem in oItems) {
                    clbEinkaufFirmen.Items.Add(new cylatroClbItem(oItem, "cName"));
                }
            }
        }

        private void rbEinkaufStatusAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufStatusAlle.Checked) {
                rbEinkaufStatusAuswahlAusschließen.Checked = false;
                rbEinkaufStatusNurAuswahl.Checked = false;

                clbEinkaufStatus.Enabled = false;
            }
        }

        private void rbEinkaufStatusNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufStatusNurAuswahl.Checked) {
                rbEinkaufStatusAlle.Checked = false;
                rbEinkaufStatusAuswahlAusschließen.Checked = false;

                clbEinkaufStatus.Enabled = true;
            }
        }

        private void rbEinkaufStatusAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufStatusAuswahlAusschließen.Checked) {
                rbEinkaufStatusAlle.Checked = false;
                rbEinkaufStatusNurAuswahl.Checked = false;

                clbEinkaufStatus.Enabled = true;
            }
        }

        /// <summary>
        /// Unlike the other lists, this one is built in memory from
        /// cylatroLieferantenbestellung.StatusList and not from a database query.
        /// </summary>
        private void clbEinkaufStatus_EnabledChanged(object sender, EventArgs e) {
            if (clbEinkaufStatus.Enabled) {
                clbEinkaufStatus.Items.Clear();
                foreach (var item in cylatroLieferantenbestellung.StatusList) {
                    var oItem = new cylatroObject();
                    // Each status becomes a bare object with two virtual properties: the display
                    // text under "Status" and the key as an integer string under "nStatus". For
                    // example, a key whose integer value is 2 is stored as "2".
                    oItem.AddVirtualProperty("Status", item.Value);
                    oItem.AddVirtualProperty("nStatus", ((int) item.Key).ToString());

                    clbEinkaufStatus.Items.Add(new cylatroClbItem(oItem, "Status"));
                }
            }
        }

        private void rbEinkaufSprachenAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufSprachenAlle.Checked) {
                rbEinkaufSprachenAuswahlAusschließen.Checked = false;
                rbEinkaufSprachenNurAuswahl.Checked = false;

                clbEinkaufSprachen.Enabled = false;
            }
        }

        private void rbEinkaufSprachenNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufSprachenNurAuswahl.Checked) {
                rbEinkaufSprachenAlle.Checked = false;
                rbEinkaufSprachenAuswahlAusschließen.Checked = false;

                clbEinkaufSprachen.Enabled = true;
            }
        }

        private void rbEinkaufSprachenAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufSprachenAuswahlAusschließen.Checked) {
                rbEinkaufSprachenAlle.Checked = false;
                rbEinkaufSprachenNurAuswahl.Checked = false;

                clbEinkaufSprachen.Enabled = true;
            }
        }

        /// <summary>
        /// Loads every language object and passes cNameDeu as the property name.
        /// </summary>
        private void clbEinkaufSprachen_EnabledChanged(object sender, EventArgs e) {
            if (clbEinkaufSprachen.Enabled) {
                clbEinkaufSprachen.Items.Clear();

                cylatroSprachenList oItems = new cylatroSprachenList();
                oItems.getAllObjects();

                foreach (cylatroSprachen oItem in oItems) {
                    clbEinkaufSprachen.Items.Add(new cylatroClbItem(oItem, "cNameDeu"));
                }
            }
        }

        private void rbEinkaufBenutzerAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufBenutzerAlle.Checked) {
                rbEinkaufBenutzerAuswahlAusschließen.Checked = false;
                rbEinkaufBenutzerNurAuswahl.Checked = false;

                clbEinkaufBenutzer.Enabled = false;
            }
        }

        private void rbEinkaufBenutzerNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufBenutzerNurAuswahl.Checked) {
                rbEinkaufBenutzerAlle.Checked = false;
                rbEinkaufBenutzerAuswahlAusschließen.Checked = false;

                clbEinkaufBenutzer.Enabled = true;
            }
        }

        private void rbEinkaufBenutzerAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbEinkaufBenutzerAuswahlAusschließen.Checked) {
                rbEinkaufBenutzerAlle.Checked = false;
                rbEinkaufBenutzerNurAuswahl.Checked = false;

                clbEinkaufBenutzer.Enabled = true;
            }
        }

        /// <summary>
        /// Loads every user object, using cName.
        /// </summary>
        private void clbEinkaufBenutzer_EnabledChanged(object sender, EventArgs e) {
            if (clbEinkaufBenutzer.Enabled) {
                clbEinkaufBenutzer.Items.Clear();

                cylatroBenutzerList oItems = new cylatroBenutzerList();
                oItems.getAllObjects();

                foreach (cylatroBenutzer oItem in oItems) {
                    clbEinkaufBenutzer.Items.Add(new cylatroClbItem(oItem, "cName"));
                }
            }
        }

        private void rbEbayAccountsAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbEbayAccountsAlle.Checked) {
                rbEbayAccountsAuswahlAusschließen.Checked = false;
                rbEbayAccountsNurAuswahl.Checked = false;

                clbEbayAccounts.Enabled = false;
            }
        }

        private void rbEbayAccountsNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbEbayAccountsNurAuswahl.Checked) {
                rbEbayAccountsAlle.Checked = false;
                rbEbayAccountsAuswahlAusschließen.Checked = false;

                clbEbayAccounts.Enabled = true;
            }
        }

        private void rbEbayAccountsAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbEbayAccountsAuswahlAusschließen.Checked) {
                rbEbayAccountsAlle.Checked = false;
                rbEbayAccountsNurAuswahl.Checked = false;

                clbEbayAccounts.Enabled = true;
            }
        }

        /// <summary>
        /// Loads every account object for this marketplace filter and passes "Name", not cName, as
        /// the property name.
        /// </summary>
        private void clbEbayAccounts_EnabledChanged(object sender, EventArgs e) {
            if (clbEbayAccounts.Enabled) {
                clbEbayAccounts.Items.Clear();

                cylatroEbay_userList oItems = new cylatroEbay_userList();
                oItems.getAllObjects();

                foreach (cylatroEbay_user oItem in oItems) {
                    clbEbayAccounts.Items.Add(new cylatroClbItem(oItem, "Name"));
                }
            }
        }

        private void rbAmazonAccountsAlle_CheckedChanged(object sender, EventArgs e) {
            if (rbAmazonAccountsAlle.Checked) {
                rbAmazonAccountsAuswahlAusschließen.Checked = false;
                rbAmazonAccountsNurAuswahl.Checked = false;

                clbAmazonAccounts.Enabled = false;
            }
        }

        private void rbAmazonAccountsNurAuswahl_CheckedChanged(object sender, EventArgs e) {
            if (rbAmazonAccountsNurAuswahl.Checked) {
                rbAmazonAccountsAlle.Checked = false;
                rbAmazonAccountsAuswahlAusschließen.Checked = false;

                clbAmazonAccounts.Enabled = true;
            }
        }

        private void rbAmazonAccountsAuswahlAusschließen_CheckedChanged(object sender, EventArgs e) {
            if (rbAmazonAccountsAuswahlAusschließen.Checked) {
                rbAmazonAccountsAlle.Checked = false;
                rbAmazonAccountsNurAuswahl.Checked = false;

                clbAmazonAccounts.Enabled = true;
            }
        }

        /// <summary>
        /// Loads every miroDex object into the second account list, using cName.
        /// </summary>
        private void clbAmazonAccounts_EnabledChanged(object sender, EventArgs e) {
            if (clbAmazonAccounts.Enabled) {
                clbAmazonAccounts.Items.Clear();

                miroDexList oItems = new miroDexList();
                oItems.getAllObjects();

                foreach (miroDex oItem in oItems) {
                    clbAmazonAccounts.Items.Add(new cylatroClbItem(oItem, "cName"));
                }
            }
        }

        /// <summary>
        /// For any preset other than the custom entry, the dates are computed from the selected
        /// item's cName and written in the current culture's short date format. Writing Text from
        /// code does not raise Validated, so the preset is not switched to custom by
        /// tbFrom_Validated or tbTill_Validated.
        /// </summary>
        private void cbTime_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (cbTime.Text != "Benutzerdefiniert") {
                    // The cast requires SelectedItem to be a cylatroStatistikControlItem. A null
                    // or foreign item throws, and the catch below handles it.
                    tbFrom.Text =
                        Times.getFrom(((cylatroStatistikControlItem) cbTime.SelectedItem).cName).ToShortDateString();
                    tbTill.Text =
                        Times.getTill(((cylatroStatistikControlItem) cbTime.SelectedItem).cName).ToShortDateString();
                }
            } catch (Exception exp) {
                // Logs the date texts as they stand at the time of the failure, one per line,
                // before showing the error dialog.
                Logger.Info(String.Join(Environment.NewLine, tbFrom.Text, tbTill.Text));
                cylatroErrorHandler.Show("Fehler", "Es ist ein Fehler bei der Erkennung. " + Environment.NewLine +
                                               "Sollte es sich um eine von Ihnen erzeugte Vorlage handeln, legen Sie diese neu an und versuchen Sie es erneut." +
                                               Environment.NewLine +
                                               "Sollte das Problem weiterhin bestehen, wenden Sie sich bitte an den Muster-Support.",
                    exp);
            }
        }

        /// <summary>
        /// Validated fires after the box loses focus and passes validation. Setting the preset text
        /// to the custom entry means that, if this changes the selection,
        /// cbTime_SelectedIndexChanged sees the custom text and leaves the typed dates alone.
        /// </summary>
        private void tbFrom_Validated(object sender, EventArgs e) {
            cbTime.Text = "Benutzerdefiniert";
            validateTimeSQLs();
        }

        private void tbTill_Validated(object sender, EventArgs e) {
            cbTime.Text = "Benutzerdefiniert";
            validateTimeSQLs();
        }

        /// <summary>
        /// Navigation through saved templates is left entirely to loadPreviousVorlage and
        /// loadNextVorlage.
        /// </summary>
        private void btnZurueck_Click(object sender, EventArgs e) {
            loadPreviousVorlage();
        }

        private void btnVor_Click(object sender, EventArgs e) {
            loadNextVorlage();
        }

        /// <summary>
        /// Exports the chart as currently drawn without rerunning the evaluation. The print button
        /// instead reruns AuswertungStarten(0) first and passes true.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e) {
            oChart.exportChart(false);
        }

        private void btnDrucken_Click(object sender, EventArgs e) {
            AuswertungStarten(0);
            oChart.exportChart(true);
        }

        /// <summary>
        /// Sets the wait cursor before the evaluation is rerun. The maximized form is then opened
        /// with Show, not ShowDialog, so this form stays usable.
        /// </summary>
        private void btnVollbild_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            AuswertungStarten(0);
            oChart.MaximizedChartForm.Show();
        }

        private void cb3dAktivieren_CheckedChanged(object sender, EventArgs e) {
            // The chained assignment enables or disables the three 3D setting groups together with
            // the checkbox state.
            gbSonstige.Enabled = gbTiefen.Enabled = gbRotation.Enabled = cb3dAktivieren.Checked;

            // Applies the switch to every chart area, so areas added later do not pick it up until
            // the box is toggled again.
            if (oChart.ChartAreas.Count > 0) {
                foreach (var Area in oChart.ChartAreas) {
                    Area.Area3DStyle.Enable3D = cb3dAktivieren.Checked;
                }
            }
        }

        /// <summary>
        /// The trend line flag is also forced off by cbDiagrammTyp_SelectedIndexChanged for chart
        /// types that do not support it.
        /// </summary>
        private void cbShowTrendLine_CheckedChanged(object sender, EventArgs e) {
            oChart.ShowTrendLines = cbShowTrendLine.Checked;
        }

        /// <summary>
        /// Each 3D slider writes its value to every chart area. The chart's Area3DStyle rejects
        /// values outside its allowed range, so each slider's Minimum and Maximum must stay inside
        /// that range.
        /// </summary>
        private void trbPerspektive_Scroll(object sender, EventArgs e) {
            if (oChart.ChartAreas.Count > 0) {
                foreach (var Area in oChart.ChartAreas) {
                    Area.Area3DStyle.Perspective = Convert.ToInt32(trbPerspektive.Value);
                }
            }
        }

        /// <summary>
        /// Horizontal slider drives Rotation, the vertical one Inclination.
        /// </summary>
        private void trbRotationHorizontal_Scroll(object sender, EventArgs e) {
            if (oChart.ChartAreas.Count > 0) {
                foreach (var Area in oChart.ChartAreas) {
                    Area.Area3DStyle.Rotation = Convert.ToInt32(trbRotationHorizontal.Value);
                }
            }
        }

        private void trbRotationVertikal_Scroll(object sender, EventArgs e) {
            if (oChart.ChartAreas.Count > 0) {
                foreach (var Area in oChart.ChartAreas) {
                    Area.Area3DStyle.Inclination = Convert.ToInt32(trbRotationVertikal.Value);
                }
            }
        }

        /// <summary>
        /// trbTiefenGraph sets PointGapDepth and trbTiefenKoordinaten sets PointDepth, applied to
        /// all areas alike.
        /// </summary>
        private void trbTiefenGraph_Scroll(object sender, EventArgs e) {
            if (oChart.ChartAreas.Count > 0) {
                foreach (var Area in oChart.ChartAreas) {
                    Area.Area3DStyle.PointGapDepth = Convert.ToInt32(trbTiefenGraph.Value);
                }
            }
        }

        private void trbTiefenKoordinaten_Scroll(object sender, EventArgs e) {
            if (oChart.ChartAreas.Count > 0) {
                foreach (var Area in oChart.ChartAreas) {
                    Area.Area3DStyle.PointDepth = Convert.ToInt32(trbTiefenKoordinaten.Value);
                }
            }
        }

        /// <summary>
        /// Only series with a non-null Tag get the selected chart type; series without a Tag keep
        /// the type they have.
        /// </summary>
        private void cbDiagrammTyp_SelectedIndexChanged(object sender, EventArgs e) {
            foreach (System.Windows.Forms.DataVisualization.Charting.Series ser in oChart.Series) {
                if (ser.Tag != null) ser.ChartType = ((DiagrammTyp) cbDiagrammTyp.SelectedItem).Value;
            }

            // The cases compare the type's ToString text, so renaming a display name silently
            // moves that type into the default branch.
            switch (((DiagrammTyp) cbDiagrammTyp.SelectedItem).ToString()) {
                case "Kuchendiagramm":
                case "Stabdiagramm":
                case "Stapelbalkendiagramm":
                case "Stapelstabdiagramm":
                    // Unchecking raises cbShowTrendLine_CheckedChanged when the box was checked,
                    // which turns off oChart.ShowTrendLines as well.
                    cbShowTrendLine.Enabled = cbShowTrendLine.Checked = false;
                    break;
                default:
                    cbShowTrendLine.Enabled = true;
                    break;
            }
            switch (((DiagrammTyp) cbDiagrammTyp.SelectedItem).ToString()) {
                case "Balkendiagramm":
                case "Stapelbalkendiagramm":
                case "Stabdiagramm":
                case "Stapelstabdiagramm":
                    cbShowCylinders.Enabled = true;
                    break;
                default:
                    cbShowCylinders.Enabled = false;
                    break;
            }

            // Line width can be set only for the line chart. Example: choosing "Balkendiagramm"
            // disables both the label and the slider but enables the cylinder option.
            lblLinienBreite.Enabled = trbLinienBreite.Enabled =
                ((DiagrammTyp) cbDiagrammTyp.SelectedItem).ToString() == "Liniendiagramm";
        }

        /// <summary>
        /// Rebuilds the series list so that it never offers the item that is currently the X axis.
        /// Index 0 is always the placeholder string "Nicht auffächern".
        /// </summary>
        private void RelodCbSeries() {
            // Clearing and reselecting items raises cbSeries_SelectedIndexChanged. With the flag
            // set, that handler skips its own rebuild of cbX. The flag is flipped rather than
            // assigned, which works because this block is entered only while it is false.
            if (Statistikauswertungstyp != null && !bSeriesOrXAllReadyChanged) {
                bSeriesOrXAllReadyChanged = !bSeriesOrXAllReadyChanged;
                // The previous series is kept only when a real item was chosen, so a selected
                // placeholder counts as no previous choice.
                cylatroStatistikControlItem tmp =
                    cbSeries.SelectedIndex > 0 ? (cylatroStatistikControlItem) cbSeries.SelectedItem : null;

                cbSeries.Items.Clear();
                cbSeries.Items.Add("Nicht auffächern");

                foreach (var item in Statistikauswertungstyp.StatistikControlItemSeries) {
                    // Items are matched by name against cbX's display text, not by reference.
                    if (item.cName != cbX.Text) {
                        cbSeries.Items.Add(item);
                    }
                }

                // Starts at 1 because index 0 holds a string and the cast to
                // cylatroStatistikControlItem would fail on it. If the previous choice is no longer
                // present, for example because it is now the X axis, nothing is selected by this
                // loop. If the list holds only the string entry the loop does not run, so index 0
                // is not selected either.
                for (int i = 1; i < cbSeries.Items.Count; i++) {
                    if (tmp != null) {
                        if (((cylatroStatistikControlItem) cbSeries.Items[i]).cName == tmp.cName) {
                            cbSeries.SelectedItem = cbSeries.Items[i];
                        }
                    } else {
                        // Without a previous series, the placeholder is selected so the list does
                        // not stay without a selection after Clear.
                        cbSeries.SelectedIndex = 0;
                    }
                }

                bSeriesOrXAllReadyChanged = !bSeriesOrXAllReadyChanged;
            }
        }

        /// <summary>
        /// Every X change first disables the TOP limit, then re-enables it only for items that
        /// define one.
        /// </summary>
        private void cbX_SelectedIndexChanged(object sender, EventArgs e) {
            lblTop.Enabled = nudTop.Enabled = false;
            var tmpSender = (cylatroComboBoxExt) sender;
            // cTOP must be an integer string within nudTop's Minimum to Maximum, or the conversion
            // or the Value assignment throws. For example, "10" sets nudTop to 10 and forces the
            // series back to the placeholder.
            if (tmpSender.SelectedItem != null && ((cylatroStatistikControlItem) tmpSender.SelectedItem).cTOP.Length > 0) {
                nudTop.Value = Convert.ToInt32(((cylatroStatistikControlItem) cbX.SelectedItem).cTOP);
                nudTop.Enabled = true;
                // This raises cbSeries_SelectedIndexChanged, which may rebuild cbX's items before
                // RelodCbSeries runs below.
                cbSeries.SelectedIndex = 0;
            }

            RelodCbSeries();
            // The label copies nudTop's state, and series splitting is allowed only when no TOP
            // limit applies, so an X item with a limit cannot be split into series.
            cbSeries.Enabled = !(lblTop.Enabled = nudTop.Enabled);
        }

        /// <summary>
        /// setChartTypes runs on every series change, even when the flag blocks the rebuild of cbX.
        /// </summary>
        private void cbSeries_SelectedIndexChanged(object sender, EventArgs e) {
            setChartTypes();
            if (Statistikauswertungstyp != null && !bSeriesOrXAllReadyChanged) {
                bSeriesOrXAllReadyChanged = !bSeriesOrXAllReadyChanged;
                // cbX must have a selected item here; with none, reading tmp.cName below throws.
                cylatroStatistikControlItem tmp = (cylatroStatistikControlItem) cbX.SelectedItem;

                cbX.Items.Clear();

                foreach (var item in Statistikauswertungstyp.StatistikControlItemX) {
                    // Excludes the item whose name equals the chosen series, so X and series never
                    // hold the same item.
                    if (item.cName != cbSeries.Text) {
                        cbX.Items.Add(item);
                    }
                }

                // Restores the previous X choice by name. Selecting it raises
                // cbX_SelectedIndexChanged, whose RelodCbSeries call does nothing while the flag
                // is set.
                foreach (cylatroStatistikControlItem item in cbX.Items) {
                    if (item.cName == tmp.cName) {
                        cbX.SelectedItem = item;
                    }
                }

                bSeriesOrXAllReadyChanged = !bSeriesOrXAllReadyChanged;
            }

            // Averages are shown whenever a real series is chosen and hidden for the placeholder
            // at index 0.
            cbDurchschnittswerteAnzeigen.Checked = cbSeries.SelectedIndex > 0;
        }
    }
}
