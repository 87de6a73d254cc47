using CYLATRO.Common.Forms.ListView;

namespace melveFen.Forms.OnlineshopAbgleich.Controls
{
    partial class OnlineshopAbgleichDetailsControl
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dlDetail = new DataListView();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            SuspendLayout();
            // 
            // dlDetail
            // 
            dlDetail.AllowRearrangingDragAndDrop = false;
            dlDetail.AutoSelectAddedItem = true;
            dlDetail.AutoSelectFirstItem = true;
            dlDetail.AutoSelectNextItemAfterRemoval = true;
            dlDetail.AutoSize = true;
            dlDetail.CheckBoxes = false;
            dlDetail.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            dlDetail.DataMember = "";
            dlDetail.DataSource = null;
            dlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            dlDetail.EditCommand = null;
            dlDetail.EmptyListMessage = "Keine Einträge vorhanden.";
            dlDetail.Filter = null;
            dlDetail.InfoText = null;
            dlDetail.IsLoading = false;
            dlDetail.Location = new System.Drawing.Point(0, 0);
            dlDetail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            dlDetail.MultiSelect = true;
            dlDetail.Name = "dlDetail";
            dlDetail.RemoveCommand = null;
            dlDetail.SelectedItem = null;
            dlDetail.Size = new System.Drawing.Size(300, 300);
            dlDetail.TabIndex = 0;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // OnlineshopAbgleichDetailsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dlDetail);
            MinimumSize = new System.Drawing.Size(300, 300);
            Name = "OnlineshopAbgleichDetailsControl";
            Size = new System.Drawing.Size(300, 300);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DataListView dlDetail;
    }
}
