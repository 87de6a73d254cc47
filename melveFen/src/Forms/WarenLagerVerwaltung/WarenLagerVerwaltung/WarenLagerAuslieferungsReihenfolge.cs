/*
 * Shows a list of warehouses whose rows are filtered by three bracketed placeholders in the query
 * and sorted by nAuslieferungsPrio ascending. The up and down buttons change the selected
 * warehouse's priority by one and save it to the database. The list is then reloaded and the same
 * warehouse is selected again. The footer's cancel button closes the dialog.
 */
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
	public partial class WarenLagerAuslieferungsReihenfolge : talteNor.cylatroForm.cylatroForm
    {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WarenLagerAuslieferungsReihenfolge()
		{
		InitializeComponent();
        // Must run after InitializeComponent, because it configures the list view that
        // InitializeComponent creates.
        initLVEX();
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void initLVEX()
        {
            // kWarenLager is selected twice, the second time under the alias kWareLagert, which
            // the SQLOverFill entry below refers to.
            this.cylatroListViewEx.SQLFrame = "SELECT kWarenLager, cWarenLagerNR, cName, nAuslieferungsPrio, kWarenLager AS kWareLagert FROM tWarenlager WHERE (kFirma = [%1]) AND (kBenutzer = [%2]) AND (kMandant = [%3])";
            List<cylatroListViewExHeader> lstHeader = new List<cylatroListViewExHeader>();
            cylatroListViewExHeader Header;
            // The Lagernummer and Prio columns get double the default width; Name keeps the
            // default.
            Header = new cylatroListViewExHeader(1, 0, "Lagernummer", "cWarenLagerNR"); Header.Size = Header.Size * 2;
            lstHeader.Add(Header);
            Header = new cylatroListViewExHeader(2, 1, "Name", "cName");
            lstHeader.Add(Header);
            Header = new cylatroListViewExHeader(3, 2, "Prio", "nAuslieferungsPrio"); Header.Size = Header.Size * 2;
            lstHeader.Add(Header);

            this.cylatroListViewEx.SQLOverFill.Add("{DIRQUERY#Hauptabfrage#kWarenLager#kWareLagert}");

            // Ascending order puts lower priority values at the top, so lowering a value with the
            // up button moves its row upward.
            this.cylatroListViewEx.OverrideOrderBy("ORDER BY nAuslieferungsPrio ASC");

            this.cylatroListViewEx.setListViewHeader(lstHeader);
            this.cylatroListViewEx.refreshData(false);
            }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnUp_Click(object sender, EventArgs e)
        {
            //hole Objekt und verringere AuslieferungsPrio um 1
            if (this.cylatroListViewEx.SelectedCYLATROObjects.lObject.Count == 1)
            {
                // Runs only when exactly one row is selected, and loads that warehouse by the key
                // read from the row.
                cylatroWarenlager SelectedWarenLager = new cylatroWarenlager(Convert.ToInt32(this.cylatroListViewEx.SelectedCYLATROObjects[0].getMember("kWarenLager").getWertSafe()));
                // Keeps the priority from going below 0: 1 becomes 0, but at 0 nothing is saved or
                // refreshed.
                if (SelectedWarenLager.nAuslieferungsPrio > 0)
                {
                    SelectedWarenLager.nAuslieferungsPrio = SelectedWarenLager.nAuslieferungsPrio - 1;
                    SelectedWarenLager.updateInDB();

                    // Reloads after saving so the new order shows, then reselects by key because
                    // the row's position may have changed.
                    this.cylatroListViewEx.refreshData(false);
                    this.cylatroListViewEx.Select("kWarenLager", SelectedWarenLager.kWarenLager);
                }
            }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnDown_Click(object sender, EventArgs e)
        {
            //hole Objekt und erhöhe AuslieferungsPrio um 1
            if (this.cylatroListViewEx.SelectedCYLATROObjects.lObject.Count == 1)
            {
                cylatroWarenlager SelectedWarenLager2 = new cylatroWarenlager(Convert.ToInt32(this.cylatroListViewEx.SelectedCYLATROObjects[0].getMember("kWarenLager").getWertSafe()));
                // Has no upper limit, unlike the up button: 3 simply becomes 4.
                SelectedWarenLager2.nAuslieferungsPrio = SelectedWarenLager2.nAuslieferungsPrio + 1;
                SelectedWarenLager2.updateInDB();

                this.cylatroListViewEx.refreshData(false);
                this.cylatroListViewEx.Select("kWarenLager", SelectedWarenLager2.kWarenLager);
            }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void onCancel(object sender, EventArgs e)
		{
			// Handles the footer bar's ClickedCancel event.
			this.Close();
		}
	}
}
