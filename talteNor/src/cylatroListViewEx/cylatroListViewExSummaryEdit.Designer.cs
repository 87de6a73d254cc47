namespace talteNor.cylatroListViewEx
{
    partial class cylatroListViewExSummaryEdit
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cylatroListViewExSummaryEdit));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.cbAllComputers = new System.Windows.Forms.CheckBox();
            this.cbBenutzer = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lvSummaries = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.cbLazySave = new System.Windows.Forms.CheckBox();
            this.btnStd = new System.Windows.Forms.Button();
            this.oToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbOptions.SuspendLayout();
            this.SuspendLayout();
            //
            // cylatroDialogHeader1
            //
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie ihre Zusammenfassungen verwalten";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "Hilfe";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(799, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Zusammenfassungen verwalten";
            this.cylatroDialogHeader1.TextImage = global::talteNor.Properties.Resources.Settings;
            this.cylatroDialogHeader1.TextResourceName = "";
            //
            // gbOptions
            //
            this.gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOptions.Controls.Add(this.cbAllComputers);
            this.gbOptions.Controls.Add(this.cbBenutzer);
            this.gbOptions.Controls.Add(this.label1);
            this.gbOptions.Location = new System.Drawing.Point(12, 53);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(775, 70);
            this.gbOptions.TabIndex = 4;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "Optionen:";
            //
            // cbAllComputers
            //
            this.cbAllComputers.AutoSize = true;
            this.cbAllComputers.Location = new System.Drawing.Point(23, 46);
            this.cbAllComputers.Name = "cbAllComputers";
            this.cbAllComputers.Size = new System.Drawing.Size(283, 17);
            this.cbAllComputers.TabIndex = 2;
            this.cbAllComputers.Text = "Diese Einstellung für alle Rechner speichern / resetten";
            this.cbAllComputers.UseVisualStyleBackColor = true;
            this.cbAllComputers.CheckedChanged += new System.EventHandler(this.cbAllComputers_CheckedChanged);
            //
            // cbBenutzer
            //
            this.cbBenutzer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBenutzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBenutzer.FormattingEnabled = true;
            this.cbBenutzer.ItemHeight = 17;
            this.cbBenutzer.ListViewEx = null;
            this.cbBenutzer.Location = new System.Drawing.Point(181, 17);
            this.cbBenutzer.Name = "cbBenutzer";
            this.cbBenutzer.Size = new System.Drawing.Size(200, 23);
            this.cbBenutzer.TabIndex = 1;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Einstellungen ändern für Benutzer:";
            //
            // lvSummaries
            //
            this.lvSummaries.AllowColumnReorder = true;
            this.lvSummaries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSummaries.AutoEvents = true;
            this.lvSummaries.AutoResizeLastColumn = false;
            this.lvSummaries.DataCountSummary = "";
            this.lvSummaries.DontMoveEditControl = false;
            this.lvSummaries.DontUseNotEditableRows = false;
            this.lvSummaries.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvSummaries.FilterVerunden = true;
            this.lvSummaries.FullRowSelect = true;
            this.lvSummaries.GridLines = true;
            this.lvSummaries.HeaderImageWidth = 16;
            this.lvSummaries.HelpButton = null;
            this.lvSummaries.HelpURL = "http://wiki.example/";
            this.lvSummaries.HelpURLMulti = null;
            this.lvSummaries.HideSelection = false;
            this.lvSummaries.InitalCheckedStatus = true;
            this.lvSummaries.ItemHeight = 16;
            this.lvSummaries.CYLATROCheckBoxes = false;
            this.lvSummaries.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvSummaries.cylatroObjectType = null;
            this.lvSummaries.ListViewID = 0;
            this.lvSummaries.Location = new System.Drawing.Point(12, 129);
            this.lvSummaries.Name = "lvSummaries";
            this.lvSummaries.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvSummaries.NotEditableRows")));
            this.lvSummaries.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvSummaries.OptSQL")));
            this.lvSummaries.RefreshAllowed = true;
            this.lvSummaries.SaveButton = null;
            this.lvSummaries.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvSummaries.ShowEditToolTip = false;
            this.lvSummaries.ShowEditToolTipDuration = 2000;
            this.lvSummaries.Size = new System.Drawing.Size(775, 274);
            this.lvSummaries.SQLFrame = null;
            this.lvSummaries.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvSummaries.SQLOverFill")));
            this.lvSummaries.SummaryControl = null;
            this.lvSummaries.TabIndex = 5;
            this.lvSummaries.ToggleWhiteAndGray = false;
            this.lvSummaries.UseCompatibleStateImageBehavior = false;
            this.lvSummaries.View = System.Windows.Forms.View.Details;
            this.lvSummaries.VirtualMode = true;
            this.lvSummaries.VisibleRows = 60;
            //
            // btnAbort
            //
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbort.Location = new System.Drawing.Point(712, 409);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 6;
            this.btnAbort.Text = "Abbrechen";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            //
            // btnSpeichern
            //
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Location = new System.Drawing.Point(631, 409);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(75, 23);
            this.btnSpeichern.TabIndex = 6;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            //
            // cbLazySave
            //
            this.cbLazySave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLazySave.AutoSize = true;
            this.cbLazySave.Location = new System.Drawing.Point(137, 413);
            this.cbLazySave.Name = "cbLazySave";
            this.cbLazySave.Size = new System.Drawing.Size(285, 17);
            this.cbLazySave.TabIndex = 7;
            this.cbLazySave.Text = "verzögertes Speichern beim Verlassen über \'Speichern\'";
            this.cbLazySave.UseVisualStyleBackColor = true;
            this.cbLazySave.CheckedChanged += new System.EventHandler(this.cbLazySave_CheckedChanged);
            this.cbLazySave.MouseHover += new System.EventHandler(this.cbLazySave_MouseHover);
            // 
            // btnStd
            // 
            this.btnStd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStd.Location = new System.Drawing.Point(428, 409);
            this.btnStd.Name = "btnStd";
            this.btnStd.Size = new System.Drawing.Size(197, 23);
            this.btnStd.TabIndex = 8;
            this.btnStd.Text = "Std. Einstellungen wiederherstellen";
            this.btnStd.UseVisualStyleBackColor = true;
            this.btnStd.Click += new System.EventHandler(this.btnStd_Click);
            //
            // cylatroListViewExSummaryEdit
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 444);
            this.Controls.Add(this.btnStd);
            this.Controls.Add(this.cbLazySave);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lvSummaries);
            this.Controls.Add(this.gbOptions);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(815, 482);
            this.Name = "cylatroListViewExSummaryEdit";
            this.Text = "Zusammenfassungen verwalten";
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.CheckBox cbAllComputers;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbBenutzer;
        private System.Windows.Forms.Label label1;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvSummaries;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.CheckBox cbLazySave;
        private System.Windows.Forms.Button btnStd;
        private System.Windows.Forms.ToolTip oToolTip;
    }
}
