namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
	internal sealed partial class VorlagenverwaltungVorlagenListControl
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenverwaltungVorlagenListControl));
			tlpMain = new System.Windows.Forms.TableLayoutPanel();
			flpButtons = new System.Windows.Forms.FlowLayoutPanel();
			btnAdd = new privaNix.SplitButton(components);
			cmsFormulare = new System.Windows.Forms.ContextMenuStrip(components);
			btnBearbeitenEx = new privaNix.SplitButton(components);
			cmsBearbeiten = new System.Windows.Forms.ContextMenuStrip(components);
			tsmiEditEx = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditSelect = new System.Windows.Forms.ToolStripMenuItem();
			btnBearbeitenMail = new privaNix.SplitButton(components);
			cmsMailBearbeiten = new System.Windows.Forms.ContextMenuStrip(components);
			tsmiEditMailEx = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditMailSelect = new System.Windows.Forms.ToolStripMenuItem();
			btnBearbeitenSpeichern = new privaNix.SplitButton(components);
			cmsSpeichernBearbeiten = new System.Windows.Forms.ContextMenuStrip(components);
			tsmiEditSpeichernEx = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditSpeichernSelect = new System.Windows.Forms.ToolStripMenuItem();
			btnDelete = new System.Windows.Forms.Button();
			btnImportieren = new System.Windows.Forms.Button();
			btnExport = new System.Windows.Forms.Button();
			lvVorlagen = new CYLATRO.Common.Forms.ListView.DataListView();
			cmsLvFilter = new System.Windows.Forms.ContextMenuStrip(components);
			tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditMail = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditSpeichern = new System.Windows.Forms.ToolStripMenuItem();
			tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			tsmiImport = new System.Windows.Forms.ToolStripMenuItem();
			tsmiExport = new System.Windows.Forms.ToolStripMenuItem();
			ctrlStatus = new VorlagenverwaltungVorlagenListStatusControl();
			imageList1 = new System.Windows.Forms.ImageList(components);
			tlpMain.SuspendLayout();
			flpButtons.SuspendLayout();
			cmsBearbeiten.SuspendLayout();
			cmsMailBearbeiten.SuspendLayout();
			cmsSpeichernBearbeiten.SuspendLayout();
			cmsLvFilter.SuspendLayout();
			SuspendLayout();
			// 
			// tlpMain
			// 
			resources.ApplyResources(tlpMain, "tlpMain");
			tlpMain.Controls.Add(flpButtons, 0, 2);
			tlpMain.Controls.Add(lvVorlagen, 0, 0);
			tlpMain.Controls.Add(ctrlStatus, 0, 1);
			tlpMain.Name = "tlpMain";
			// 
			// flpButtons
			// 
			resources.ApplyResources(flpButtons, "flpButtons");
			flpButtons.Controls.Add(btnAdd);
			flpButtons.Controls.Add(btnBearbeitenEx);
			flpButtons.Controls.Add(btnBearbeitenMail);
			flpButtons.Controls.Add(btnBearbeitenSpeichern);
			flpButtons.Controls.Add(btnDelete);
			flpButtons.Controls.Add(btnImportieren);
			flpButtons.Controls.Add(btnExport);
			flpButtons.Name = "flpButtons";
			// 
			// btnAdd
			// 
			resources.ApplyResources(btnAdd, "btnAdd");
			btnAdd.ContextMenuStrip = cmsFormulare;
			btnAdd.Name = "btnAdd";
			btnAdd.SplitMenuStrip = cmsFormulare;
			btnAdd.UseVisualStyleBackColor = true;
			btnAdd.Click += new System.EventHandler(btnAdd_Click);
			// 
			// cmsFormulare
			// 
			resources.ApplyResources(cmsFormulare, "cmsFormulare");
			cmsFormulare.ImageScalingSize = new System.Drawing.Size(20, 20);
			cmsFormulare.Name = "cmsFormulare";
			// 
			// btnBearbeitenEx
			// 
			resources.ApplyResources(btnBearbeitenEx, "btnBearbeitenEx");
			btnBearbeitenEx.ContextMenuStrip = cmsBearbeiten;
			btnBearbeitenEx.Name = "btnBearbeitenEx";
			btnBearbeitenEx.SplitMenuStrip = cmsBearbeiten;
			btnBearbeitenEx.UseVisualStyleBackColor = true;
			// 
			// cmsBearbeiten
			// 
			resources.ApplyResources(cmsBearbeiten, "cmsBearbeiten");
			cmsBearbeiten.ImageScalingSize = new System.Drawing.Size(20, 20);
			cmsBearbeiten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiEditEx, tsmiEditSelect });
			cmsBearbeiten.Name = "cmsBearbeiten";
			// 
			// tsmiEditEx
			// 
			resources.ApplyResources(tsmiEditEx, "tsmiEditEx");
			tsmiEditEx.Name = "tsmiEditEx";
			// 
			// tsmiEditSelect
			// 
			resources.ApplyResources(tsmiEditSelect, "tsmiEditSelect");
			tsmiEditSelect.Name = "tsmiEditSelect";
			// 
			// btnBearbeitenMail
			// 
			resources.ApplyResources(btnBearbeitenMail, "btnBearbeitenMail");
			btnBearbeitenMail.ContextMenuStrip = cmsMailBearbeiten;
			btnBearbeitenMail.Name = "btnBearbeitenMail";
			btnBearbeitenMail.SplitMenuStrip = cmsMailBearbeiten;
			btnBearbeitenMail.UseVisualStyleBackColor = true;
			// 
			// cmsMailBearbeiten
			// 
			resources.ApplyResources(cmsMailBearbeiten, "cmsMailBearbeiten");
			cmsMailBearbeiten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiEditMailEx, tsmiEditMailSelect });
			cmsMailBearbeiten.Name = "cmsMailBearbeiten";
			// 
			// tsmiEditMailEx
			// 
			resources.ApplyResources(tsmiEditMailEx, "tsmiEditMailEx");
			tsmiEditMailEx.Name = "tsmiEditMailEx";
			// 
			// tsmiEditMailSelect
			// 
			resources.ApplyResources(tsmiEditMailSelect, "tsmiEditMailSelect");
			tsmiEditMailSelect.Name = "tsmiEditMailSelect";
			// 
			// btnBearbeitenSpeichern
			// 
			resources.ApplyResources(btnBearbeitenSpeichern, "btnBearbeitenSpeichern");
			btnBearbeitenSpeichern.ContextMenuStrip = cmsSpeichernBearbeiten;
			btnBearbeitenSpeichern.Name = "btnBearbeitenSpeichern";
			btnBearbeitenSpeichern.SplitMenuStrip = cmsSpeichernBearbeiten;
			btnBearbeitenSpeichern.UseVisualStyleBackColor = true;
			// 
			// cmsSpeichernBearbeiten
			// 
			resources.ApplyResources(cmsSpeichernBearbeiten, "cmsSpeichernBearbeiten");
			cmsSpeichernBearbeiten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiEditSpeichernEx, tsmiEditSpeichernSelect });
			cmsSpeichernBearbeiten.Name = "cmsSpeichernBearbeiten";
			// 
			// tsmiEditSpeichernEx
			// 
			resources.ApplyResources(tsmiEditSpeichernEx, "tsmiEditSpeichernEx");
			tsmiEditSpeichernEx.Name = "tsmiEditSpeichernEx";
			// 
			// tsmiEditSpeichernSelect
			// 
			resources.ApplyResources(tsmiEditSpeichernSelect, "tsmiEditSpeichernSelect");
			tsmiEditSpeichernSelect.Name = "tsmiEditSpeichernSelect";
			// 
			// btnDelete
			// 
			resources.ApplyResources(btnDelete, "btnDelete");
			btnDelete.Name = "btnDelete";
			btnDelete.UseVisualStyleBackColor = true;
			// 
			// btnImportieren
			// 
			resources.ApplyResources(btnImportieren, "btnImportieren");
			btnImportieren.Name = "btnImportieren";
			btnImportieren.UseVisualStyleBackColor = true;
			// 
			// btnExport
			// 
			resources.ApplyResources(btnExport, "btnExport");
			btnExport.Name = "btnExport";
			btnExport.UseVisualStyleBackColor = true;
			// 
			// lvVorlagen
			// 
			resources.ApplyResources(lvVorlagen, "lvVorlagen");
			lvVorlagen.AllowRearrangingDragAndDrop = false;
			lvVorlagen.AutoSelectAddedItem = true;
			lvVorlagen.AutoSelectFirstItem = true;
			lvVorlagen.AutoSelectNextItemAfterRemoval = true;
			lvVorlagen.CheckBoxes = false;
			lvVorlagen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			lvVorlagen.ContextMenuStrip = cmsLvFilter;
			lvVorlagen.DataMember = string.Empty;
			lvVorlagen.DataSource = null;
			lvVorlagen.EditCommand = null;
			lvVorlagen.EmptyListMessage = "Keine Einträge vorhanden.";
			lvVorlagen.Filter = null;
			lvVorlagen.InfoText = null;
			lvVorlagen.IsLoading = false;
			lvVorlagen.MultiSelect = true;
			lvVorlagen.Name = "lvVorlagen";
			lvVorlagen.RemoveCommand = null;
			lvVorlagen.SelectedItem = null;
			// 
			// cmsLvFilter
			// 
			resources.ApplyResources(cmsLvFilter, "cmsLvFilter");
			cmsLvFilter.ImageScalingSize = new System.Drawing.Size(20, 20);
			cmsLvFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiAdd, tsmiEdit, tsmiEditMail, tsmiEditSpeichern, tsmiDelete, tsmiImport, tsmiExport });
			cmsLvFilter.Name = "contextMenuStrip1";
			// 
			// tsmiAdd
			// 
			resources.ApplyResources(tsmiAdd, "tsmiAdd");
			tsmiAdd.Name = "tsmiAdd";
			// 
			// tsmiEdit
			// 
			resources.ApplyResources(tsmiEdit, "tsmiEdit");
			tsmiEdit.Name = "tsmiEdit";
			// 
			// tsmiEditMail
			// 
			resources.ApplyResources(tsmiEditMail, "tsmiEditMail");
			tsmiEditMail.Name = "tsmiEditMail";
			// 
			// tsmiEditSpeichern
			// 
			resources.ApplyResources(tsmiEditSpeichern, "tsmiEditSpeichern");
			tsmiEditSpeichern.Name = "tsmiEditSpeichern";
			// 
			// tsmiDelete
			// 
			resources.ApplyResources(tsmiDelete, "tsmiDelete");
			tsmiDelete.Name = "tsmiDelete";
			// 
			// tsmiImport
			// 
			resources.ApplyResources(tsmiImport, "tsmiImport");
			tsmiImport.Name = "tsmiImport";
			// 
			// tsmiExport
			// 
			resources.ApplyResources(tsmiExport, "tsmiExport");
			tsmiExport.Name = "tsmiExport";
			// 
			// ctrlStatus
			// 
			resources.ApplyResources(ctrlStatus, "ctrlStatus");
			ctrlStatus.Name = "ctrlStatus";
			imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// VorlagenverwaltungVorlagenListControl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(tlpMain);
			Name = "VorlagenverwaltungVorlagenListControl";
			tlpMain.ResumeLayout(false);
			tlpMain.PerformLayout();
			flpButtons.ResumeLayout(false);
			flpButtons.PerformLayout();
			cmsBearbeiten.ResumeLayout(false);
			cmsMailBearbeiten.ResumeLayout(false);
			cmsSpeichernBearbeiten.ResumeLayout(false);
			cmsLvFilter.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.FlowLayoutPanel flpButtons;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.ContextMenuStrip cmsLvFilter;
		private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
		private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
		private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
		private System.Windows.Forms.ToolStripMenuItem tsmiImport;
		private System.Windows.Forms.ToolStripMenuItem tsmiExport;
		private System.Windows.Forms.ImageList imageList1;
		private privaNix.SplitButton btnAdd;
		private System.Windows.Forms.ContextMenuStrip cmsFormulare;
		private privaNix.SplitButton btnBearbeitenEx;
		private System.Windows.Forms.ContextMenuStrip cmsBearbeiten;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditEx;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditSelect;
		private CYLATRO.Common.Forms.ListView.DataListView lvVorlagen;
		private VorlagenverwaltungVorlagenListStatusControl ctrlStatus;
		private System.Windows.Forms.ContextMenuStrip cmsMailBearbeiten;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditMailEx;
		private System.Windows.Forms.ContextMenuStrip cmsSpeichernBearbeiten;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditMailSelect;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditSpeichernEx;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditSpeichernSelect;
		private privaNix.SplitButton btnBearbeitenMail;
		private privaNix.SplitButton btnBearbeitenSpeichern;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditMail;
		private System.Windows.Forms.ToolStripMenuItem tsmiEditSpeichern;
		private System.Windows.Forms.Button btnImportieren;
	}
}
