/*
 * A dialog for choosing which summaries of a list view are saved, and for which scope: everyone,
 * this user, or this user on this machine. The constructor reads the saved pf_LVSummary rows for
 * nListViewID and checks the matching items. The save handler first requires a scope and at least
 * one checked item. It then deletes the rows for that scope and inserts one row per checked
 * summary, using the shared nListViewID, nUserID and cRechnerName fields. The radio handlers only
 * fill the explanatory text. Cancel and Escape close the dialog without writing anything.
 */
namespace talteNor 
{
    public partial class LvZusammenfassung : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key for both the rows that are read and the rows that are deleted or inserted.
        /// </summary>
        private int nListViewID;
        /// <summary>
        /// Used only by the per-machine scope. It is read once, so the delete and the insert use
        /// the same name.
        /// </summary>
        private string cRechnerName;
        /// <summary>
        /// Starts at 1. The default scope overwrites it with 0 before its delete and its inserts.
        /// </summary>
        private int nUserID;
        /// <summary>
        /// The objects in this list are placed in item tags, and on save set and insert are called
        /// on those same objects.
        /// </summary>
        private System.Collections.Generic.List<cylatroListViewSummary> lListViewSummary;
        /// <summary>
        /// Lists every summary of the dravidor as a checkbox. The checks show what was saved
        /// before, or the defaults when nothing is saved yet.
        /// </summary>
        public LvZusammenfassung(System.Collections.Generic.List<cylatroListViewSummary> lListViewSummary, int nListViewID)
        {
            this.InitializeComponent();
            this.nListViewID = nListViewID;
            this.nUserID = 1;
            this.cRechnerName = System.Net.Dns.GetHostName();
            this.lListViewSummary = lListViewSummary;
            // Rows of every user and machine for this dravidor are read, so a saved row in any
            // scope checks its summary.
            System.Data.DataTable dtrv = prireTec.DB.getDataRows("SELECT * FROM pf_LVSummary WHERE nListViewID = " + System.String.Format("{0}", nListViewID));
            System.Collections.Generic.List<int> summaryids = new System.Collections.Generic.List<int>();

            foreach (System.Data.DataRow dr in dtrv.Rows)
            {
                int _id = 0;
                // A value that does not parse, such as an empty one, leaves 0, and 0 is still
                // added to the list.
                int.TryParse(dr["nSummaryID"].ToString(), out _id);
                summaryids.Add(_id);
            }

            foreach (cylatroListViewSummary s in lListViewSummary)
            {
                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(s.Anzeige);
                // Once any row is saved for the dravidor, only the saved IDs are checked and
                // StdVisible no longer applies.
                if (dtrv.Rows.Count > 0)
                {
                    if (summaryids.Contains(s.SummaryID))
                    {
                        item.Checked = true;
                    }
                }
                else
                {
                    if (s.StdVisible)
                    {
                        item.Checked = true;
                    }
                }

                // The save handler casts Tag back to cylatroListViewSummary, so Tag must always hold one.
                item.Tag = s;
                this.lvSummary.Items.Add(item);
            }
        }

