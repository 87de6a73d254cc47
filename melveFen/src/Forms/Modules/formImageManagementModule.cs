/*
 * Manages the picture list of one product inside a host form. It shows a list of entries with a
 * preview, and lets the user reorder, add from file, link existing pictures, delete, export and
 * assign web shop numbers. All actions work on the shared list lBilder: they change it, renumber
 * nSort through refreshSortNumbers, then rebind the list view so row indices keep matching list
 * positions. sUsedInetPictNumbers mirrors the numbers currently taken, and the edit handlers,
 * quick buttons and delete keep it in step. The public btnOk_Click closes a session by stamping
 * changed entries, optionally saving, and attaching picture bytes to the selected entry; deleting
 * writes to the database immediately instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using privaNix;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Image;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Modules
{
	/// <summary>
	/// Keeps the control out of the designer toolbox; it is built in code with a product key.
	/// </summary>
	[ToolboxItem(false)]
	public class formImageManagementModule : UserControl
	{
		/// <summary>
		/// Counts entries in lBilder as it stands now, so unsaved additions and removals made in
		/// this session are included.
		/// </summary>
		public int nAnzahlArtikelBilder
		{
			get { return this.lBilder.Count; }
		}

		private IContainer components;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;

		private global::System.Windows.Forms.Panel panelList;

		private global::talteNor.cylatroListViewEx.cylatroListViewEx lvArtikelBilder;

		private global::System.Windows.Forms.Button btnUp;

		private global::System.Windows.Forms.Button btnDown;

		private global::System.Windows.Forms.Panel panelPreview;

		private global::System.Windows.Forms.GroupBox groupBoxPreview;

		private global::System.Windows.Forms.PictureBox pictureBoxPreview;

		private privaNix.cylatroLabel lblResolution;

		private global::System.Windows.Forms.Button btnAdd;

		private privaNix.cylatroLabel lblInfo;

		private privaNix.cylatroLabel lblHint;

		private global::System.Windows.Forms.Button btnDelete;

		private global::System.Windows.Forms.Button btnSaveAs;

		private global::System.Windows.Forms.Button btnPicture1;

		private global::System.Windows.Forms.Button btnPicture3;

		private global::System.Windows.Forms.Button btnPicture2;

		private global::System.Windows.Forms.Button btnLink;

		/// <summary>
		/// Product key from the constructor; it is used to load the list when none is passed in and
		/// is copied onto every added or linked entry.
		/// </summary>
		private int kArtikel;

		/// <summary>
		/// Supplies the filter strings for the open and save dialogs and the extension-to-format
		/// map used when exporting.
		/// </summary>
		private ImageDialogTools oImageDialogTools = new ImageDialogTools();

		private const string cOverFillNumberListView = "nOverFillNumberListView";

		private const string cOverFillSend = "OverFillSend";

		private const string cOverFillLink = "OverFillLink";

		private const string cMySize = "nMySize";

		private const string cOverFillSizeDisplay = "dOverFillSizeDisplay";

		private const string cCountLinks = "nCountLinks";

		private const string cMyPict = "myPict";

		/// <summary>
		/// Data source of the list view; list view row indices are used directly as indices into
		/// this list, so every change of order or count is followed by a rebind.
		/// </summary>
		private jallaZabildList lBilder = new jallaZabildList();

		/// <summary>
		/// Decides only whether btnOk_Click writes the list; when false the caller gets the edited
		/// list without a save.
		/// </summary>
		private bool bSaveInDb;

		/// <summary>
		/// Number parsed from cInetPict when a cell edit starts, or null if the cell held none;
		/// restoreInetPict falls back to it.
		/// </summary>
		private int? nInetPictBeforeEdit;

		/// <summary>
		/// Integer values of all cInetPict fields currently in use, checked to reject a duplicate
		/// number typed into the cell.
		/// </summary>
		private HashSet<int> sUsedInetPictNumbers = new HashSet<int>();

		/// <summary>
		/// Accept button of the host form saved at edit start and put back at edit end.
		/// </summary>
		private IButtonControl oAcceptButtonBeforeEdit;

		/// <summary>
		/// Cleared while the list is rebound after a move so a preview failure during reselection
		/// shows no message box.
		/// </summary>
		private bool bShowImageErrors = true;

		/// <summary>
		/// Keyed by entry object, holding cInetPict as it was when the control was built;
		/// btnOk_Click compares against it.
		/// </summary>
		private Dictionary<jallaZabild, string> dctOriginalInetPict = new Dictionary<jallaZabild, string>();

		/// <summary>
		/// Set by btnOk_Click to the selected entry, or null when nothing was selected.
		/// </summary>
		public jallaZabild oArtikelBildSelectedWhenClickedOk;

		/// <summary>
		/// Keys of database entries deleted in this session, accumulated over every delete and
		/// never cleared here.
		/// </summary>
		public HashSet<int> sKeysToDelete = new HashSet<int>();

		/// <summary>
		/// Header text handed to the link dialog; empty unless the host sets it before the link
		/// button is used.
		/// </summary>
		public string cLinkModuleDialogHeaderText = "";

		protected override void Dispose(bool disposing)
		{
			if ( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the list and button events to the handlers below; the list
		/// view runs in virtual mode with Details view.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::melveFen.Forms.Modules.formImageManagementModule));
			this.tableLayoutPanelMain = new global::System.Windows.Forms.TableLayoutPanel();
			this.panelList = new global::System.Windows.Forms.Panel();
			this.lvArtikelBilder = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
			this.btnUp = new global::System.Windows.Forms.Button();
			this.btnDown = new global::System.Windows.Forms.Button();
			this.panelPreview = new global::System.Windows.Forms.Panel();
			this.btnLink = new global::System.Windows.Forms.Button();
			this.groupBoxPreview = new global::System.Windows.Forms.GroupBox();
			this.pictureBoxPreview = new global::System.Windows.Forms.PictureBox();
			this.lblResolution = new privaNix.cylatroLabel();
			this.btnAdd = new global::System.Windows.Forms.Button();
			this.lblInfo = new privaNix.cylatroLabel();
			this.lblHint = new privaNix.cylatroLabel();
			this.btnDelete = new global::System.Windows.Forms.Button();
			this.btnSaveAs = new global::System.Windows.Forms.Button();
			this.btnPicture1 = new global::System.Windows.Forms.Button();
			this.btnPicture3 = new global::System.Windows.Forms.Button();
			this.btnPicture2 = new global::System.Windows.Forms.Button();
			this.tableLayoutPanelMain.SuspendLayout();
			this.panelList.SuspendLayout();
			this.panelPreview.SuspendLayout();
			this.groupBoxPreview.SuspendLayout();
			( (global::System.ComponentModel.ISupportInitialize)( this.pictureBoxPreview ) ).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelMain.Controls.Add(this.panelList, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.panelPreview, 0, 1);
			this.tableLayoutPanelMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new global::System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 2;
			this.tableLayoutPanelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelMain.Size = new global::System.Drawing.Size(667, 308);
			this.tableLayoutPanelMain.TabIndex = 0;
			// 
			// panelList
			// 
			this.panelList.Controls.Add(this.lvArtikelBilder);
			this.panelList.Controls.Add(this.btnUp);
			this.panelList.Controls.Add(this.btnDown);
			this.panelList.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.panelList.Location = new global::System.Drawing.Point(3, 3);
			this.panelList.Name = "panelList";
			this.panelList.Size = new global::System.Drawing.Size(661, 148);
			this.panelList.TabIndex = 1;
			// 
			// lvArtikelBilder
			// 
			this.lvArtikelBilder.AllowColumnReorder = true;
			this.lvArtikelBilder.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( ( ( global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom ) 
            | global::System.Windows.Forms.AnchorStyles.Left ) 
            | global::System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lvArtikelBilder.AutoResizeLastColumn = false;
			this.lvArtikelBilder.DataCountSummary = "";
			this.lvArtikelBilder.EditableCellColor = global::System.Drawing.Color.LightPink;
			this.lvArtikelBilder.FullRowSelect = true;
			this.lvArtikelBilder.GridLines = true;
			this.lvArtikelBilder.HelpButton = null;
			this.lvArtikelBilder.HelpURL = "http://help.example";
			this.lvArtikelBilder.HelpURLMulti = null;
			this.lvArtikelBilder.HideSelection = false;
			this.lvArtikelBilder.ItemHeight = 16;
			this.lvArtikelBilder.CYLATROCheckBoxes = false;
			this.lvArtikelBilder.cylatroListViewItems = null;
			this.lvArtikelBilder.ListViewID = 0;
			this.lvArtikelBilder.Location = new global::System.Drawing.Point(3, 3);
			this.lvArtikelBilder.Name = "lvArtikelBilder";
			this.lvArtikelBilder.NotEditableRows = ( ( global::System.Collections.Generic.List<int> ) ( resources.GetObject("")));
			this.lvArtikelBilder.OptSQL = ( ( global::System.Collections.Generic.List<string> ) ( resources.GetObject("aIaTIUoKkOd.OptSQL")));
			this.lvArtikelBilder.SaveButton = null;
			this.lvArtikelBilder.SettingsColumnAvailable = global::mellaRel.StructsAndEnums.SettingsColumn.Invisible;
			this.lvArtikelBilder.ShowEditToolTip = false;
			this.lvArtikelBilder.ShowEditToolTipDuration = 2000;
			this.lvArtikelBilder.Size = new global::System.Drawing.Size(613, 142);
			this.lvArtikelBilder.SQLFrame = null;
			this.lvArtikelBilder.SQLOverFill = ( ( global::System.Collections.Generic.List<string> ) ( resources.GetObject("aIaTIUoKkOd.SQLOverFill")));
			this.lvArtikelBilder.SummaryControl = null;
			this.lvArtikelBilder.TabIndex = 2;
			this.lvArtikelBilder.ToggleWhiteAndGray = false;
			this.lvArtikelBilder.UseCompatibleStateImageBehavior = false;
			this.lvArtikelBilder.View = global::System.Windows.Forms.View.Details;
			this.lvArtikelBilder.VirtualMode = true;
			this.lvArtikelBilder.VisibleRows = 60;
			this.lvArtikelBilder.SubItemBeginEditing += new global::talteNor.cylatroListViewEx.cylatroSubItemEventHandler(this.lvArtikelBilder_SubItemBeginEditing);
			this.lvArtikelBilder.SubItemEndEditing += new global::talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.lvArtikelBilder_SubItemEndEditing);
			this.lvArtikelBilder.SelectedIndexChanged += new global::System.EventHandler(this.lvArtikelBilder_SelectedIndexChanged);
			// 
			// btnUp
			// 
			this.btnUp.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right ) ));
			this.btnUp.Location = new global::System.Drawing.Point(622, 3);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new global::System.Drawing.Size(36, 48);
			this.btnUp.TabIndex = 0;
			this.btnUp.Text = "";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new global::System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right ) ) ) );
			this.btnDown.Location = new global::System.Drawing.Point(622, 97);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new global::System.Drawing.Size(36, 48);
			this.btnDown.TabIndex = 1;
			this.btnDown.Text = "";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new global::System.EventHandler(this.btnDown_Click);
			// 
			// panelPreview
			// 
			this.panelPreview.Controls.Add(this.btnLink);
			this.panelPreview.Controls.Add(this.groupBoxPreview);
			this.panelPreview.Controls.Add(this.lblResolution);
			this.panelPreview.Controls.Add(this.btnAdd);
			this.panelPreview.Controls.Add(this.lblInfo);
			this.panelPreview.Controls.Add(this.lblHint);
			this.panelPreview.Controls.Add(this.btnDelete);
			this.panelPreview.Controls.Add(this.btnSaveAs);
			this.panelPreview.Controls.Add(this.btnPicture1);
			this.panelPreview.Controls.Add(this.btnPicture3);
			this.panelPreview.Controls.Add(this.btnPicture2);
			this.panelPreview.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.panelPreview.Location = new global::System.Drawing.Point(3, 157);
			this.panelPreview.Name = "panelPreview";
			this.panelPreview.Size = new global::System.Drawing.Size(661, 148);
			this.panelPreview.TabIndex = 0;
			// 
			// btnLink
			// 
			this.btnLink.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnLink.Location = new global::System.Drawing.Point(261, 122);
			this.btnLink.Name = "btnLink";
			this.btnLink.Size = new global::System.Drawing.Size(80, 23);
			this.btnLink.TabIndex = 3;
			this.btnLink.Text = "";
			this.btnLink.UseVisualStyleBackColor = true;
			this.btnLink.Click += new global::System.EventHandler(this.btnLink_Click);
			// 
			// groupBoxPreview
			// 
			this.groupBoxPreview.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( ( ( global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom ) 
            | global::System.Windows.Forms.AnchorStyles.Left ) 
            | global::System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBoxPreview.Controls.Add(this.pictureBoxPreview);
			this.groupBoxPreview.Location = new global::System.Drawing.Point(3, 3);
			this.groupBoxPreview.Name = "groupBoxPreview";
			this.groupBoxPreview.Size = new global::System.Drawing.Size(409, 113);
			this.groupBoxPreview.TabIndex = 8;
			this.groupBoxPreview.TabStop = false;
			this.groupBoxPreview.Text = "";
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxPreview.Location = new global::System.Drawing.Point(3, 16);
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.Size = new global::System.Drawing.Size(403, 94);
			this.pictureBoxPreview.TabIndex = 0;
			this.pictureBoxPreview.TabStop = false;
			// 
			// lblResolution
			// 
			this.lblResolution.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblResolution.AutoSize = true;
			this.lblResolution.BorderColor = global::System.Drawing.Color.Transparent;
			this.lblResolution.BorderWidth = 0;
			this.lblResolution.ForeColor = global::System.Drawing.Color.Black;
			this.lblResolution.FromColor = global::System.Drawing.Color.Transparent;
			this.lblResolution.Location = new global::System.Drawing.Point(418, 63);
			this.lblResolution.Name = "lblResolution";
			this.lblResolution.OrangeBox = false;
			this.lblResolution.Size = new global::System.Drawing.Size(68, 13);
			this.lblResolution.TabIndex = 15;
			this.lblResolution.Text = "";
			this.lblResolution.ToColor = global::System.Drawing.Color.Transparent;
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnAdd.Location = new global::System.Drawing.Point(6, 122);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new global::System.Drawing.Size(85, 23);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new global::System.EventHandler(this.btnAdd_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblInfo.AutoSize = true;
			this.lblInfo.BorderColor = global::System.Drawing.Color.Transparent;
			this.lblInfo.BorderWidth = 0;
			this.lblInfo.ForeColor = global::System.Drawing.Color.Black;
			this.lblInfo.FromColor = global::System.Drawing.Color.Transparent;
			this.lblInfo.Location = new global::System.Drawing.Point(418, 19);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.OrangeBox = false;
			this.lblInfo.Size = new global::System.Drawing.Size(199, 13);
			this.lblInfo.TabIndex = 10;
			this.lblInfo.Text = "";
			this.lblInfo.ToColor = global::System.Drawing.Color.Transparent;
			// 
			// lblHint
			// 
			this.lblHint.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblHint.AutoSize = true;
			this.lblHint.BorderColor = global::System.Drawing.Color.Transparent;
			this.lblHint.BorderWidth = 0;
			this.lblHint.ForeColor = global::System.Drawing.Color.Black;
			this.lblHint.FromColor = global::System.Drawing.Color.Transparent;
			this.lblHint.Location = new global::System.Drawing.Point(418, 106);
			this.lblHint.Name = "lblHint";
			this.lblHint.OrangeBox = false;
			this.lblHint.Size = new global::System.Drawing.Size(103, 13);
			this.lblHint.TabIndex = 12;
			this.lblHint.Text = "";
			this.lblHint.ToColor = global::System.Drawing.Color.Transparent;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnDelete.Location = new global::System.Drawing.Point(97, 122);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new global::System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 1;
			this.btnDelete.Text = "";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new global::System.EventHandler(this.btnDelete_Click);
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnSaveAs.Location = new global::System.Drawing.Point(178, 122);
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.Size = new global::System.Drawing.Size(77, 23);
			this.btnSaveAs.TabIndex = 2;
			this.btnSaveAs.Text = "";
			this.btnSaveAs.UseVisualStyleBackColor = true;
			this.btnSaveAs.Click += new global::System.EventHandler(this.btnSaveAs_Click);
			// 
			// btnPicture1
			// 
			this.btnPicture1.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnPicture1.Location = new global::System.Drawing.Point(421, 122);
			this.btnPicture1.Name = "btnPicture1";
			this.btnPicture1.Size = new global::System.Drawing.Size(75, 23);
			this.btnPicture1.TabIndex = 4;
			this.btnPicture1.Text = "";
			this.btnPicture1.UseVisualStyleBackColor = true;
			this.btnPicture1.Click += new global::System.EventHandler(this.btnPicture1_Click);
			// 
			// btnPicture3
			// 
			this.btnPicture3.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnPicture3.Location = new global::System.Drawing.Point(583, 122);
			this.btnPicture3.Name = "btnPicture3";
			this.btnPicture3.Size = new global::System.Drawing.Size(75, 23);
			this.btnPicture3.TabIndex = 6;
			this.btnPicture3.Text = "";
			this.btnPicture3.UseVisualStyleBackColor = true;
			this.btnPicture3.Click += new global::System.EventHandler(this.btnPicture3_Click);
			// 
			// btnPicture2
			// 
			this.btnPicture2.Anchor = ( ( global::System.Windows.Forms.AnchorStyles ) ( ( global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnPicture2.Location = new global::System.Drawing.Point(502, 122);
			this.btnPicture2.Name = "btnPicture2";
			this.btnPicture2.Size = new global::System.Drawing.Size(75, 23);
			this.btnPicture2.TabIndex = 5;
			this.btnPicture2.Text = "";
			this.btnPicture2.UseVisualStyleBackColor = true;
			this.btnPicture2.Click += new global::System.EventHandler(this.btnPicture2_Click);
			// 
			// formImageManagementModule
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(667, 308);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.MinimumSize = new global::System.Drawing.Size(667, 308);
			this.Name = "formImageManagementModule";
			this.Text = "";
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.panelList.ResumeLayout(false);
			this.panelPreview.ResumeLayout(false);
			this.panelPreview.PerformLayout();
			this.groupBoxPreview.ResumeLayout(false);
			( (global::System.ComponentModel.ISupportInitialize)( this.pictureBoxPreview ) ).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Only the first selected row counts, even when several rows are selected.
		/// </summary>
		private int getSelectedIndex()
		{
			return ( this.lvArtikelBilder.SelectedIndices.Count != 0 ) ? this.lvArtikelBilder.SelectedIndices[0] : -1;
		}

		/// <summary>
		/// Out-of-range values, including the constructor default of -1, leave the current
		/// selection untouched.
		/// </summary>
		private void setSelectedIndex(int value)
		{
			if ( value >= 0 && value <= this.lvArtikelBilder.DataObjectList.Count - 1 )
			{
				this.lvArtikelBilder.SelectedIndices.Clear();
				this.lvArtikelBilder.SelectedIndices.Add(value);
			}
		}

		/// <summary>
		/// Serves as the guard in most handlers, which do nothing or show a message when this gives
		/// null.
		/// </summary>
		private jallaZabild getSelectedArtikelBild()
		{
			// Returns null when nothing is selected or the selection is past the end of the list.
			if ( this.getSelectedIndex() >= 0 && this.lBilder.Count >= this.getSelectedIndex() + 1 )
			{
				return this.lBilder[this.getSelectedIndex()];
			}
			return null;
		}

		private IButtonControl getAcceptButton()
		{
			// Assumes the control sits inside a Form; otherwise the cast fails.
			return ( ( Form )this.TopLevelControl ).AcceptButton;
		}

		/// <summary>
		/// Passing null removes the accept button, so Enter no longer closes the form; the same
		/// Form cast applies.
		/// </summary>
		private void setAcceptButton(IButtonControl value)
		{
			( ( Form )this.TopLevelControl ).AcceptButton = value;
		}

		/// <summary>
		/// A list passed in is used by reference, so the caller sees every change made here;
		/// without one the entries are loaded for kArtikel.
		/// </summary>
		public formImageManagementModule(int kArtikel, jallaZabildList lArtikelBilder = null, bool bSaveInDb = true, int nSelectedArtikelBildIndex = -1)
		{
			this.InitializeComponent();
			this.DoubleBuffered = true;
			this.pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
			this.kArtikel = kArtikel;
			this.bSaveInDb = bSaveInDb;
			base.Dock = DockStyle.Fill;
			// Tells the list view which object type its rows hold, before any headers or data are
			// set.
			this.lvArtikelBilder.cylatroObjectType = typeof(jallaZabild);
			if ( lArtikelBilder != null )
			{
				this.lBilder = lArtikelBilder;
			}
			else
			{
				this.lBilder.fillForImageManagement(this.kArtikel);
			}
			// Sort numbers must exist before the list view is bound, since the nSort column reads
			// them.
			this.refreshSortNumbers();
			foreach ( jallaZabild oArtikelBild in this.lBilder )
			{
				this.addDisplayMembers(oArtikelBild);
				// Remembers each entry's web shop number as loaded, so btnOk_Click can tell
				// whether it changed; entries added later are not in this map and are never looked
				// up because they are not FilledFromDB.
				this.dctOriginalInetPict.Add(oArtikelBild, oArtikelBild.cInetPict);
			}
			// The first column has width 0 and stays hidden; only the cInetPict column is set up
			// for editing.
			List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();
			lHeader.Add(new cylatroListViewExHeader(lHeader.Count + 1, 0, "", "") { Size = 0 });
			lHeader.Add(new cylatroListViewExHeader(lHeader.Count + 1, 0, "Nr.", "nNr") { Size = 30 });
			lHeader.Add(new cylatroListViewExHeader(lHeader.Count + 1, 0, "nSort", "nSort") { Size = 60 });
			lHeader.Add(new cylatroListViewExHeader(lHeader.Count + 1, 0, "cInetPict", "cInetPict")
			{
				Size = 50,
				SQLDbType = SqlDbType.VarChar,
				EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.AlwaysActiveEdit
			});
			lHeader.Add(new cylatroListViewExHeader(lHeader.Count + 1, 0, "eType", "eTypeDisplay") { Size = 85 });
			lHeader.Add(new cylatroListViewExHeader(lHeader.Count + 1, 0, "eSize", "eSizeDisplay") { Size = 75 });
			lHeader.Add(new cylatroListViewExHeader(lHeader.Count + 1, 0, "eDateMod", "cDateModDisplay") { Size = 120 });
			lHeader.Add(new cylatroListViewExHeader(lHeader.Count + 1, 0, "State", "cStateDisplay") { Size = 70 });
			this.lvArtikelBilder.setListViewHeader(lHeader);
			// Binding comes after the headers, and selection after binding, because
			// setSelectedIndex checks the bound DataObjectList count.
			this.lvArtikelBilder.setDataObjectList<jallaZabild>(this.lBilder, false);
			this.setSelectedIndex(nSelectedArtikelBildIndex);
			// Seeds the set of taken web shop numbers; non-numeric or empty values are not
			// counted.
			foreach ( jallaZabild oArtikelBild in this.lBilder )
			{
				int nInetPict;
				if ( int.TryParse(oArtikelBild.cInetPict, out nInetPict) )
				{
					this.sUsedInetPictNumbers.Add(nInetPict);
				}
			}
			// Shows the size of whatever preview image exists at this point, or blank text when
			// there is none.
			this.refreshResolutionLabel();
		}

		public void btnOk_Click(object sender, EventArgs e)
		{
			this.oArtikelBildSelectedWhenClickedOk = this.getSelectedArtikelBild();
			byte[] pict = null;
			foreach ( jallaZabild jallaZabild in this.lBilder )
			{
				// Copies the nNr member into the property so the save uses the displayed number.
				jallaZabild.nNr = jallaZabild.getInt("nNr", false);
				int nInetPict;
				bool bIsNumber = int.TryParse(jallaZabild.cInetPict, out nInetPict);
				if ( !jallaZabild.FilledFromDB )
				{
					// Entries added in this session always get a fresh modification time.
					jallaZabild.dMod = DateTime.Now.ToString();
				}
				else
				{
					int nInetPictOld;
					bool bWasNumber = int.TryParse(this.dctOriginalInetPict[jallaZabild], out nInetPictOld);
					// An entry counts as changed when it switches between numbered and unnumbered,
					// or keeps a number but a different one; "01" and "1" both parse to 1, so
					// reformatting alone leaves dMod untouched.
					if ( bWasNumber != bIsNumber || ( bWasNumber && ( bIsNumber != false ) && nInetPictOld != nInetPict ) )
					{
						jallaZabild.dMod = DateTime.Now.ToString();
					}
				}
				// A local-only entry ("0") that has a web shop number is promoted to "1" so the
				// number takes effect.
				if ( jallaZabild.cInet == "0" && bIsNumber )
				{
					jallaZabild.cInet = "1";
				}
				// The picture bytes of the selected entry are fetched before saving, because
				// cStateDisplay is dropped and the list may be written in this loop; they are
				// attached after saveInDB so the bytes are not part of that write.
				if ( jallaZabild == this.oArtikelBildSelectedWhenClickedOk && jallaZabild.pict == null )
				{
					pict = jallaZabildList.getPictForImageManagement(jallaZabild);
				}
				// The display-only state column is removed so it does not reach the database.
				jallaZabild.dropMember("cStateDisplay");
			}
			// With bSaveInDb false nothing is written here; the stamped list is left for the
			// caller.
			if ( this.bSaveInDb )
			{
				this.lBilder.saveInDB();
			}
			// Only attached when the entry had no bytes loaded; pict stays null here if nothing
			// was selected.
			if ( this.oArtikelBildSelectedWhenClickedOk != null && this.oArtikelBildSelectedWhenClickedOk.pict == null )
			{
				this.oArtikelBildSelectedWhenClickedOk.addMember(new cylatroMember("pict", pict, SqlDbType.Image));
			}
		}

		private void lvArtikelBilder_SubItemBeginEditing(object sender, cylatroSubItemEventArgs e)
		{
			int value;
			// The cast relies on the rows being jallaZabild, as set through cylatroObjectType in
			// the constructor.
			if ( int.TryParse(( ( jallaZabild )e.Object).cInetPict, out value) )
			{
				// The number under edit is released from the taken set so re-entering the same
				// value is not reported as a duplicate.
				this.nInetPictBeforeEdit = new int?(value);
				this.sUsedInetPictNumbers.Remove(value);
			}
			else
			{
				this.nInetPictBeforeEdit = null;
			}
			// The form's accept button is parked while editing so Enter commits the cell instead
			// of closing the dialog; SubItemEndEditing puts it back.
			this.oAcceptButtonBeforeEdit = this.getAcceptButton();
			this.setAcceptButton(null);
		}

		private void lvArtikelBilder_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
		{
			int num;
			jallaZabild jallaZabild = (jallaZabild)e.Object;
			// Valid input is 1 to 99 and not taken by another entry; blank input clears the
			// number, anything else restores the value from before the edit.
			if ( int.TryParse(e.DisplayText, out num) && this.isValidInetPictNumber(num) )
			{
				// Example: an entry holding "03" is edited and "5" is typed; 3 was released at
				// edit start, 5 is free, so the entry becomes "05" with 5 taken. Typing "100"
				// fails the range check, shows the message and restores "03", which re-adds 3.
				if ( !this.sUsedInetPictNumbers.Contains(num) )
				{
					this.setInetPict(jallaZabild, num);
				}
				else
				{
					cylatroMessageBox.Show("Das eingegebene Bild existiert schon. Bitte wählen Sie eine andere Ziffer.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					this.restoreInetPict(jallaZabild);
				}
			}
			else if ( !string.IsNullOrWhiteSpace(e.DisplayText) )
			{
				cylatroMessageBox.Show("Bitte gültige Zahl eingeben.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				this.restoreInetPict(jallaZabild);
			}
			else
			{
				jallaZabild.cInetPict = "";
			}
			// The edit is cancelled because the value has already been written to the object; the
			// list is then redrawn from the objects.
			e.Cancel = true;
			this.lvArtikelBilder.refreshData(false);
			// Refreshing drops the selection, so the edited row is selected again by its index.
			this.setSelectedIndex(e.Index);
			this.setAcceptButton(this.oAcceptButtonBeforeEdit);
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			if ( this.getSelectedArtikelBild() == null )
			{
				return;
			}
			// Error popups are suppressed while the list is rebound, since re-selecting fires
			// SelectedIndexChanged.
			this.bShowImageErrors = false;
			// Same row that getSelectedIndex reports, read directly after the null guard.
			int nIndex = this.lvArtikelBilder.SelectedIndices[0];
			this.lvArtikelBilder.UnselectAll();
			// Swaps in the underlying list; on the top row moveUp returns the same index and
			// nothing changes.
			int nNewIndex = this.moveUp<jallaZabild>(this.lBilder.lObject, nIndex);
			// nSort follows list position, so it is renumbered before the rebind shows the new
			// order.
			this.refreshSortNumbers();
			this.lvArtikelBilder.setDataObjectList<jallaZabild>(this.lBilder, false);
			// Selecting the moved row again fires SelectedIndexChanged, which reloads the preview
			// while error popups are off.
			this.lvArtikelBilder.getLVI(nNewIndex).Selected = true;
			this.bShowImageErrors = true;
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			if ( this.getSelectedArtikelBild() == null )
			{
				return;
			}
			this.bShowImageErrors = false;
			int nIndex = this.lvArtikelBilder.SelectedIndices[0];
			this.lvArtikelBilder.UnselectAll();
			// On the bottom row moveDown returns the same index, and the rebind then changes
			// nothing visible.
			int nNewIndex = this.moveDown<jallaZabild>(this.lBilder.lObject, nIndex);
			this.refreshSortNumbers();
			this.lvArtikelBilder.setDataObjectList<jallaZabild>(this.lBilder, false);
			this.lvArtikelBilder.getLVI(nNewIndex).Selected = true;
			this.bShowImageErrors = true;
		}

		/// <summary>
		/// Each selection change loads the picture bytes through getPictForImageManagement and lets
		/// the validator draw them into the preview.
		/// </summary>
		private void lvArtikelBilder_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ( this.getSelectedArtikelBild() == null )
			{
				return;
			}
			ImageValidator imageValidator = new ImageValidator();
			if ( imageValidator.validateImageFromStream(jallaZabildList.getPictForImageManagement(this.getSelectedArtikelBild()), this.pictureBoxPreview, false) )
			{
				this.refreshResolutionLabel();
				// Saving to a file is only offered for entries loaded from the database.
				this.btnSaveAs.Enabled = this.getSelectedArtikelBild().FilledFromDB;
				return;
			}
			// On an invalid picture the resolution is blanked and export is disabled, so an empty
			// preview is not saved.
			this.lblResolution.Text = "";
			this.btnSaveAs.Enabled = false;
			if ( this.bShowImageErrors )
			{
				imageValidator.showErrorMessage();
			}
		}

		/// <summary>
		/// The three quick buttons differ only in the number passed to setInetPictNumber.
		/// </summary>
		private void btnPicture1_Click(object sender, EventArgs e)
		{
			this.setInetPictNumber(1);
		}

		private void btnPicture2_Click(object sender, EventArgs e)
		{
			this.setInetPictNumber(2);
		}

		private void btnPicture3_Click(object sender, EventArgs e)
		{
			this.setInetPictNumber(3);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Auswahl eines Bildes...";
			openFileDialog.Filter = this.oImageDialogTools.cImageExtensionsString;
			// The validator also loads the chosen file into the preview, which the stored bytes
			// are then taken from.
			if ( openFileDialog.ShowDialog() == DialogResult.OK && new ImageValidator().validateImageFromFile(openFileDialog.FileName, this.pictureBoxPreview, true) )
			{
				this.refreshResolutionLabel();
				// The stored bytes are re-encoded from the previewed image, not copied from the
				// file, so nSize reflects that stream.
				var memoryStreamSafe = ImageTools.getMemoryStreamSafe(this.pictureBoxPreview.Image);
				// If no stream can be made from the preview image, nothing is added.
				if ( memoryStreamSafe != null )
				{
					// The new entry is not FilledFromDB, so btnOk_Click will stamp its dMod;
					// kMainArtikelBild 0 marks it as a picture of its own, not a link.
					var new_jallaZabild = new jallaZabild
					{
						kArtikel = this.kArtikel,
						cPath = "",
						pict = memoryStreamSafe.ToArray(),
						nSize = (int)memoryStreamSafe.Length,
						cDelInet = "",
						cInetPict = "",
						cInet = "2",
						kMainArtikelBild = 0
					};
					// nMySize feeds the size column; addDisplayMembers reads it, so it must be
					// added first.
					new_jallaZabild.addMember(new cylatroMember("nMySize", memoryStreamSafe.Length.ToString(), SqlDbType.BigInt));
					this.addDisplayMembers(new_jallaZabild);
					this.lBilder.Add(new_jallaZabild);
					this.refreshSortNumbers();
					this.lvArtikelBilder.setDataObjectList<jallaZabild>(this.lBilder, false);
					this.lvArtikelBilder.UnselectAll();
					// The new entry is appended, so the last row is selected, which fires the
					// preview handler.
					this.lvArtikelBilder.getLVI(this.lvArtikelBilder.VirtualListSize - 1).Selected = true;
				}
			}
			// The dialog is disposed whether or not a file was chosen or accepted.
			openFileDialog.Dispose();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if ( this.getSelectedArtikelBild() == null )
			{
				this.showNoSelectionMessage();
				return;
			}
			if ( cylatroMessageBox.Show("Möchten Sie die angegebenen Einträge und die zugehörigen Bilder sowie alle Links dazu löschen?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) != DialogResult.OK )
			{
				return;
			}
			// Every selected row is deleted, not only the first one.
			cylatroObjectList<cylatroObject> lCylatroObjectsToDelete = this.lvArtikelBilder.SelectedCYLATROObjects;
			// Only entries already in the database have keys; entries added in this session are
			// just removed from the list.
			List<int> lKeysOfCylatroObjectsToDeleteInDb = (
				from oObject in lCylatroObjectsToDelete.lObject
				where oObject.FilledFromDB
				select (( jallaZabild )oObject).kArtikelBild).ToList<int>();
			// Entries in this list that link to a deleted picture through kMainArtikelBild are
			// dropped too, matching the database delete including links.
			List<jallaZabild> lArtikelBildLinksToDelete = (
				from oArtikelBild in this.lBilder.lObject
				where lKeysOfCylatroObjectsToDeleteInDb.Contains(oArtikelBild.kMainArtikelBild)
				select oArtikelBild).ToList<jallaZabild>();
			// This deletes in the database at once, before OK is pressed and regardless of
			// bSaveInDb.
			jallaZabildList.deleteIncludingLinks(lKeysOfCylatroObjectsToDeleteInDb);
			// Entries are matched by object reference, so unsaved entries without keys are removed
			// as well.
			this.lBilder.lObject.RemoveAll((jallaZabild oArtikelBild) =>
			{
				return lCylatroObjectsToDelete.lObject.Contains(oArtikelBild);
			}
			);
			this.lBilder.lObject.RemoveAll((jallaZabild oArtikelBild) =>
			{
				return lArtikelBildLinksToDelete.Contains(oArtikelBild);
			}
			);
			// The taken-number set is rebuilt from the remaining entries; deleting the entry
			// holding "01" frees 1 for reuse.
			this.sUsedInetPictNumbers.Clear();
			foreach ( jallaZabild oArtikelBildLeft in this.lBilder )
			{
				int nInetPictLeft;
				if ( int.TryParse(oArtikelBildLeft.cInetPict, out nInetPictLeft) )
				{
					this.sUsedInetPictNumbers.Add(nInetPictLeft);
				}
			}
			// Deleted keys are collected for the caller, including linked entries that were loaded
			// from the database.
			foreach ( int current in lKeysOfCylatroObjectsToDeleteInDb )
			{
				this.sKeysToDelete.Add(current);
			}
			foreach ( jallaZabild current2 in lArtikelBildLinksToDelete )
			{
				if ( current2.FilledFromDB )
				{
					this.sKeysToDelete.Add(current2.kArtikelBild);
				}
			}
			this.lvArtikelBilder.setDataObjectList<jallaZabild>(this.lBilder, false);
			this.lvArtikelBilder.UnselectAll();
			// The preview is cleared because no row is selected after the rebind.
			this.pictureBoxPreview.Image = null;
		}

		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			if ( this.getSelectedArtikelBild() == null )
			{
				this.showNoSelectionMessage();
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "Bild speichern unter...";
			saveFileDialog.Filter = this.oImageDialogTools.cImageExtensionsList;
			saveFileDialog.AddExtension = false;
			if ( saveFileDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(saveFileDialog.FileName) )
			{
				// The image format is chosen by the text after the last dot, lowercased; "a.b.PNG"
				// maps by "png".
				string cExtension = saveFileDialog.FileName.Split(new char[]
				{
					'.'
				}).Last<string>().ToLower();
				if ( this.oImageDialogTools.dctImageExtensions.ContainsKey(cExtension) )
				{
					// Saves the preview image re-encoded in the chosen format, not the stored
					// bytes. A name without a dot, e.g. "bild", yields "bild" as its extension and
					// gets the message below.
					this.pictureBoxPreview.Image.Save(saveFileDialog.FileName, this.oImageDialogTools.dctImageExtensions[cExtension]);
				}
				else
				{
					cylatroMessageBox.Show("Bitte geben Sie einen Dateinamen mit gültiger Endung an.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
			// Disposed on every path that gets past the selection check.
			saveFileDialog.Dispose();
		}

		private void btnLink_Click(object sender, EventArgs e)
		{
			var formImageManagementLinkModule = new formImageManagementLinkModule();
			formImageManagementLinkModule.setDialogHeaderText(this.cLinkModuleDialogHeaderText);
			if ( formImageManagementLinkModule.ShowDialog() != DialogResult.OK )
			{
				formImageManagementLinkModule.Dispose();
				return;
			}
			// The result is read before Dispose, since the dialog is not used afterwards.
			jallaZabildList checkedArtikelBilder = formImageManagementLinkModule.CheckedArtikelBilder;
			formImageManagementLinkModule.Dispose();
			// Pictures already linked from this product are removed from the chosen set so each
			// source is linked at most once.
			List<int> lLinkKeysOld = (
				from oArtikelBild in this.lBilder.lObject
				select oArtikelBild.kMainArtikelBild into kMain
				where kMain > 0
				select kMain).ToList<int>();
			// Example: the list already links key 42 and the user checks 42 and 57; only 57
			// remains, so one link is added and one row selected.
			checkedArtikelBilder.lObject.RemoveAll((jallaZabild oArtikelBild) =>
			{
				return lLinkKeysOld.Contains(oArtikelBild.kArtikelBild);
			}
			);
			if ( checkedArtikelBilder.getCount() == 0 )
			{
				return;
			}
			foreach ( jallaZabild current in checkedArtikelBilder )
			{
				// A link carries no stored size and references its source via kMainArtikelBild;
				// its bytes are copied only for preview.
				jallaZabild new_jallaZabild = new jallaZabild
				{
					kArtikel = this.kArtikel,
					cPath = "",
					nSize = 0,
					cDelInet = "1",
					cInet = "1",
					cInetPict = "",
					kMainArtikelBild = current.kArtikelBild
				};
				// The source bytes are copied as given; if they are null, addDisplayMembers marks
				// the link "nicht im Speicher" because kMainArtikelBild is positive.
				new_jallaZabild.addMember(new cylatroMember("pict", current.pict, SqlDbType.Image));
				this.addDisplayMembers(new_jallaZabild);
				this.lBilder.Add(new_jallaZabild);
			}
			this.refreshSortNumbers();
			this.lvArtikelBilder.setDataObjectList<jallaZabild>(this.lBilder, false);
			this.lvArtikelBilder.UnselectAll();
			// The new links were appended at the end, so the last N rows are selected, N being the
			// count after filtering.
			for ( int i = 0; i <= checkedArtikelBilder.getCount() - 1; i++ )
			{
				this.lvArtikelBilder.getLVI(this.lvArtikelBilder.VirtualListSize - 1 - i).Selected = true;
			}
		}

		/// <summary>
		/// Adds the display-only members the columns read; btnOk_Click drops cStateDisplay again
		/// before saving.
		/// </summary>
		private void addDisplayMembers(jallaZabild oArtikelBild)
		{
			// Status text: marked-for-deletion wins over local-only.
			oArtikelBild.addMember(new cylatroMember("cStateDisplay", ( oArtikelBild.cDelInet == "1" ) ? "wird gelöscht" : ( ( oArtikelBild.cInet == "0" ) ? "Lokal" : "" )));
			oArtikelBild.addMember(new cylatroMember("dOverFillSizeDisplay", ( oArtikelBild.pict == null && oArtikelBild.kMainArtikelBild > 0 ) ? "nicht im Speicher" : ""));
			int nSize;
			// A missing or non-numeric nMySize gives 0; the size is shown in kilobytes rounded
			// half away from zero, e.g. 1536 bytes gives "2 kb".
			int.TryParse(oArtikelBild.get("nMySize", true), out nSize);
			oArtikelBild.addMember(new cylatroMember("nMySizeDisplay", Math.Round(( double )nSize / 1024.0, 0, MidpointRounding.AwayFromZero).ToString() + " kb"));
		}

		/// <summary>
		/// Called after each load, move, add and link, so nSort always matches list position.
		/// </summary>
		private void refreshSortNumbers()
		{
			this.setSortNumbers<jallaZabild>(this.lBilder, "nSort");
		}

		/// <summary>
		/// Numbers from 1 in list order, e.g. three entries get "1", "2", "3"; stored as TinyInt,
		/// so above 255 entries would not fit.
		/// </summary>
		private void setSortNumbers<T>(cylatroObjectList<T> lCylatroObjects, string cMemberName) where T : cylatroObject, new()
		{
			int num = 1;
			foreach ( T current in lCylatroObjects )
			{
				// addOrSetMember overwrites an existing nSort, so repeated renumbering does not
				// add duplicates.
				current.addOrSetMember(cMemberName, num.ToString(), SqlDbType.TinyInt);
				num++;
			}
		}

		private void setInetPictNumber(int nNumber)
		{
			// The index is kept because refreshData below drops the selection.
			int num = this.getSelectedIndex();
			if ( this.getSelectedArtikelBild() == null )
			{
				this.showNoSelectionMessage();
				return;
			}
			int item;
			if ( int.TryParse(this.getSelectedArtikelBild().cInetPict, out item) )
			{
				// The entry's old number is released first; if it already held the chosen number,
				// it is simply taken again.
				this.sUsedInetPictNumbers.Remove(item);
			}
			// Quick buttons only pass 1 to 3; any other value throws on the lookup.
			this.getSelectedArtikelBild().cInetPict = new Dictionary<int, string>
			{
				{ 1, "01" },
				{ 2, "02" },
				{ 3, "03" }
			}[nNumber];
			// Example: the selected entry holds "05" and another holds "02"; pressing 2 releases
			// 5, sets "02" here and clears the other entry, while 2 stays taken.
			this.sUsedInetPictNumbers.Add(nNumber);
			// The entry that held this number before loses it; only the first match is cleared,
			// since numbers are kept unique.
			foreach ( jallaZabild jallaZabild in this.lBilder )
			{
				if ( jallaZabild != this.getSelectedArtikelBild() )
				{
					int num2;
					if ( int.TryParse(jallaZabild.cInetPict, out num2) )
					{
						if ( num2 == nNumber )
						{
							jallaZabild.cInetPict = "";
							break;
						}
					}
				}
			}
			this.lvArtikelBilder.refreshData(false);
			this.setSelectedIndex(num);
		}

		/// <summary>
		/// Range accepted for typed numbers; the quick buttons only cover 1 to 3.
		/// </summary>
		private bool isValidInetPictNumber(int nNumber)
		{
			return 1 <= nNumber && nNumber <= 99;
		}

		/// <summary>
		/// Only adds to the taken set; the caller must already have released any number the entry
		/// held.
		/// </summary>
		private void setInetPict(jallaZabild oArtikelBild, int nNumber)
		{
			this.sUsedInetPictNumbers.Add(nNumber);
			StringBuilder stringBuilder = new StringBuilder();
			// Numbers are stored two-digit for 1 to 9, e.g. 7 becomes "07", 12 stays "12".
			if ( nNumber <= 9 )
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(nNumber.ToString());
			oArtikelBild.cInetPict = stringBuilder.ToString();
		}

		private void restoreInetPict(jallaZabild oArtikelBild)
		{
			// Falls back to no number when none was set before the edit.
			if ( this.nInetPictBeforeEdit.HasValue && this.isValidInetPictNumber(this.nInetPictBeforeEdit.Value) )
			{
				this.setInetPict(oArtikelBild, this.nInetPictBeforeEdit.Value);
				return;
			}
			oArtikelBild.cInetPict = "";
		}

		private void refreshResolutionLabel()
		{
			// Format is width by height in pixels, e.g. "800x600", or blank without a preview
			// image.
			this.lblResolution.Text = ( ( this.pictureBoxPreview.Image == null ) ? "" : string.Format("{0}x{1}", this.pictureBoxPreview.Image.Width, this.pictureBoxPreview.Image.Height) );
		}

		private void showNoSelectionMessage()
		{
			cylatroMessageBox.Show("Bitte wählen Sie zuerst in der Liste einen Eintrag aus.", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Swaps with the next element and returns the new index; the last element stays put, an
		/// out-of-range index gives -1.
		/// </summary>
		private int moveDown<T>(List<T> l, int nIndex)
		{
			if ( nIndex < 0 || nIndex > l.Count - 1 )
			{
				return -1;
			}
			if ( nIndex == l.Count - 1 )
			{
				return nIndex;
			}
			// Example: swapping index 1 in [a, b, c] gives [a, c, b] and returns 2.
			T value = l[nIndex];
			T value2 = l[nIndex + 1];
			l[nIndex] = value2;
			l[nIndex + 1] = value;
			return nIndex + 1;
		}

		/// <summary>
		/// Swaps with the previous element and returns the new index; index 0 stays put, an
		/// out-of-range index gives -1.
		/// </summary>
		private int moveUp<T>(List<T> l, int nIndex)
		{
			if ( nIndex < 0 || nIndex > l.Count - 1 )
			{
				return -1;
			}
			if ( nIndex == 0 )
			{
				return nIndex;
			}
			// Example: swapping index 2 in [a, b, c] gives [a, c, b] and returns 1.
			T value = l[nIndex];
			T value2 = l[nIndex - 1];
			l[nIndex] = value2;
			l[nIndex - 1] = value;
			return nIndex - 1;
		}
	}
}
