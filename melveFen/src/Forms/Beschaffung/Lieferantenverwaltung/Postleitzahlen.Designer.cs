namespace melveFen.Forms.Beschaffung.Lieferantenverwaltung
{
	using System;

	partial class Postleitzahlen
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
			if(disposing && (components != null))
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
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Postleitzahlen));
			this.lblPlz = new System.Windows.Forms.Label();
			this.lblOrt = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.pnlHeader = new privaNix.cylatroDialogHeader();
			this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
			this.cylatroGbPlzOrt = new privaNix.cylatroGroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.lvOrte = new talteNor.cylatroListViewEx.cylatroListViewEx();
			this.tbPlz = new talteNor.cylatroTextBox();
			this.tbOrt = new talteNor.cylatroTextBox();
			this.lblLand = new System.Windows.Forms.Label();
			this.cbLand = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
			this.cylatroGbPlzOrt.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPlz
			// 
			this.lblPlz.AutoSize = true;
			this.lblPlz.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblPlz.Location = new System.Drawing.Point(4, 0);
			this.lblPlz.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblPlz.Name = "lblPlz";
			this.lblPlz.Size = new System.Drawing.Size(38, 31);
			this.lblPlz.TabIndex = 2;
			this.lblPlz.Text = "PLZ:";
			this.lblPlz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblOrt
			// 
			this.lblOrt.AutoSize = true;
			this.lblOrt.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblOrt.Location = new System.Drawing.Point(190, 0);
			this.lblOrt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblOrt.Name = "lblOrt";
			this.lblOrt.Size = new System.Drawing.Size(32, 31);
			this.lblOrt.TabIndex = 2;
			this.lblOrt.Text = "Ort:";
			this.lblOrt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDelete
			// 
			this.btnDelete.AutoSize = true;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDelete.Location = new System.Drawing.Point(195, 4);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(155, 33);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Eintrag lösch&en";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(btnDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.AutoSize = true;
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAdd.Location = new System.Drawing.Point(4, 4);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(183, 33);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Eintrag &hinzufügen";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(btnAdd_Click);
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.Color.White;
			this.pnlHeader.Description = "Hier können Sie Postleitzahlen und Orte auswählen";
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.HelpText = "Dokumentation";
			this.pnlHeader.HelpUrl = string.Empty;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(871, 62);
			this.pnlHeader.TabIndex = 0;
			this.pnlHeader.Text = "PLZ / Ort Suche";
			// 
			// cylatroDialogFooter
			// 
			this.cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
			this.cylatroDialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cylatroDialogFooter.Location = new System.Drawing.Point(0, 384);
			this.cylatroDialogFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cylatroDialogFooter.Name = "cylatroDialogFooter";
			this.cylatroDialogFooter.Size = new System.Drawing.Size(871, 52);
			this.cylatroDialogFooter.TabIndex = 6;
			this.cylatroDialogFooter.Text = "cylatroDialogFooter1";
			this.cylatroDialogFooter.ClickedOK += new System.EventHandler(cylatroDialogFooter1_ClickedOK);
			this.cylatroDialogFooter.ClickedCancel += new System.EventHandler(cylatroDialogFooter1_ClickedCancel);
			// 
			// cylatroGbPlzOrt
			// 
			this.cylatroGbPlzOrt.Controls.Add(this.tableLayoutPanel1);
			this.cylatroGbPlzOrt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cylatroGbPlzOrt.Location = new System.Drawing.Point(0, 62);
			this.cylatroGbPlzOrt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cylatroGbPlzOrt.Name = "cylatroGbPlzOrt";
			this.cylatroGbPlzOrt.OverlayBackColor = System.Drawing.Color.Black;
			this.cylatroGbPlzOrt.OverlayOpacity = 50;
			this.cylatroGbPlzOrt.OverlayVisible = false;
			this.cylatroGbPlzOrt.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cylatroGbPlzOrt.Size = new System.Drawing.Size(871, 322);
			this.cylatroGbPlzOrt.TabIndex = 12;
			this.cylatroGbPlzOrt.TabStop = false;
			this.cylatroGbPlzOrt.Text = "Postleitzahl / Ort wählen";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lblOrt, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblPlz, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lvOrte, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tbPlz, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tbOrt, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblLand, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbLand, 5, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 19);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(863, 299);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 7);
			this.flowLayoutPanel1.Controls.Add(this.btnAdd);
			this.flowLayoutPanel1.Controls.Add(this.btnDelete);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 258);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(863, 41);
			this.flowLayoutPanel1.TabIndex = 9;
			// 
			// lvOrte
			// 
			this.lvOrte.AllowColumnReorder = true;
			this.lvOrte.AutoEvents = true;
			this.lvOrte.AutoResizeLastColumn = false;
			this.tableLayoutPanel1.SetColumnSpan(this.lvOrte, 7);
			this.lvOrte.DataCountSummary = "";
			this.lvOrte.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvOrte.DontMoveEditControl = false;
			this.lvOrte.DontUseNotEditableRows = false;
			this.lvOrte.EditableCellColor = System.Drawing.Color.LightPink;
			this.lvOrte.FilterVerunden = true;
			this.lvOrte.FullRowSelect = true;
			this.lvOrte.GridLines = true;
			this.lvOrte.HeaderImageWidth = 16;
			this.lvOrte.HelpButton = null;
			this.lvOrte.HelpURL = "http://wiki.example/";
			this.lvOrte.HelpURLMulti = null;
			this.lvOrte.HideSelection = false;
			this.lvOrte.InitalCheckedStatus = true;
			this.lvOrte.ItemHeight = 16;
			this.lvOrte.CYLATROCheckBoxes = false;
			this.lvOrte.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
			this.lvOrte.cylatroObjectType = null;
			this.lvOrte.ListViewID = 0;
			this.lvOrte.Location = new System.Drawing.Point(4, 35);
			this.lvOrte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lvOrte.Name = "lvOrte";
			this.lvOrte.RefreshAllowed = true;
			this.lvOrte.SaveButton = null;
			this.lvOrte.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
			this.lvOrte.ShowEditToolTip = false;
			this.lvOrte.ShowEditToolTipDuration = 2000;
			this.lvOrte.Size = new System.Drawing.Size(855, 219);
			this.lvOrte.SQLFrame = null;
			this.lvOrte.SummaryControl = null;
			this.lvOrte.TabIndex = 11;
			this.lvOrte.ToggleWhiteAndGray = false;
			this.lvOrte.TopConstraintForSqlMode = 0;
			this.lvOrte.UseCompatibleStateImageBehavior = false;
			this.lvOrte.View = System.Windows.Forms.View.Details;
			this.lvOrte.VirtualMode = true;
			this.lvOrte.VisibleRows = 60;
			this.lvOrte.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lvOrte_MouseDoubleClick);
			this.lvOrte.SelectedIndexChanged += new System.EventHandler(lvOrte_SelectedIndexChanged);
			// 
			// tbPlz
			// 
			this.tbPlz.BackColor = System.Drawing.Color.White;
			this.tbPlz.CountDecimalPlaces = 0;
			this.tbPlz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbPlz.ExecuteSQLOnEmptyEnter = false;
			this.tbPlz.Filter = null;
			this.tbPlz.ForeColor = System.Drawing.Color.Black;
			this.tbPlz.initialValue = null;
			this.tbPlz.cylatroListViewEx = null;
			this.tbPlz.Location = new System.Drawing.Point(50, 4);
			this.tbPlz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tbPlz.Name = "tbPlz";
			this.tbPlz.Numeric = false;
			this.tbPlz.OnlyThrowBeforeClicked = false;
			this.tbPlz.Required = false;
			this.tbPlz.Size = new System.Drawing.Size(132, 22);
			this.tbPlz.TabIndex = 12;
			this.tbPlz.UseClearBox = true;
			this.tbPlz.ValidateOnBlur = false;
			this.tbPlz.Validation = privaNix.ValidationType.treatEmptyAsValid;
			// 
			// tbOrt
			// 
			this.tbOrt.BackColor = System.Drawing.Color.White;
			this.tbOrt.CountDecimalPlaces = 0;
			this.tbOrt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbOrt.ExecuteSQLOnEmptyEnter = false;
			this.tbOrt.Filter = null;
			this.tbOrt.ForeColor = System.Drawing.Color.Black;
			this.tbOrt.initialValue = null;
			this.tbOrt.cylatroListViewEx = null;
			this.tbOrt.Location = new System.Drawing.Point(230, 4);
			this.tbOrt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.tbOrt.Name = "tbOrt";
			this.tbOrt.Numeric = false;
			this.tbOrt.OnlyThrowBeforeClicked = false;
			this.tbOrt.Required = false;
			this.tbOrt.Size = new System.Drawing.Size(199, 22);
			this.tbOrt.TabIndex = 13;
			this.tbOrt.UseClearBox = true;
			this.tbOrt.ValidateOnBlur = false;
			this.tbOrt.Validation = privaNix.ValidationType.treatEmptyAsValid;
			// 
			// lblLand
			// 
			this.lblLand.AutoSize = true;
			this.lblLand.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblLand.Location = new System.Drawing.Point(437, 0);
			this.lblLand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblLand.Name = "lblLand";
			this.lblLand.Size = new System.Drawing.Size(44, 31);
			this.lblLand.TabIndex = 14;
			this.lblLand.Text = "Land:";
			this.lblLand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbLand
			// 
			this.cbLand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbLand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLand.FormattingEnabled = true;
			this.cbLand.ItemHeight = 17;
			this.cbLand.ListViewEx = null;
			this.cbLand.Location = new System.Drawing.Point(489, 4);
			this.cbLand.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cbLand.Name = "cbLand";
			this.cbLand.Size = new System.Drawing.Size(160, 23);
			this.cbLand.TabIndex = 10;
			// 
			// Postleitzahlen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(871, 436);
			this.Controls.Add(this.cylatroGbPlzOrt);
			this.Controls.Add(this.cylatroDialogFooter);
			this.Controls.Add(this.pnlHeader);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1327, 974);
			this.MinimumSize = new System.Drawing.Size(886, 472);
			this.Name = "Postleitzahlen";
			this.Text = "PLZ / Ort Suche";
			this.cylatroGbPlzOrt.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private privaNix.cylatroDialogHeader pnlHeader;
		private System.Windows.Forms.Label lblPlz;
		private System.Windows.Forms.Label lblOrt;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnAdd;
		private privaNix.cylatroDialogFooter cylatroDialogFooter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private privaNix.cylatroGroupBox cylatroGbPlzOrt;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbLand;
		private talteNor.cylatroListViewEx.cylatroListViewEx lvOrte;
		private talteNor.cylatroTextBox tbPlz;
		private talteNor.cylatroTextBox tbOrt;
		private System.Windows.Forms.Label lblLand;
	}
}