        private void btnSpeichern_Click(System.Object sender, System.EventArgs e)
        {
            // With no scope chosen, a message is shown and nothing is deleted or written.
            if (!(this.rb_default.Checked || this.rb_dieserBenutzerAlleRechner.Checked || this.rb_dieserBenutzerDieserRechner.Checked))
            {
                System.Windows.Forms.MessageBox.Show("Sie haben nicht ausgewählt, für welchen Benutzer die Einstellungen gespeichert werden sollen","Keine Speicherpriorität festgelegt",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // An empty selection is refused, so this dialog can replace a saved set but never
            // clear it to nothing.
            if (this.lvSummary.CheckedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Sie haben keine Elemente zum Speichern ausgewählt", "Nicht zum Speichern ausgewählt", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // The three radio buttons share one container, so only one of these branches runs for
            // a save.
            if (rb_default.Checked)
            {
                nUserID = 0;
                // Deleting before inserting removes rows that are now unchecked and stops
                // re-checked summaries from being duplicated.
                prireTec.DB.executeCommandSQL(
                                @"DELETE FROM pf_LVSummary 
                                WHERE nListViewID=" + this.nListViewID.ToString() + @" 
                                    AND kBenutzer=" + this.nUserID.ToString() + @" 
                                    AND cRechnername=''");

                foreach (System.Windows.Forms.ListViewItem item in lvSummary.CheckedItems)
                {
                    cylatroListViewSummary s = (cylatroListViewSummary)item.Tag;
                    s.set("nListViewID", this.nListViewID.ToString());
                    s.set("kBenutzer", this.nUserID.ToString());
                    s.set("cRechnername", "");
                    s.insert(false);
                }
            }
            
            // Same sequence as the default scope, but using the user ID set in the constructor.
            if (rb_dieserBenutzerAlleRechner.Checked)
            {
                prireTec.DB.executeCommandSQL(
                                @"DELETE FROM pf_LVSummary 
                                WHERE nListViewID=" + this.nListViewID.ToString() + @" 
                                    AND kBenutzer=" + this.nUserID.ToString() + @" 
                                    AND cRechnername=''");

                foreach (System.Windows.Forms.ListViewItem item in lvSummary.CheckedItems)
                {
                    cylatroListViewSummary s = (cylatroListViewSummary)item.Tag;
                    s.set("nListViewID", this.nListViewID.ToString());
                    s.set("kBenutzer", this.nUserID.ToString());
                    s.set("cRechnername", "");
                    s.insert(false);
                }
            }

            // Quotes in the host name are doubled for the delete so that the name stays inside the
            // SQL literal. The insert passes the raw name through set.
            if (this.rb_dieserBenutzerDieserRechner.Checked)
            {
                prireTec.DB.executeCommandSQL(
                                @"DELETE FROM pf_LVSummary 
                                WHERE nListViewID=" + this.nListViewID.ToString() + @" 
                                    AND kBenutzer=" + this.nUserID.ToString() + @" 
                                    AND cRechnername='" + (this.cRechnerName ?? "").Replace("'", "''") + "'");

                foreach (System.Windows.Forms.ListViewItem item in lvSummary.CheckedItems)
                {
                    cylatroListViewSummary s = (cylatroListViewSummary)item.Tag;
                    s.set("nListViewID", this.nListViewID.ToString());
                    s.set("kBenutzer", this.nUserID.ToString());
                    s.set("cRechnername", this.cRechnerName);
                    s.insert(false);
                }
            }
            // Reached after whichever branch ran. No dialog result is set.
            this.Close();
        }   

        /// <summary>
        /// CheckedChanged fires for both the button being unchecked and the one being checked, so
        /// the Checked test keeps the text of the newly selected scope.
        /// </summary>
        private void rb_dieserBenutzerAlleRechner_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rb_dieserBenutzerAlleRechner.Checked)
            {
                this.richTextBox1.Text = "Diese Einstellung speichert Ihre Einstellungen für ihren aktuellen Benutzer und alle Rechner an denen sie sich einloggen können.\r\nDiese Einstellung wird mit mittlerer Priorität aus der Datenbank geladen";
            }
        }

        private void rb_dieserBenutzerDieserRechner_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.rb_dieserBenutzerDieserRechner.Checked)
            {
                this.richTextBox1.Text = "Diese Einstellung speichert Ihre Einstellungen für ihren aktuellen Benutzer und diesen Rechner.\r\nDiese Einstellung wird mit höchster Priorität aus der Datenbank geladen";
            }
        }

        private void rb_default_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (this.rb_default.Checked)
            {
                this.richTextBox1.Text = "Diese Einstellung speichert Ihre Einstellungen für alle Benutzer an allen Rechnern.\r\nDiese Einstellung wird mit niedriger Priorität aus der Datenbank geladen";
            }
        }

        private void btnAbbrechen_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview, enabled in InitializeComponent, lets the form see Escape (character 27)
        /// before the focused control does.
        /// </summary>
        private void LvZusammenfassung_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == System.Convert.ToChar(System.Windows.Forms.Keys.Escape))
            {
                this.Close();
            }
        }
    }
}
