namespace melveFen.Forms.Amazon.AmazonListing
{
    partial class AmazonKategorieStateConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private melveFen.WPF.DialogHeader.DialogHeader dialogHeader;
        private System.Windows.Forms.GroupBox groupBoxFilter;
        private System.Windows.Forms.ComboBox platformFilterComboBox;
        private System.Windows.Forms.ListView listViewKategorien;
        private System.Windows.Forms.ColumnHeader columnKategorie;
        private System.Windows.Forms.ColumnHeader columnMarktplatz;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            this.groupBoxFilter = new System.Windows.Forms.GroupBox();
            this.platformFilterComboBox = new System.Windows.Forms.ComboBox();
            this.listViewKategorien = new System.Windows.Forms.ListView();
            this.columnKategorie = new System.Windows.Forms.ColumnHeader();
            this.columnMarktplatz = new System.Windows.Forms.ColumnHeader();
            this.groupBoxFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogHeader
            // 
            this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new System.Drawing.Size(584, 50);
            this.dialogHeader.TabIndex = 0;
            // 
            // groupBoxFilter
            // 
            this.groupBoxFilter.Controls.Add(this.platformFilterComboBox);
            this.groupBoxFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFilter.Name = "groupBoxFilter";
            this.groupBoxFilter.Size = new System.Drawing.Size(584, 52);
            this.groupBoxFilter.TabIndex = 1;
            // 
            // platformFilterComboBox
            // 
            this.platformFilterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.platformFilterComboBox.Location = new System.Drawing.Point(12, 20);
            this.platformFilterComboBox.Name = "platformFilterComboBox";
            this.platformFilterComboBox.Size = new System.Drawing.Size(260, 21);
            this.platformFilterComboBox.TabIndex = 0;
            // 
            // listViewKategorien
            // 
            this.listViewKategorien.CheckBoxes = true;
            this.listViewKategorien.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnKategorie, this.columnMarktplatz });
            this.listViewKategorien.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewKategorien.FullRowSelect = true;
            this.listViewKategorien.Name = "listViewKategorien";
            this.listViewKategorien.TabIndex = 2;
            this.listViewKategorien.View = System.Windows.Forms.View.Details;
            // 
            // columnKategorie
            // 
            this.columnKategorie.Width = 360;
            // 
            // columnMarktplatz
            // 
            this.columnMarktplatz.Width = 180;
            // 
            // AmazonKategorieStateConfigForm
            // 
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.listViewKategorien);
            this.Controls.Add(this.groupBoxFilter);
            this.Controls.Add(this.dialogHeader);
            this.Name = "AmazonKategorieStateConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBoxFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
