using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroForm;


namespace melveFen.Forms.KonfigurationsGruppen {

	public partial class KonfigurationsGruppeZuweisenView : cylatroForm {
		private IContainer components;
		private cylatroDialogHeader dhHeader;
		private ImageList ilGroups;
        private DragAndDropListView lvGroupsSelected;
		private ColumnHeader cGroup;
        private DragAndDropListView lvGroupsAvailable;
		private ColumnHeader columnHeader1;
		private Button btnAdd;
		private Button btnMoveUp;
		private Button btnMoveDown;
		private Button btnRemove;
		private Button btnOk;
		private Button btnCancel;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(KonfigurationsGruppeZuweisenView));
			this.ilGroups = new ImageList(this.components);
			this.btnAdd = new Button();
			this.btnMoveUp = new Button();
			this.btnMoveDown = new Button();
			this.btnRemove = new Button();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.dhHeader = new cylatroDialogHeader();
			this.lvGroupsAvailable = new DragAndDropListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.lvGroupsSelected = new DragAndDropListView();
			this.cGroup = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.SuspendLayout();
			// 
			// ilGroups
			// 
			this.ilGroups.TransparentColor = Color.Transparent;
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnAdd.BackgroundImage = ((Image)(resources.GetObject("btnAdd.BackgroundImage")));
			this.btnAdd.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnAdd.Location = new Point(475, 148);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(30, 30);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnMoveUp.BackgroundImage = ((Image)(resources.GetObject("btnMoveUp.BackgroundImage")));
			this.btnMoveUp.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnMoveUp.Location = new Point(475, 184);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new Size(30, 30);
			this.btnMoveUp.TabIndex = 3;
			this.btnMoveUp.UseVisualStyleBackColor = true;
			this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnMoveDown.BackgroundImage = ((Image)(resources.GetObject("btnMoveDown.BackgroundImage")));
			this.btnMoveDown.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnMoveDown.Location = new Point(475, 220);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new Size(30, 30);
			this.btnMoveDown.TabIndex = 4;
			this.btnMoveDown.UseVisualStyleBackColor = true;
			this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnRemove.BackgroundImage = ((Image)(resources.GetObject("btnRemove.BackgroundImage")));
			this.btnRemove.BackgroundImageLayout = ImageLayout.Zoom;
			this.btnRemove.Location = new Point(475, 256);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new Size(30, 30);
			this.btnRemove.TabIndex = 5;
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnOk.Location = new Point(811, 420);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "&Speichern";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.Location = new Point(892, 420);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "&Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// dhHeader
			// 
			this.dhHeader.BackColor = Color.White;
			this.dhHeader.Description = "Hier können Sie Konfigurationsgruppen für Ihren Artikel festlegen.";
			this.dhHeader.Dock = DockStyle.Top;
			this.dhHeader.HelpText = "Dokumentation";
			this.dhHeader.HelpUrl = "http://guide.example/index.php?title=Kategorie:Wawi:Produktverwaltung:Konfigurationsgruppenufbau_des_Konfigurators";
			this.dhHeader.Location = new Point(0, 0);
			this.dhHeader.Margin = new Padding(0);
			this.dhHeader.Name = "dhHeader";
			this.dhHeader.Size = new Size(979, 44);
			this.dhHeader.TabIndex = 23;
			this.dhHeader.Text = "Konfigurationsgruppen zuweisen";
			this.dhHeader.HelpText = "Dokumentation";
			// 
			// lvGroupsAvailable
			// 
			this.lvGroupsAvailable.AllowColumnReorder = true;
			this.lvGroupsAvailable.AllowDrop = true;
			this.lvGroupsAvailable.AllowReorder = true;
			this.lvGroupsAvailable.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
			|  AnchorStyles.Left)
			|  AnchorStyles.Right)));
			this.lvGroupsAvailable.Columns.AddRange(new[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lvGroupsAvailable.DoubleClickActivation = false;
			this.lvGroupsAvailable.FullRowSelect = true;
			this.lvGroupsAvailable.LineColor = Color.Red;
			this.lvGroupsAvailable.Location = new Point(511, 50);
			this.lvGroupsAvailable.Name = "lvGroupsAvailable";
			this.lvGroupsAvailable.Size = new Size(456, 364);
			this.lvGroupsAvailable.SmallImageList = this.ilGroups;
			this.lvGroupsAvailable.TabIndex = 6;
			this.lvGroupsAvailable.UseCompatibleStateImageBehavior = false;
			this.lvGroupsAvailable.View = View.Details;
			this.lvGroupsAvailable.MouseDoubleClick += new MouseEventHandler(this.lvGroupsAvailable_MouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Verfügbare Gruppen";
			this.columnHeader1.Width = 275;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Kommentar";
			this.columnHeader2.Width = 177;
			// 
			// lvGroupsSelected
			// 
			this.lvGroupsSelected.AllowColumnReorder = true;
			this.lvGroupsSelected.AllowDrop = true;
			this.lvGroupsSelected.AllowReorder = true;
			this.lvGroupsSelected.Columns.AddRange(new[] {
            this.cGroup,
            this.columnHeader3});
			this.lvGroupsSelected.DoubleClickActivation = false;
			this.lvGroupsSelected.FullRowSelect = true;
			this.lvGroupsSelected.LineColor = Color.Red;
			this.lvGroupsSelected.Location = new Point(12, 50);
			this.lvGroupsSelected.Name = "lvGroupsSelected";
			this.lvGroupsSelected.Size = new Size(456, 364);
			this.lvGroupsSelected.SmallImageList = this.ilGroups;
			this.lvGroupsSelected.TabIndex = 1;
			this.lvGroupsSelected.UseCompatibleStateImageBehavior = false;
			this.lvGroupsSelected.View = View.Details;
			this.lvGroupsSelected.MouseDoubleClick += new MouseEventHandler(this.lvGroupsSelected_MouseDoubleClick);
			// 
			// cGroup
			// 
			this.cGroup.Text = "Ausgewählte Gruppen";
			this.cGroup.Width = 275;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Kommentar";
			this.columnHeader3.Width = 177;
			// 
			// KonfigurationsGruppeZuweisenView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(979, 450);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lvGroupsAvailable);
			this.Controls.Add(this.dhHeader);
			this.Controls.Add(this.lvGroupsSelected);
			this.MaximumSize = new Size(995, 489);
			this.MinimumSize = new Size(995, 489);
			this.Name = "KonfigurationsGruppeZuweisenView";
			this.Text = "Artikel";
			this.Shown += this.Init;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
