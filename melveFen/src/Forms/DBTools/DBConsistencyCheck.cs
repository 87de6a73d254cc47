/*
 * Checks a SQL Server database against the data classes of one assembly and reports the result in
 * the dialog's text box. The "Checken" button first validates the collations in use, then finds by
 * reflection each class deriving directly from DBObjekt and compares its column definitions with
 * the live table. Progress lines go straight into rtbLog, while detailed messages collect in the
 * shared lError list, which the "Zeige Fehler" button later writes over the log. Warning 618,
 * which flags use of members marked Obsolete, is turned off for the whole file because the class
 * itself carries that attribute.
 */
#pragma warning disable 618
using privaNix;
using prireTec;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace melveFen.Forms.DBTools
{
    /// <summary>
    /// Code that creates this dialog outside this file gets an obsolete warning unless it also
    /// turns off warning 618.
    /// </summary>
    [Obsolete("Use cylatroObjects instead of the old DB")]
    public class DBConsistencyCheck : cylatroDialog
    {
        /// <summary>
        /// InitializeComponent never creates components, so it stays null and Dispose only calls
        /// the base class.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private cylatroDialogHeader cylatroDialogHeader1;
        private Panel pnlFooter;
        private Button btnCheck;
        private Button btnAbbrechen;
        /// <summary>
        /// Shows the running check log and, after "Zeige Fehler" is pressed, the error list in its
        /// place.
        /// </summary>
        private RichTextBox rtbLog;
        /// <summary>
        /// Starts hidden (Visible = false in InitializeComponent) and is shown only by
        /// btnCheck_Click.
        /// </summary>
        private Button btnErrors;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBConsistencyCheck));
            this.cylatroDialogHeader1 = new cylatroDialogHeader();
            this.pnlFooter = new Panel();
            this.btnErrors = new Button();
            this.btnCheck = new Button();
            this.btnAbbrechen = new Button();
            this.rtbLog = new RichTextBox();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie nachsehen, ob mit Ihrer Datenbank alles in Ordnung ist";
            this.cylatroDialogHeader1.Dock = DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(484, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "CYLATRO Wawi Datenbank überprüfen";
            this.cylatroDialogHeader1.TextImage = (System.Drawing.Image)resources.GetObject("cylatroDialogHeader1.TextImage");
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlFooter.BackColor = System.Drawing.Color.White;
            this.pnlFooter.Controls.Add(this.btnErrors);
            this.pnlFooter.Controls.Add(this.btnCheck);
            this.pnlFooter.Controls.Add(this.btnAbbrechen);
            this.pnlFooter.Location = new System.Drawing.Point(0, 228);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(484, 35);
            this.pnlFooter.TabIndex = 1;
            // 
            // btnErrors
            // 
            this.btnErrors.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnErrors.Location = new System.Drawing.Point(223, 6);
            this.btnErrors.Name = "btnErrors";
            this.btnErrors.Size = new System.Drawing.Size(87, 23);
            this.btnErrors.TabIndex = 1;
            this.btnErrors.Text = "&Zeige Fehler";
            this.btnErrors.UseVisualStyleBackColor = true;
            this.btnErrors.Visible = false;
            this.btnErrors.Click += new EventHandler(this.btnErrors_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCheck.Location = new System.Drawing.Point(316, 6);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 0;
            this.btnCheck.Text = "Chec&ken";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAbbrechen.Location = new System.Drawing.Point(397, 6);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 0;
            this.btnAbbrechen.Text = "Schließen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
            // 
            // rtbLog
            // 
            this.rtbLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rtbLog.Location = new System.Drawing.Point(12, 56);
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.Size = new System.Drawing.Size(460, 166);
            this.rtbLog.TabIndex = 2;
            this.rtbLog.Text = "";
            // 
            // DBConsistencyCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 262);
            this.Controls.Add(this.rtbLog);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "DBConsistencyCheck";
            this.Text = "DBConsistencyCheck";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Errors accumulate across repeated checks because the list is never cleared, so pressing
        /// "Checken" twice shows earlier errors again.
        /// </summary>
        private List<string> lError = new List<string>();

        /// <summary>
        /// No check runs here; the database is read only after the user presses "Checken".
        /// </summary>
        public DBConsistencyCheck()
        {
            InitializeComponent();
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // A caller that opened the dialog with ShowDialog gets Abort back when it is closed
            // with "Schließen".
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Log text is appended step by step, and DoEvents lets the dialog repaint between
            // steps while the check runs on the UI thread.
            rtbLog.Text = "";
            // Counts only the tables whose CheckeDBObjekt call returned false.
            int nError = 0;

            rtbLog.Text += "Aufgabe: Überprüfe die Kollationen der Datenbank...";
            Application.DoEvents();
            // The collation result is only logged and does not stop the table checks that follow.
            if (!this.KollationenGueltig())
            {
                rtbLog.Text += "\r\nStatus:  Sie haben ein Kollationsproblem!";
                Application.DoEvents();
            }
            else
            {
                rtbLog.Text += "\r\nStatus:  Alles OK\r\n\r\n";
                Application.DoEvents();
            }

            rtbLog.Text += "\r\nAufgabe: Überprüfe die Datenbankklassen auf Konsistenz...\r\n";
            Application.DoEvents();
            // GetTypes throws if a type in the assembly cannot be loaded, and nothing here catches
            // it, so the whole check would stop.
            System.Reflection.Assembly asm = cynoFen.DBAssemblys.GetAssembly();
            Type[] types = asm.GetTypes();
            foreach (Type t in types)
            {
                Application.DoEvents();

                // Only types deriving directly from DBObjekt in the classes namespace are checked;
                // deeper subclasses and interfaces (no base type) are skipped. Each must have a public parameterless
                // constructor, or CreateInstance throws.
                if (t.FullName.StartsWith("prireTec.classes") && t.BaseType?.FullName == "prireTec.DBObjekt")
                {
                    // The instance is used only to read its table name and column definitions.
                    prireTec.DBObjekt dboObjekt = (prireTec.DBObjekt)Activator.CreateInstance(t);

                    string cTableName = dboObjekt.getTablename();
                    // A class without a table name is recorded as an error but does not increase
                    // nError, so it alone does not reveal the error button.
                    if (cTableName == null)
                    {
                        lError.Add("\r\nFEHLER: In der Datei " + t.Name + " is keine Datenbanktabelle hinterlegt!");
                    }
                    else
                    {
                        rtbLog.Text += "\r\nAktuelle Datenbanktabelle: " + cTableName;
                        // CheckeDBObjekt puts the details into lError; the log only gets OK or
                        // Korrupt for each table.
                        if (this.CheckeDBObjekt(dboObjekt, cTableName))
                        {
                            rtbLog.Text += "\r\nStatus:  OK\r\n";
                        }
                        else
                        {
                            rtbLog.Text += "\r\nStatus:  Korrupt\r\n";
                            nError++;
                        }
                    }
                    Application.DoEvents();
                }
            }

            // The error button appears only when a table check failed; collation errors are listed
            // but do not show it.
            if (nError > 0)
            {
                // Once shown, the button stays visible, because no code here hides it again after
                // a later clean run.
                btnErrors.Visible = true;
            }
        }

        /// <summary>
        /// Returns true only when exactly three distinct collations are in use and each is one of
        /// the three accepted names; a database using just two of them also fails.
        /// </summary>
        private bool KollationenGueltig()
        {
            DataTable dtb;
            // Grouping by collation_name returns one row for each distinct non-null collation. The
            // left joins drop no rows, and any duplicates they create collapse in the grouping.
            dtb = prireTec.DB.getDataRows("select c.collation_name" +
                                    "\tfrom sys.columns c \r\n" +
                                    @"                            left join sys.objects o on c.object_id=o.object_id 
                            left join sys.types t on c.system_type_id = t.system_type_id
                            where c.collation_name is not null
                            group by c.collation_name");

            bool bret = true;
            // Fewer or more than three collations make the check fail even when every listed name
            // is accepted.
            if (dtb.Rows.Count != 3)
            {
                bret = false;
            }

            // Collation von den Ergebnissen prüfen
            foreach (DataRow r in dtb.Rows)
            {
                // For example, a row holding SQL_Latin1_General_CP1_CI_AS matches none of the
                // three names, so it is logged and the result becomes false.
                if (r[0].ToString() != "Latin1_General_CI_AS" && r[0].ToString() != "Latin1_General_CI_AS_KS_WS" && r[0].ToString() != "Latin1_General_BIN")
                {
                    // Only rejected names add a message; a wrong row count adds none, so a
                    // database using two accepted collations fails with nothing in lError.
                    lError.Add("Collation " + r[0].ToString() + " is not valid!");
                    bret = false;
                }
            }

            return bret;
        }

        /// <summary>
        /// Compares the class's column definitions with the live table by column name, type and
        /// length; every mismatch is logged and the checking goes on.
        /// </summary>
        private bool CheckeDBObjekt(prireTec.DBObjekt dboObjekt, string cTableName)
        {
            bool bret = true;
            System.Data.DataTable dtSpalten;
            // Reads the columns of user tables (xtype 'U') with this name in column order. Single
            // quotes in the name are doubled so the string literal stays valid. The type comes
            // through xusertype, so a user-defined type is reported under its own name, not its
            // base type.
            dtSpalten =
                prireTec.DB.getDataRows(@"SELECT
                                                    ColumnName=syscolumns.name,
                                                    DataType=systypes.name,
                                                    Length=syscolumns.length
                                                FROM sysobjects
                                                    JOIN syscolumns ON sysobjects.[id] = syscolumns.[id]
                                                    JOIN systypes ON syscolumns.xusertype=systypes.xusertype
                                                WHERE sysobjects.[xtype]='U' AND sysobjects.name = '" + (cTableName ?? string.Empty).Replace("'", "''") + @"'
                                                ORDER BY sysobjects.[name], syscolumns.colid");

            // Only the counts are compared here; extra database columns not known to the class are
            // not named individually.
            if (dtSpalten.Rows.Count != dboObjekt.getRows().Count)
            {
                lError.Add(
                    "\r\nFEHLER: Die Tabelle " + dboObjekt.getTablename()
                    + " ist inkonsistent !!! Sie hat mehr oder weniger Spalten als die Datenbanktabelle !!!");
                bret = false;
            }

            foreach (prireTec.DBSpalte dbSpalte in dboObjekt.getRows())
            {
                DataRow dtTmp = null;
                // String == compares ordinally and is case-sensitive, so a class column "KundeID"
                // does not match a table column "kundeid".
                foreach (DataRow dtS in dtSpalten.Rows)
                {
                    if (dtS["ColumnName"].ToString() == dbSpalte.getName())
                    {
                        dtTmp = dtS;
                        break;
                    }
                }

                // A missing column is logged once, and its type and length checks are skipped.
                if (dtTmp == null)
                {
                    lError.Add(
                        ("\r\nFEHLER: Die Spalte " + dbSpalte.getName() + " existiert nicht in der Tabelle "
                        + dboObjekt.getTablename() + "!!!"));
                    bret = false;
                    continue;
                }

                // Type names must match exactly; for example "varchar" in the class against
                // "nvarchar" in the table is an error.
                if (dbSpalte.getTyp() != dtTmp["DataType"].ToString())
                {
                    lError.Add(
                        "\r\nFEHLER: Die Spalte " + dbSpalte.getName() + " in der Tabelle " + dboObjekt.getTablename()
                        + " hat den Datentyp " + dbSpalte.getTyp() + " aber in der Datenbank ist der Datentyp "
                        + dtTmp["DataType"].ToString() + " !!!");
                    bret = false;
                }

                // The lengths are compared as strings, so the class length must format exactly as
                // the syscolumns.length value.
                if (dbSpalte.getLaenge().ToString() != dtTmp["Length"].ToString())
                {
                    // syscolumns.length is in bytes, so an nvarchar(50) column reports 100, and
                    // the class must give 100 to pass.
                    lError.Add(
                        "\r\nFEHLER: Die Spalte " + dbSpalte.getName() + " in der Tabelle " + dboObjekt.getTablename()
                        + " hat die Länge " + dbSpalte.getLaenge() + " aber in der Datenbank ist die Länge "
                        + dtTmp["Length"].ToString() + " !!!");
                    bret = false;
                }
            }

            // Every mismatch in the table has been logged before the method returns, so one call
            // reports all problems, not just the first.
            return bret;
        }

        private void btnErrors_Click(object sender, EventArgs e)
        {
            // Replaces the check log with the collected error messages.
            rtbLog.Text = "";
            // Table messages start with their own line break and get another one here, so they end
            // up separated by blank lines; collation messages have no leading break.
            foreach (string s in lError)
            {
                rtbLog.Text += s + "\r\n";
            }

            // Lets the text box repaint right after the bulk update.
            Application.DoEvents();
        }
    }
}
#pragma warning restore 618
