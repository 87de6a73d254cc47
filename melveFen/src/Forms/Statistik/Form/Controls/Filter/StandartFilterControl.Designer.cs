namespace melveFen.Forms.Statistik.Form.Controls.Filter
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYLATRO.Common.Forms.ListView;

    partial class StandartFilterControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbFilter;
        private TableLayoutPanel tlpMain;
        private RadioButton rbIgnorieren;
        private RadioButton rbEinschließen;
        private RadioButton rbAusschließen;
        private DataListView dlvItems;
        private ErrorProvider errorProvider1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            components = new Container();
            gbFilter = new GroupBox();
            tlpMain = new TableLayoutPanel();
            rbIgnorieren = new RadioButton();
            rbEinschließen = new RadioButton();
            rbAusschließen = new RadioButton();
            dlvItems = new DataListView();
            errorProvider1 = new ErrorProvider(components);
            gbFilter.SuspendLayout();
            tlpMain.SuspendLayout();
            ((ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // gbFilter
            // 
            gbFilter.Controls.Add(tlpMain);
            gbFilter.Dock = DockStyle.Fill;
            gbFilter.Location = new System.Drawing.Point(0, 0);
            gbFilter.Name = "gbFilter";
            gbFilter.Size = new System.Drawing.Size(467, 403);
            gbFilter.TabIndex = 0;
            gbFilter.TabStop = false;
            gbFilter.Text = "[Überschrift]";
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(rbIgnorieren, 0, 0);
            tlpMain.Controls.Add(rbEinschließen, 0, 1);
            tlpMain.Controls.Add(rbAusschließen, 0, 2);
            tlpMain.Controls.Add(dlvItems, 0, 3);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(3, 16);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Size = new System.Drawing.Size(461, 384);
            tlpMain.TabIndex = 0;
            // 
            // rbIgnorieren
            // 
            rbIgnorieren.AutoSize = true;
            rbIgnorieren.Location = new System.Drawing.Point(3, 3);
            rbIgnorieren.Name = "rbIgnorieren";
            rbIgnorieren.Size = new System.Drawing.Size(57, 17);
            rbIgnorieren.TabIndex = 0;
            rbIgnorieren.TabStop = true;
            rbIgnorieren.Text = "Inaktiv";
            rbIgnorieren.UseVisualStyleBackColor = true;
            // 
            // rbEinschließen
            // 
            rbEinschließen.AutoSize = true;
            rbEinschließen.Location = new System.Drawing.Point(3, 26);
            rbEinschließen.Name = "rbEinschließen";
            rbEinschließen.Size = new System.Drawing.Size(191, 17);
            rbEinschließen.TabIndex = 1;
            rbEinschließen.TabStop = true;
            rbEinschließen.Text = "Nur selektierte Elemente beachten.";
            rbEinschließen.UseVisualStyleBackColor = true;
            // 
            // rbAusschließen
            // 
            rbAusschließen.AutoSize = true;
            rbAusschließen.Location = new System.Drawing.Point(3, 49);
            rbAusschließen.Name = "rbAusschließen";
            rbAusschließen.Size = new System.Drawing.Size(199, 17);
            rbAusschließen.TabIndex = 2;
            rbAusschließen.TabStop = true;
            rbAusschließen.Text = "Selektierte Elemente nicht beachten.";
            rbAusschließen.UseVisualStyleBackColor = true;
            // 
            // dlvItems
            // 
            dlvItems.AllowRearrangingDragAndDrop = false;
            dlvItems.AutoSelectAddedItem = true;
            dlvItems.AutoSelectFirstItem = true;
            dlvItems.AutoSelectNextItemAfterRemoval = true;
            dlvItems.CheckBoxes = true;
            dlvItems.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            dlvItems.DataMember = "";
            dlvItems.DataSource = null;
            dlvItems.Dock = DockStyle.Fill;
            dlvItems.EditCommand = null;
            dlvItems.EmptyListMessage = "Keine Einträge vorhanden.";
            dlvItems.Filter = null;
            dlvItems.InfoText = null;
            dlvItems.IsLoading = false;
            dlvItems.Location = new System.Drawing.Point(3, 72);
            dlvItems.MultiSelect = true;
            dlvItems.Name = "dlvItems";
            dlvItems.RemoveCommand = null;
            dlvItems.SelectedItem = null;
            dlvItems.Size = new System.Drawing.Size(455, 309);
            dlvItems.TabIndex = 3;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // StandartFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbFilter);
            Name = "StandartFilterControl";
            Size = new System.Drawing.Size(467, 403);
            gbFilter.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ((ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
