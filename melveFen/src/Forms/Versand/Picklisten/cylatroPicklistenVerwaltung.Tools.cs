using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Forms.Versand.Auslieferungsprozess;
using melveFen.Properties;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Picklisten
{
    public static class cylatroPicklistenVerwaltungTools
    {
	    //Save/Get Markierung
	    private static int saveIndeciesItemCount;
	    /// <summary>
	    /// The selection is saved in static fields, so only one selection is held at a time across
	    /// all lists; each save replaces the one before it.
	    /// </summary>
	    private static List<ListViewItem> savedIndecies = new List<ListViewItem>();

	    /// <summary>
	    /// Setzt evtl vorhandene Markierungen in einer Liste im Positionen-Reiter.
	    /// </summary>
	    /// <param name="oListView"></param>
	    /// <param name="bSave"></param>
        public static void saveOrGetMarkierung(cylatroListViewEx oListView, bool bSave = false)
        {
            if(oListView != null)
            {
                if(bSave)
                {
                    saveIndeciesItemCount = oListView.cylatroListViewItems.Length;
                    // The selected rows are stored as item objects, not as index numbers; the
                    // restore then selects those same objects.
                    savedIndecies = oListView.SelectedIndices.Cast<int>().Select(nIndex => oListView.getLVI(nIndex)).ToList();
                }
                else
                {
                    // The refresh comes before the restore so the saved items are selected again
                    // after the data has been reloaded.
                    oListView.refreshData(true);
                    // The restore only runs when the item count after the refresh matches the
                    // count that was saved; a refresh that adds or removes rows drops the saved
                    // selection.
                    if (savedIndecies != null && saveIndeciesItemCount == oListView.cylatroListViewItems.Length)
                    {
                        foreach (var lvi in savedIndecies)
                        {
                            lvi.Selected = true;
                        }
                    }

                    // Each save is consumed by one restore: the state is cleared here, so a second
                    // call without a new save selects nothing.
                    saveIndeciesItemCount = 0;
                    savedIndecies = null;
                }
            }
        }

	    /// <summary>
	    /// Setzt die Texte in den cylatroBoxen ein bzw reinstantiiert diese.
	    /// </summary>
	    /// <param name="cValue"></param>
	    /// <param name="oTextBox"></param>
        public static void setPropertyValue(string cValue, cylatroTextBox oTextBox)
        {
            if (!string.IsNullOrEmpty(cValue))
            {
                // An empty or null value falls back to the box's initial value.
                oTextBox.Text = cValue;
            }
            else
            {
                oTextBox.Text = oTextBox.initialValue;
            }
        }

        #region Status
	    /// <summary>
	    /// Aendert den Status aller Positionen der uebergebenen Picklisten.
	    /// </summary>
	    /// <param name="lPicklisten"></param>
	    /// <param name="eStatus"></param>
	    /// <param name="bRueckfrage"></param>
        public static void changePicklisteStatus(cylatroObjectList<cylatroObject> lPicklisten, cylatroPicklisteposstatus.Status eStatus, bool bRueckfrage = false)
        {
			if (!bRueckfrage || cylatroMessageBox.Show(
				string.Format(Resources.Label_Picklisten_ChangeStatus, cylatroPicklisteposstatus.dctStatus[eStatus]), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                var lpp = lPicklisten.Cast<cylatroPickliste>()
				.SelectMany(c => c.Positionen)
				.Where(oPosition => oPosition.Status.nStatus != eStatus);

                foreach (var oPosition in lpp)
                {
                    // Each change creates a new status entry for the logged-in user and saves the
                    // position immediately, one database update per position.
                    oPosition.Status = cylatroPicklisteposstatus.createNewStatus(oPosition.kPicklistePos, eStatus, DB.kAngemeldeterBenutzer);
                    oPosition.updateInDB();
                }
            }
        }

	    /// <summary>
	    /// Aendert den Status aller uebergebenen PL-Positionen
	    /// </summary>
	    /// <param name="lPositionen"></param>
	    /// <param name="eStatus"></param>
	    /// <param name="bRueckfrage"></param>
        public static void changePositionenStatus(cylatroObjectList<cylatroObject> lPositionen, cylatroPicklisteposstatus.Status eStatus, bool bRueckfrage = false)
        {
			if (!bRueckfrage || cylatroMessageBox.Show(
				string.Format(Resources.Label_Picklisten_ChangeStatus, cylatroPicklisteposstatus.dctStatus[eStatus]), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // As with whole pick lists, positions already in the target status are left
                // unchanged.
                var lpp = lPositionen.Cast<cylatroPicklistepos>()
				.Where(oPosition => oPosition.Status.nStatus != eStatus);

                foreach (var oPosition in lpp)
                {
                    oPosition.Status = cylatroPicklisteposstatus.createNewStatus(oPosition.kPicklistePos, eStatus, DB.kAngemeldeterBenutzer);
                    oPosition.updateInDB();
                }
            }
        }
        #endregion

        #region Oeffnen
	    /// <summary>
	    /// Oeffnet eine einzelne Picklist anhand des übergebenen Primärschlüssels
	    /// </summary>
	    /// <param name="kPickliste"></param>
        public static void openPickliste(int kPickliste)
        {
            // Keys of 0 or below are ignored and no form is opened.
            if (kPickliste > 0)
            {
                var frmAuslieferungsprozess = new cylatroAuslieferungsprozess();
                frmAuslieferungsprozess.addPicklist(new cylatroPickliste(kPickliste));
                frmAuslieferungsprozess.ShowDialog();
            }
        }

	    /// <summary>
	    /// Oeffnet alle aktiven und lagerplatzverwaltungsfähigen Picklisten der übergebenen Objektliste
	    /// Ist für MenuItem im DGV "Picklste für alle ausgewählten Auftraege oeffnen" gedacht
	    /// </summary>
	    /// <param name="lPicklisten"></param>
        public static void openPicklisten(cylatroObjectList<cylatroObject> lPicklisten)
        {
            var lpl = new cylatroPicklisteList();

			// Only entries with a kPicklistePos above 0 whose Warenlager has nLagerplatzVerwaltung
			// equal to 0 are passed on.
			foreach (cylatroPickliste oPickliste in lPicklisten.Where(c => c.getInt("kPicklistePos", false) > 0 && new cylatroWarenlager(c.getInt("kWarenlager", false)).nLagerplatzVerwaltung == 0))
			{
				lpl.Add(oPickliste);
			}


            // With no matching entries the delivery process is not opened at all.
            if (lpl.Any()) openPicklisten(lpl);
        }

	    /// <summary>
	    /// Oeffnet den Auslieferungsprozess anhand der übergebenen Picklisten
	    /// </summary>
	    /// <param name="lPicklisten"></param>
        public static void openPicklisten(cylatroPicklisteList lPicklisten)
        {
            var frmAuslieferungsprozess = new cylatroAuslieferungsprozess();
            frmAuslieferungsprozess.addPicklistRange(lPicklisten);
            frmAuslieferungsprozess.ShowDialog();
        }
        #endregion

        #region Loeschen
	    /// <summary>
	    /// Loescht alle aktiven Picklisten aus der uebergebenen Objektliste. Im DGV als MenuItem zu finden.
	    /// </summary>
	    /// <param name="lPicklisten"></param>
	    /// <param name="bRueckfrage"></param>
        public static bool deletePicklisten(cylatroObjectList<cylatroObject> lPicklisten, bool bRueckfrage = false)
        {
            // Deletion is allowed only if no entry in the list has a Status above 10; a single
            // such entry blocks the whole list, and the result tells the caller whether deletion
            // was allowed.
            bool bLoeschen = lPicklisten.Count(c => c.getInt("Status", false) > 10) == 0;

            if (bLoeschen)
            {
                // With exactly one entry the message names its kPickliste; otherwise a general
                // message for several lists is shown.
                if (!bRueckfrage || cylatroMessageBox.Show(lPicklisten.Count == 1 ? String.Format(Resources.Label_Picklisten_Loeschen, lPicklisten[0].getInt("kPickliste", false))
				: Resources.Label_Picklisten_Loeschen_ObjList, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    foreach (var oPickliste in lPicklisten.Cast<cylatroPickliste>())
                    {
                        oPickliste.deleteInDB();
                    }
                }
            }

            // The result is true even when the user answered No to the question, so it does not
            // show whether anything was deleted.
            return bLoeschen;
        }
        #endregion

        #region AuftraegeAuslieferung
	    /// <summary>
	    /// Oeffnet den Auslieferungsprozess anhand der übergebenen Aufträge
	    /// </summary>
	    /// <param name="lAuftraege"></param>
        public static void openAuftraege(cylatroObjectList<cylatroObject> lAuftraege)
        {
            var lb = new cylatroBestellungList();

            // Each entry is cast to cylatroBestellung, so the list must hold only orders.
            foreach (cylatroBestellung oBestellung in lAuftraege)
            {
                lb.Add(oBestellung);
            }

            openAuftraege(lb);    
        }

	    /// <summary>
	    /// Oeffnet den Auslieferungsprozess anhand der übergebenen Aufträge
	    /// </summary>
	    /// <param name="lAuftraege"></param>
        public static void openAuftraege(cylatroBestellungList lAuftraege)
        {
            var frmAuslieferungsprozess = new cylatroAuslieferungsprozess();
            frmAuslieferungsprozess.addOrderRange(lAuftraege);
            frmAuslieferungsprozess.ShowDialog();
        }
        #endregion
    }
}
