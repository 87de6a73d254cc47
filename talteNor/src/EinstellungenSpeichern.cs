/*
 * Shows a dialog where the user picks one of three scopes for saving a list view's column layout,
 * then writes that layout to pf_LVEinstellungen. The constructor stores the headers, list view ID,
 * user ID and host name, then preselects "this user, this machine". The three CheckedChanged
 * handlers keep one choice active and show its explanation. The save button calls one save method
 * per checked scope: each deletes the rows matching list view ID, user and machine name, then
 * inserts one row per header. Save, cancel and Escape all close the dialog.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;

using prireTec;
using privaNix;

namespace talteNor
{
    /// <summary>
    /// Saves the enabled column layout for a dravidor at one of three scopes; the chosen scope
    /// replaces earlier rows with the same list, user and machine name.
    /// </summary>
    public class EinstellungenSpeichern : privaNix.cylatroDialog
    {
        #region InitializeComponent
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only on explicit disposal (disposing true), then always
        /// lets the base dialog release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_default = new System.Windows.Forms.RadioButton();
            this.rb_dieserBenutzerDieserRechner = new System.Windows.Forms.RadioButton();
            this.rb_dieserBenutzerAlleRechner = new System.Windows.Forms.RadioButton();
            this.btn_speichern = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_default);
            this.groupBox1.Controls.Add(this.rb_dieserBenutzerDieserRechner);
            this.groupBox1.Controls.Add(this.rb_dieserBenutzerAlleRechner);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(223, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Einstellungen speichern für:";
            // 
            // rb_default
            // 
            this.rb_default.AutoSize = true;
            this.rb_default.Location = new System.Drawing.Point(7, 68);
            this.rb_default.Name = "rb_default";
            this.rb_default.Size = new System.Drawing.Size(213, 17);
            this.rb_default.TabIndex = 2;
            this.rb_default.Text = "default ( jeder Benutzer, jeder Rechner )";
            this.rb_default.UseVisualStyleBackColor = true;
            this.rb_default.CheckedChanged += new System.EventHandler(this.rb_default_CheckedChanged);
            // 
            // rb_dieserBenutzerDieserRechner
            // 
            this.rb_dieserBenutzerDieserRechner.AutoSize = true;
            this.rb_dieserBenutzerDieserRechner.Location = new System.Drawing.Point(7, 22);
            this.rb_dieserBenutzerDieserRechner.Name = "rb_dieserBenutzerDieserRechner";
            this.rb_dieserBenutzerDieserRechner.Size = new System.Drawing.Size(176, 17);
            this.rb_dieserBenutzerDieserRechner.TabIndex = 0;
            this.rb_dieserBenutzerDieserRechner.Text = "dieser Benutzer, dieser Rechner";
            this.rb_dieserBenutzerDieserRechner.UseVisualStyleBackColor = true;
            this.rb_dieserBenutzerDieserRechner.CheckedChanged += new System.EventHandler(this.rb_dieserBenutzerDieserRechner_CheckedChanged);
            // 
            // rb_dieserBenutzerAlleRechner
            // 
            this.rb_dieserBenutzerAlleRechner.AutoSize = true;
            this.rb_dieserBenutzerAlleRechner.Location = new System.Drawing.Point(7, 45);
            this.rb_dieserBenutzerAlleRechner.Name = "rb_dieserBenutzerAlleRechner";
            this.rb_dieserBenutzerAlleRechner.Size = new System.Drawing.Size(164, 17);
            this.rb_dieserBenutzerAlleRechner.TabIndex = 0;
            this.rb_dieserBenutzerAlleRechner.Text = "dieser Benutzer, alle Rechner";
            this.rb_dieserBenutzerAlleRechner.UseVisualStyleBackColor = true;
            this.rb_dieserBenutzerAlleRechner.CheckedChanged += new System.EventHandler(this.rb_dieserBenutzerAlleRechner_CheckedChanged);
            // 
            // btn_speichern
            // 
            this.btn_speichern.Location = new System.Drawing.Point(13, 119);
            this.btn_speichern.Name = "btn_speichern";
            this.btn_speichern.Size = new System.Drawing.Size(75, 23);
            this.btn_speichern.TabIndex = 0;
            this.btn_speichern.Text = "Speichern";
            this.btn_speichern.UseVisualStyleBackColor = true;
            this.btn_speichern.Click += new System.EventHandler(this.btn_speichern_Click);
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.Location = new System.Drawing.Point(540, 119);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(75, 23);
            this.btn_abbrechen.TabIndex = 1;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(242, 18);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(373, 95);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            // 
            // EinstellungenSpeichern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 149);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.btn_speichern);
            this.Controls.Add(this.groupBox1);
            this.Name = "EinstellungenSpeichern";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einstellungen speichern";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EinstellungenSpeichern_KeyPress);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb_default;
        private System.Windows.Forms.RadioButton rb_dieserBenutzerDieserRechner;
        private System.Windows.Forms.RadioButton rb_dieserBenutzerAlleRechner;
        private System.Windows.Forms.Button btn_speichern;
        private System.Windows.Forms.Button btn_abbrechen;
        private System.Windows.Forms.RichTextBox richTextBox1;
        #endregion

        /// <summary>
        /// The constructor replaces this empty list with the caller's list reference, so later
        /// changes the caller makes to that list before saving are what gets written.
        /// </summary>
        List<cylatroListViewHeader> lEnabledHeaders = new List<cylatroListViewHeader>();

        /// <summary>
        /// Together with nUserID and cRechnerName this forms both the WHERE key of each DELETE and
        /// the key columns of every inserted row.
        /// </summary>
        private int nListViewID;
        private int nUserID;
        private string cRechnerName;

        #region Ctor.
        public EinstellungenSpeichern(List<cylatroListViewHeader> cylatroListViewHeaders, int ListViewID, int UserID)
        {
            // Must run first because it creates the radio buttons and text box; setting Checked
            // before it would throw a NullReferenceException.
            this.InitializeComponent();
            this.lEnabledHeaders = cylatroListViewHeaders;
            this.nUserID = UserID;
            this.nListViewID = ListViewID;
            // The machine name separates the "this user, this machine" layout from the other
            // scopes.
            this.cRechnerName = Dns.GetHostName();

            // Preselecting a radio button also fills the explanation text through its
            // CheckedChanged handler.
            this.rb_dieserBenutzerDieserRechner.Checked = true;

        }
        #endregion

        #region Events
        /// <summary>
        /// Unchecks the other two buttons by hand because all three are handled as one exclusive
        /// choice here.
        /// </summary>
        private void rb_dieserBenutzerAlleRechner_CheckedChanged(object sender, EventArgs e)
        {
            // Reacts only when this button becomes checked; unchecking the other two fires their
            // handlers, which do nothing because their Checked test is false.
            if (this.rb_dieserBenutzerAlleRechner.Checked)
            {
                this.rb_default.Checked = false;
                this.rb_dieserBenutzerDieserRechner.Checked = false;
                this.richTextBox1.Text = "Diese Einstellung speichert Ihre Einstellungen für ihren aktuellen Benutzer und alle Rechner an denen sie sich einloggen können."
                    + "\r\n" + "Diese Einstellung wird mit mittlerer Priorität aus der Datenbank geladen";
            }
        }

        /// <summary>
        /// Example: the constructor sets this button to checked, so the other two are cleared and
        /// the highest-priority explanation is shown.
        /// </summary>
        private void rb_dieserBenutzerDieserRechner_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_dieserBenutzerDieserRechner.Checked)
            {
                this.rb_dieserBenutzerAlleRechner.Checked = false;
                this.rb_default.Checked = false;
                this.richTextBox1.Text = "Diese Einstellung speichert Ihre Einstellungen für ihren aktuellen Benutzer und diesen Rechner."
                    + "\r\n" + "Diese Einstellung wird mit höchster Priorität aus der Datenbank geladen";
            }
        }

        /// <summary>
        /// Same pattern as the other handlers, for the all-users scope.
        /// </summary>
        private void rb_default_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_default.Checked)
            {
                this.rb_dieserBenutzerAlleRechner.Checked = false;
                this.rb_dieserBenutzerDieserRechner.Checked = false;
                this.richTextBox1.Text = "Diese Einstellung speichert Ihre Einstellungen für alle Benutzer an allen Rechnern."
                    + "\r\n" + "Diese Einstellung wird mit niedriger Priorität aus der Datenbank geladen";
            }
        }

        /// <summary>
        /// Closes without touching the database.
        /// </summary>
        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Exactly one button is checked, so only one save runs; the dialog closes afterwards
        /// either way.
        /// </summary>
        private void btn_speichern_Click(object sender, EventArgs e)
        {
            // The three checks are independent ifs. Only the handlers keep them exclusive, so if
            // two buttons were ever checked, both saves would run.
            if (this.rb_default.Checked)
            {
                speicherDefaults();
            }
            if (this.rb_dieserBenutzerAlleRechner.Checked)
            {
                speicherDieserBenutzerAlleRechner();
            }
            if (this.rb_dieserBenutzerDieserRechner.Checked)
            {
                speicherDieserBenutzerDieserRechner();
            }

            // Runs after any save, and also when no button is checked, in which case nothing is
            // written.
            this.Close();
        }

        /// <summary>
        /// Writes the layout for every user on every machine by keying rows with user 0 and an
        /// empty machine name.
        /// </summary>
        private void speicherDefaults()
        {
            // Default rows use user 0 and an empty machine name; these fields are overwritten for
            // the rest of this dialog instance.
            this.nUserID = 0;
            this.cRechnerName = "";

            // Deletes the old rows for this scope first, so the inserts below replace the layout
            // instead of adding duplicates.
            DB.executeCommandSQL(
                "DELETE FROM pf_LVEinstellungen " +
                "WHERE nListViewID=" + nListViewID.ToString() + " " +
                    "AND kBenutzer=" + nUserID.ToString() + " " +
                    "AND cRechnername='" + this.cRechnerName.Replace("'", "''") + "'");

            // Reused for each header; a fresh instance is created per row so no values carry over
            // between inserts.
            cylatroListViewHeaderCustom oCustomHeader;

            // Each header becomes one row. With an empty list, only the DELETE takes effect,
            // leaving no rows for this scope.
            foreach (cylatroListViewHeader oHeader in this.lEnabledHeaders)
            {
                oCustomHeader = new cylatroListViewHeaderCustom();
                // Copies sort position, width, header ID and sort setting of the column into the
                // row.
                oCustomHeader.set("nSort", oHeader.Sort);
                oCustomHeader.set("nSize", oHeader.Size);
                oCustomHeader.set("nHeaderID", oHeader.HeaderID);
                oCustomHeader.setOrderBy(oHeader.orderBy);

                // Key columns use the scope values set above, so they match the rows just deleted.
                oCustomHeader.set("kBenutzer", this.nUserID);
                oCustomHeader.set("nListViewID", this.nListViewID);
                oCustomHeader.set("cRechnername", this.cRechnerName);

                // Writes the row; the DELETE above keeps this from leaving two layouts for the
                // same scope.
                oCustomHeader.insert(false);
            }

        }

        /// <summary>
        /// Keeps the real user ID but clears the machine name, so the rows apply to this user
        /// everywhere.
        /// </summary>
        private void speicherDieserBenutzerAlleRechner()
        {
            // An empty machine name marks a layout valid for this user on every machine.
            this.cRechnerName = "";

            // Quotes in the machine name are doubled for the SQL literal. For example, PC'1
            // becomes 'PC''1'; here the name is empty, giving ''.
            DB.executeCommandSQL(
                "DELETE FROM pf_LVEinstellungen " +
                "WHERE nListViewID=" + nListViewID.ToString() + " " +
                    "AND kBenutzer=" + nUserID.ToString() + " " +
                    "AND cRechnername='" + this.cRechnerName.Replace("'", "''") + "'");

            cylatroListViewHeaderCustom oCustomHeader;

            foreach (cylatroListViewHeader oHeader in this.lEnabledHeaders)
            {
                oCustomHeader = new cylatroListViewHeaderCustom();
                oCustomHeader.set("nSort", oHeader.Sort);
                oCustomHeader.set("nSize", oHeader.Size);
                oCustomHeader.set("nHeaderID", oHeader.HeaderID);
                oCustomHeader.setOrderBy(oHeader.orderBy);

                oCustomHeader.set("kBenutzer", this.nUserID);
                oCustomHeader.set("nListViewID", this.nListViewID);
                oCustomHeader.set("cRechnername", this.cRechnerName);

                oCustomHeader.insert(false);
            }
        }

        /// <summary>
        /// Uses the user ID and host name exactly as the constructor set them, so the key is this
        /// user plus Dns.GetHostName().
        /// </summary>
        private void speicherDieserBenutzerDieserRechner()
        {
            // The host name is matched as a string literal, so a layout saved under a different
            // host name is left untouched.
            DB.executeCommandSQL(
                "DELETE FROM pf_LVEinstellungen " +
                "WHERE nListViewID=" + nListViewID.ToString() + " " +
                    "AND kBenutzer=" + nUserID.ToString() + " " +
                    "AND cRechnername='" + this.cRechnerName.Replace("'", "''") + "'");
            cylatroListViewHeaderCustom oCustomHeader;

            foreach (cylatroListViewHeader oHeader in this.lEnabledHeaders)
            {
                oCustomHeader = new cylatroListViewHeaderCustom();
                oCustomHeader.set("nSort", oHeader.Sort);
                oCustomHeader.set("nSize", oHeader.Size);
                oCustomHeader.set("nHeaderID", oHeader.HeaderID);
                oCustomHeader.setOrderBy(oHeader.orderBy);

                oCustomHeader.set("kBenutzer", this.nUserID);
                oCustomHeader.set("nListViewID", this.nListViewID);
                oCustomHeader.set("cRechnername", this.cRechnerName);

                // Inserts one row per header in list order.
                oCustomHeader.insert(false);
            }
        }
        #endregion
        #region ESC on keyboard
        /// <summary>
        /// Lets Escape close the dialog without saving.
        /// </summary>
        private void EinstellungenSpeichern_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Escape has value 27, so the comparison matches the Escape character delivered
            // in KeyChar.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                this.Close();
            }
        }
        #endregion
    }
}
