using System.ComponentModel;

namespace melveFen.Forms.Logging.Controls
{
	partial class LoggingConfigurationForm
    {
	    private IContainer? components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
	            this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingConfigurationForm));
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lvConfiguration = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 409);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(534, 42);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.Description = "Erweitertes Logging aktivieren";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = null;
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(534, 50);
            this.cylatroDialogHeader1.TabIndex = 1;
            this.cylatroDialogHeader1.Text = "Einstellungen";
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.lvConfiguration, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 50);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(534, 359);
            this.tlpMain.TabIndex = 2;
            // 
            // lvConfiguration
            // 
            this.lvConfiguration.AllowRearrangingDragAndDrop = false;
            this.lvConfiguration.AutoSelectAddedItem = true;
            this.lvConfiguration.AutoSelectFirstItem = true;
            this.lvConfiguration.AutoSelectNextItemAfterRemoval = true;
            this.lvConfiguration.AutoSize = true;
            this.lvConfiguration.CheckBoxes = false;
            this.lvConfiguration.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvConfiguration.DataMember = string.Empty;
            this.lvConfiguration.DataSource = null;
            this.lvConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConfiguration.EditCommand = null;
            this.lvConfiguration.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvConfiguration.Filter = null;
            this.lvConfiguration.InfoText = null;
            this.lvConfiguration.IsLoading = false;
            this.lvConfiguration.Location = new System.Drawing.Point(3, 3);
            this.lvConfiguration.MultiSelect = true;
            this.lvConfiguration.Name = "lvConfiguration";
            this.lvConfiguration.RemoveCommand = null;
            this.lvConfiguration.SelectedItem = null;
            this.lvConfiguration.Size = new System.Drawing.Size(528, 353);
            this.lvConfiguration.TabIndex = 2;
            // 
            // LoggingConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 451);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.MinimumSize = new System.Drawing.Size(550, 490);
            this.Name = "LoggingConfigurationForm";
            this.Text = "Logging-Einstellungen";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private CYLATRO.Common.Forms.ListView.DataListView lvConfiguration;
    }
    
}
