/*
 * Drives picking against a pick list in this partial view: it loads and checks a pick list, books
 * each scanned unit onto the collection NdPKb5CK79, and reveals position-type filters as items of
 * those types appear. A scan without batch or best-before data only raises the picked count of the
 * first open matching position. A scan with such data is written onto a one-unit position, or a
 * larger position is split and a new one-unit position for the scan is appended. The article field
 * tbArtikel is only made visible here once LoadPickliste accepts a list.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using prireTec;
using prireTec.classes.solsaTec;
using WMS.Classes;
using WMS.Classes.Tables;
using WMS.Controls;
using WMS.Core;

namespace WMS.Views.WA
{
    public partial class EazyShipping
    {
		#region Private Methoden

        /// <summary>
        /// Returns true when the scan was booked and false when no position qualifies, in which
        /// case nothing changes. A position qualifies only if it has the scan's kArtikel and
        /// fAnzahl is still above nKommissioniert. The first qualifying position in collection
        /// order decides the outcome, because every booking branch ends the loop.
        /// </summary>
        private bool AddScannedPosition(cylatroPicklistepos scanned)
        {
            bool found = false;
            bool splitNeeded = false;
            int newPosition = 0;
            foreach (cylatroPicklistepos pos in this.NdPKb5CK79)
            {
                if (pos.kArtikel != scanned.kArtikel)
                {
                    continue;
                }
                if (!(pos.fAnzahl > pos.GetDoubleValue("nKommissioniert", false)))
                {
                    continue;
                }
                // Plain scan: quantity tags accumulate with "=" between them, so an existing "5"
                // plus a scanned "3" becomes "5=3". The scan's cMenge is then blanked so the value
                // is not carried further.
                if (string.IsNullOrEmpty(scanned.GetValue("cChargenNr", true)) && string.IsNullOrEmpty(scanned.GetValue("cCHD", true)))
                {
                    if (!string.IsNullOrEmpty(scanned.GetValue("cMenge", true)))
                    {
                        pos.SetValue("cMenge", string.IsNullOrEmpty(pos.GetValue("cMenge", true)) ? scanned.GetValue("cMenge", true) : string.Concat(pos.GetValue("cMenge", true), "=", scanned.GetValue("cMenge", true)), SqlDbType.VarChar);
                        scanned.SetValue("cMenge", "", SqlDbType.VarChar);
                    }
                    pos.SetValue("nKommissioniert", pos.GetDoubleValue("nKommissioniert", false) + 1);
                    found = true;
                    break;
                }
                // A position for one unit, within EPSILON, takes the batch and best-before data
                // directly and needs no split.
                if (Math.Abs(pos.fAnzahl - 1) < ((GlobalWMS)GlobalWMS.Instance).EPSILON)
                {
                    if (!string.IsNullOrEmpty(scanned.GetValue("cChargenNr", true)))
                    {
                        pos.SetValue("cChargenNr", scanned.GetValue("cChargenNr", true), SqlDbType.VarChar);
                    }
                    if (!string.IsNullOrEmpty(scanned.GetValue("cCHD", true)))
                    {
                        pos.SetValue("cCHD", scanned.GetValue("cCHD", true), SqlDbType.VarChar);
                    }
                    pos.SetValue("nKommissioniert", pos.GetDoubleValue("nKommissioniert", false) + 1);
                    found = true;
                    break;
                }
                // A position for several units cannot hold the data of a single unit, so it is
                // split using its quantity rounded to an int (fAnzahl 3.0 gives Split(3, true)).
                // The returned number becomes the nPosition of the new entry built after the loop.
                splitNeeded = true;
                newPosition = pos.Split(Convert.ToInt32(Math.Round(pos.fAnzahl)), true);
                found = true;
                break;
            }
            if (splitNeeded)
            {
                cylatroPicklistepos variable = new cylatroPicklistepos();
                variable.nPosition = newPosition;
                variable.kArtikel = scanned.kArtikel;
                variable.kMitarbeiter = scanned.kMitarbeiter;
                // The split position holds exactly the one scanned unit with its own batch and
                // best-before data. It starts at 1 picked, so the scan is counted.
                variable.fAnzahl = 1;
                // The new position copies the article number, supplier number and storage date
                // from the scan, all stored as VarChar.
                variable.SetValue("cArtNr", scanned.GetValue("cArtNr", true), SqlDbType.VarChar);
                variable.SetValue("cLieferantnummer", scanned.GetValue("cLieferantnummer", true), SqlDbType.VarChar);
                variable.SetValue("dEinlagerungsdatum", scanned.GetValue("dEinlagerungsdatum", true), SqlDbType.VarChar);
                variable.SetValue("nKommissioniert", "1", SqlDbType.VarChar);
                if (!string.IsNullOrEmpty(scanned.GetValue("cMenge", true)))
                {
                    variable.SetValue("cMenge", scanned.GetValue("cMenge", true), SqlDbType.VarChar);
                }
                if (!string.IsNullOrEmpty(scanned.GetValue("cChargenNr", true)))
                {
                    variable.SetValue("cChargenNr", scanned.GetValue("cChargenNr", true), SqlDbType.VarChar);
                }
                if (!string.IsNullOrEmpty(scanned.GetValue("cCHD", true)))
                {
                    variable.SetValue("cCHD", scanned.GetValue("cCHD", true), SqlDbType.VarChar);
                }
                this.NdPKb5CK79.Add(variable);
            }
            return found;
        }

        /// <summary>
        /// Returns false and resets the pick-list field for a new entry when the list is rejected.
        /// Returns true once the view has been switched into picking mode.
        /// </summary>
        private bool LoadPickliste(int kPickliste)
        {
            cylatroPickliste variable = new cylatroPickliste();
            variable.Load(kPickliste, ((GlobalWMS)GlobalWMS.Instance).CurrentWarehouse.IndexID, 20);
            // A kPickliste of 0 after Load means no list was found for this number in the current
            // warehouse.
            if (variable.kPickliste == 0)
            {
                this.ShowMessage((string)((GlobalWMS)GlobalWMS.Instance).GetText(203000040), MessageType.Error, true);
                this.PushHistory((string)((GlobalWMS)GlobalWMS.Instance).GetText(203000040), MethodBase.GetCurrentMethod(), prireTec.classes.solsaTec.zenreNo.Typ.Error, true);
                tbPickliste.Text = "";
                tbPickliste.Focus();
                return false;
            }
            // A list that has no employee and a status of 1 is rejected with its own message text.
            if (variable.GetIntValue("kMitarbeiter", false) == 0 && variable.GetIntValue("nStatus", false) == 1)
            {
                this.ShowMessage((string)((GlobalWMS)GlobalWMS.Instance).GetText(203000049), MessageType.Error, true);
                this.PushHistory((string)((GlobalWMS)GlobalWMS.Instance).GetText(203000049), MethodBase.GetCurrentMethod(), prireTec.classes.solsaTec.zenreNo.Typ.Error, true);
                tbPickliste.Text = "";
                tbPickliste.Focus();
                return false;
            }
            tbArtikel.Visibility = System.Windows.Visibility.Visible;
            this.G8TKffyUAO();
            // The pick-list field is locked so the loaded list cannot be replaced while picking,
            // and btPickliste is enabled.
            tbPickliste.IsEnabled = false;
            btPickliste.IsEnabled = true;
            // In warehouse mode 1 the quantity field is shown and emptied for the next entry.
            if (((GlobalWMS)GlobalWMS.Instance).CurrentWarehouse.Settings.Mode == 1)
            {
                tbMenge.Visibility = System.Windows.Visibility.Visible;
                tbMenge.Text = "";
            }
            return true;
        }

        /// <summary>
        /// Each check only switches a flag from Collapsed to Visible and never back. Calling this
        /// once per item therefore leaves a filter visible if any item has that cPosTyp, and each
        /// item matches at most one of the four types.
        /// </summary>
        private void ApplyFilterVisibility(cylatroObject item)
        {
            if (item.GetValue("cPosTyp", true) == "FreiePos" && this.vShowFreiPos == System.Windows.Visibility.Collapsed)
            {
                this.vShowFreiPos = System.Windows.Visibility.Visible;
            }
            if (item.GetValue("cPosTyp", true) == "Lagerartikel" && this.vShowLagerAktiv == System.Windows.Visibility.Collapsed)
            {
                this.vShowLagerAktiv = System.Windows.Visibility.Visible;
            }
            if (item.GetValue("cPosTyp", true) == "Variation" && this.vShowVariation == System.Windows.Visibility.Collapsed)
            {
                this.vShowVariation = System.Windows.Visibility.Visible;
            }
            if (item.GetValue("cPosTyp", true) == "Inaktiv" && this.vShowInAktiv == System.Windows.Visibility.Collapsed)
            {
                this.vShowInAktiv = System.Windows.Visibility.Visible;
            }
        }

		#endregion
	}
}
