/*
 * Runs the shipping screen as one window: a navigation tree on the left and a content panel on the
 * right that holds embedded list forms. Selecting a node raises AfterSelect, and refreshView
 * copies the filters of the list still shown into this form's fields, stores the node's Name in
 * actualFormIndex and calls showForm. showForm looks that Name up in the static openForms cache,
 * builds and configures a form for a known key on the first visit, writes the cached filters into
 * it and brings it to the front. Becoming visible calls refreshData, which reloads the current
 * form or selects the first root node and so starts the same path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using melveFen.Classes.CppConnector;
using talteNor.cylatroListViewEx;

using prireTec.classes.solsaTec;
using melveFen.Classes.License;
using talteNor.cylatroListViewEx.Filter;

namespace melveFen.Forms.Versand
{
	/// <summary>
	/// Container form that embeds one list form per navigation entry into the right-hand panel.
	/// Filter values are copied out of the outgoing list and into the incoming one, so they carry
	/// over between views.
	/// </summary>
	public partial class Versandverwaltung : cylatroForm
	{
		#region Fields

		/// <summary>
		/// Owns imageListTree and toolTip, which InitializeComponent creates with it, so Dispose
		/// releases them through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds every embedded form shown so far; they stay in it as child controls and are
		/// hidden, never removed, when another entry is selected.
		/// </summary>
		private Panel panelContent;
		private ImageList imageListTree;
		private ToolTip toolTip;
		/// <summary>
		/// Its first panel is fixed, so on resize the 250-pixel navigation tree keeps its width and
		/// the content panel takes the rest.
		/// </summary>
		private SplitContainer splitContainerMain;

		/// <summary>
		/// The filter fields below only cache values between views. They are read from the outgoing
		/// list in refreshView and written into the incoming list in showForm.
		/// </summary>
		private string filterAuftragsNummer;
		private string filterLieferadresse;
		private string filterArtikel;
		private string filterKunde;
		private string filterRechnungsadresse;
		private string picklistenFilter;
		private string auftragsFilter;
		private string artikelFilter;
		private string kundenFilter;
		/// <summary>
		/// Warehouse filter of the pick-list views, kept apart from filterWarenlager, which belongs
		/// to the order lists.
		/// </summary>
		private int warenlagerFilter;
		/// <summary>
		/// Saved from and written into the branch pick-list view only; the other pick-list views
		/// neither set it nor receive it.
		/// </summary>
		private int statusFilter;
		private int filterWarenlager;
		private int filterZahlungsart;
		private int filterFirma;
		/// <summary>
		/// Starts as true, so the first order list opens with this filter on until a list has
		/// reported its own value.
		/// </summary>
		private bool filterLieferantenBestand = true;
		/// <summary>
		/// Holds the enum's default until an order list has been left once, and that default is
		/// what the first order list receives.
		/// </summary>
		private Auftragsliste.ZusatzinfoFilter filterZusatzinfo;
		private Auftragsliste.WMSFreigabeFilter filterWMSFreigabe;
		/// <summary>
		/// Defaults to all periods and DateTime.MinValue. These two are saved from the order list
		/// but not written back in showForm.
		/// </summary>
		private cylatroListViewExDateTimeFilter.ZeitraumModus filterDatumsModus = cylatroListViewExDateTimeFilter.ZeitraumModus.Alle;
		private DateTime filterDateSelected = DateTime.MinValue;

		#endregion Fields

		#region Designer

		/// <summary>
		/// Disposes the container that owns imageListTree and toolTip, then lets the base form
		/// dispose itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a fixed tree of five root nodes: node09 (holding node04 with node01 to node03,
		/// node07 with node05 and node06, and node08), node13 with node10 to node12, node18 with
		/// node14 to node17, node19, and node27 with node20 to node26. Each node's image indices
		/// point into imageListTree, whose twenty images have indices 0 to 19. AfterSelect and
		/// VisibleChanged are wired here, and those two handlers drive the whole screen.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			TreeNode treeNode1 = new TreeNode("Eintrag 01", 9, 9);
			TreeNode treeNode2 = new TreeNode("Eintrag 02", 13, 13);
			TreeNode treeNode3 = new TreeNode("Eintrag 03", 5, 5);
			TreeNode treeNode4 = new TreeNode("Eintrag 04", 14, 14, new TreeNode[] { treeNode1, treeNode2, treeNode3 });
			TreeNode treeNode5 = new TreeNode("Eintrag 05", 15, 15);
			TreeNode treeNode6 = new TreeNode("Eintrag 06", 11, 11);
			TreeNode treeNode7 = new TreeNode("Eintrag 07", 6, 6, new TreeNode[] { treeNode5, treeNode6 });
			TreeNode treeNode8 = new TreeNode("Eintrag 08", 19, 19);
			TreeNode treeNode9 = new TreeNode("Eintrag 09", 16, 16, new TreeNode[] { treeNode4, treeNode7, treeNode8 });
			TreeNode treeNode10 = new TreeNode("Eintrag 10", 17, 17);
			TreeNode treeNode11 = new TreeNode("Eintrag 11", 2, 2);
			TreeNode treeNode12 = new TreeNode("Eintrag 12", 18, 18);
			TreeNode treeNode13 = new TreeNode("Eintrag 13", 10, 10, new TreeNode[] { treeNode10, treeNode11, treeNode12 });
			TreeNode treeNode14 = new TreeNode("Eintrag 14", 12, 12);
			TreeNode treeNode15 = new TreeNode("Eintrag 15", 8, 8);
			TreeNode treeNode16 = new TreeNode("Eintrag 16", 6, 6);
			TreeNode treeNode17 = new TreeNode("Eintrag 17", 4, 4);
			TreeNode treeNode18 = new TreeNode("Eintrag 18", 7, 7, new TreeNode[] { treeNode14, treeNode15, treeNode16, treeNode17 });
			TreeNode treeNode19 = new TreeNode("Eintrag 19", 2, 2);
			TreeNode treeNode20 = new TreeNode("Eintrag 20", 2, 2);
			TreeNode treeNode21 = new TreeNode("Eintrag 21", 0, 0);
			TreeNode treeNode22 = new TreeNode("Eintrag 22", 10, 10);
			TreeNode treeNode23 = new TreeNode("Eintrag 23", 13, 13);
			TreeNode treeNode24 = new TreeNode("Eintrag 24", 12, 12);
			TreeNode treeNode25 = new TreeNode("Eintrag 25", 14, 14);
			TreeNode treeNode26 = new TreeNode("Eintrag 26", 9, 9);
			TreeNode treeNode27 = new TreeNode("Eintrag 27", 17, 17, new TreeNode[] { treeNode20, treeNode21, treeNode22, treeNode23, treeNode24, treeNode25, treeNode26 });
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Versandverwaltung));
			this.treeViewNavigation = new TreeView();
			this.imageListTree = new ImageList(this.components);
			this.panelContent = new Panel();
			this.toolTip = new ToolTip(this.components);
			this.splitContainerMain = new SplitContainer();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeViewNavigation
			// 
			this.treeViewNavigation.Dock = DockStyle.Fill;
			this.treeViewNavigation.HideSelection = false;
			this.treeViewNavigation.ImageIndex = 0;
			this.treeViewNavigation.ImageList = this.imageListTree;
			this.treeViewNavigation.ItemHeight = 30;
			this.treeViewNavigation.Location = new Point(0, 0);
			this.treeViewNavigation.Name = "treeViewNavigation";
			treeNode1.ImageIndex = 9;
			treeNode1.Name = "node01";
			treeNode1.SelectedImageIndex = 9;
			treeNode1.Text = "Eintrag 01";
			treeNode1.ToolTipText = "Eintrag 01";
			treeNode2.ImageIndex = 13;
			treeNode2.Name = "node02";
			treeNode2.SelectedImageIndex = 13;
			treeNode2.Text = "Eintrag 02";
			treeNode2.ToolTipText = "Eintrag 02";
			treeNode3.ImageIndex = 5;
			treeNode3.Name = "node03";
			treeNode3.SelectedImageIndex = 5;
			treeNode3.Text = "Eintrag 03";
			treeNode3.ToolTipText = "Eintrag 03";
			treeNode4.ImageIndex = 14;
			treeNode4.Name = "node04";
			treeNode4.SelectedImageIndex = 14;
			treeNode4.Text = "Eintrag 04";
			treeNode4.ToolTipText = "Eintrag 04";
			treeNode5.ImageIndex = 15;
			treeNode5.Name = "node05";
			treeNode5.SelectedImageIndex = 15;
			treeNode5.Text = "Eintrag 05";
			treeNode5.ToolTipText = "Eintrag 05";
			treeNode6.ImageIndex = 11;
			treeNode6.Name = "node06";
			treeNode6.SelectedImageIndex = 11;
			treeNode6.Text = "Eintrag 06";
			treeNode6.ToolTipText = "Eintrag 06";
			treeNode7.ImageIndex = 6;
			treeNode7.Name = "node07";
			treeNode7.SelectedImageIndex = 6;
			treeNode7.Text = "Eintrag 07";
			treeNode7.ToolTipText = "Eintrag 07";
			treeNode8.ImageIndex = 19;
			treeNode8.Name = "node08";
			treeNode8.SelectedImageIndex = 19;
			treeNode8.Text = "Eintrag 08";
			treeNode8.ToolTipText = "Eintrag 08";
			treeNode9.ImageIndex = 16;
			treeNode9.Name = "node09";
			treeNode9.SelectedImageIndex = 16;
			treeNode9.Text = "Eintrag 09";
			treeNode9.ToolTipText = "Eintrag 09";
			treeNode10.ImageIndex = 17;
			treeNode10.Name = "node10";
			treeNode10.SelectedImageIndex = 17;
			treeNode10.Text = "Eintrag 10";
			treeNode10.ToolTipText = "Eintrag 10";
			treeNode11.ImageIndex = 2;
			treeNode11.Name = "node11";
			treeNode11.SelectedImageIndex = 2;
			treeNode11.Text = "Eintrag 11";
			treeNode12.ImageIndex = 18;
			treeNode12.Name = "node12";
			treeNode12.SelectedImageIndex = 18;
			treeNode12.Text = "Eintrag 12";
			treeNode12.ToolTipText = "Eintrag 12";
			treeNode13.ImageIndex = 10;
			treeNode13.Name = "node13";
			treeNode13.SelectedImageIndex = 10;
			treeNode13.Text = "Eintrag 13";
			treeNode13.ToolTipText = "Eintrag 13";
			treeNode14.ImageIndex = 12;
			treeNode14.Name = "node14";
			treeNode14.SelectedImageIndex = 12;
			treeNode14.Text = "Eintrag 14";
			treeNode14.ToolTipText = "Eintrag 14";
			treeNode15.ImageIndex = 8;
			treeNode15.Name = "node15";
			treeNode15.SelectedImageIndex = 8;
			treeNode15.Text = "Eintrag 15";
			treeNode15.ToolTipText = "Eintrag 15";
			treeNode16.ImageIndex = 6;
			treeNode16.Name = "node16";
			treeNode16.SelectedImageIndex = 6;
			treeNode16.Text = "Eintrag 16";
			treeNode16.ToolTipText = "Eintrag 16";
			treeNode17.ImageIndex = 4;
			treeNode17.Name = "node17";
			treeNode17.SelectedImageIndex = 4;
			treeNode17.Text = "Eintrag 17";
			treeNode17.ToolTipText = "Eintrag 17";
			treeNode18.ImageIndex = 7;
			treeNode18.Name = "node18";
			treeNode18.SelectedImageIndex = 7;
			treeNode18.Text = "Eintrag 18";
			treeNode18.ToolTipText = "Eintrag 18";
			treeNode19.ImageIndex = 2;
			treeNode19.Name = "node19";
			treeNode19.SelectedImageIndex = 2;
			treeNode19.Text = "Eintrag 19";
			treeNode19.ToolTipText = "Eintrag 19";
			treeNode20.ImageIndex = 2;
			treeNode20.Name = "node20";
			treeNode20.SelectedImageIndex = 2;
			treeNode20.Text = "Eintrag 20";
			treeNode20.ToolTipText = "Eintrag 20";
			treeNode21.ImageIndex = 0;
			treeNode21.Name = "node21";
			treeNode21.SelectedImageIndex = 0;
			treeNode21.Text = "Eintrag 21";
			treeNode21.ToolTipText = "Eintrag 21";
			treeNode22.ImageIndex = 10;
			treeNode22.Name = "node22";
			treeNode22.SelectedImageIndex = 10;
			treeNode22.Text = "Eintrag 22";
			treeNode22.ToolTipText = "Eintrag 22";
			treeNode23.ImageIndex = 13;
			treeNode23.Name = "node23";
			treeNode23.SelectedImageIndex = 13;
			treeNode23.Text = "Eintrag 23";
			treeNode23.ToolTipText = "Eintrag 23";
			treeNode24.ImageIndex = 12;
			treeNode24.Name = "node24";
			treeNode24.SelectedImageIndex = 12;
			treeNode24.Text = "Eintrag 24";
			treeNode24.ToolTipText = "Eintrag 24";
			treeNode25.ImageIndex = 14;
			treeNode25.Name = "node25";
			treeNode25.SelectedImageIndex = 14;
			treeNode25.Text = "Eintrag 25";
			treeNode25.ToolTipText = "Eintrag 25";
			treeNode26.ImageIndex = 9;
			treeNode26.Name = "node26";
			treeNode26.SelectedImageIndex = 9;
			treeNode26.Text = "Eintrag 26";
			treeNode26.ToolTipText = "Eintrag 26";
			treeNode27.ImageIndex = 17;
			treeNode27.Name = "node27";
			treeNode27.SelectedImageIndex = 17;
			treeNode27.Text = "Eintrag 27";
			treeNode27.ToolTipText = "Eintrag 27";
			this.treeViewNavigation.Nodes.AddRange(new TreeNode[] { treeNode9, treeNode13, treeNode18, treeNode19, treeNode27 });
			this.treeViewNavigation.SelectedImageIndex = 0;
			this.treeViewNavigation.ShowNodeToolTips = true;
			this.treeViewNavigation.ShowRootLines = false;
			this.treeViewNavigation.Size = new Size(250, 504);
			this.treeViewNavigation.TabIndex = 0;
			this.treeViewNavigation.AfterSelect += new TreeViewEventHandler(this.refreshView);
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = Color.Transparent;
			this.imageListTree.Images.SetKeyName(0, "image00");
			this.imageListTree.Images.SetKeyName(1, "image01");
			this.imageListTree.Images.SetKeyName(2, "image02");
			this.imageListTree.Images.SetKeyName(3, "image03");
			this.imageListTree.Images.SetKeyName(4, "image04");
			this.imageListTree.Images.SetKeyName(5, "image05");
			this.imageListTree.Images.SetKeyName(6, "image06");
			this.imageListTree.Images.SetKeyName(7, "image07");
			this.imageListTree.Images.SetKeyName(8, "image08");
			this.imageListTree.Images.SetKeyName(9, "image09");
			this.imageListTree.Images.SetKeyName(10, "image10");
			this.imageListTree.Images.SetKeyName(11, "image11");
			this.imageListTree.Images.SetKeyName(12, "image12");
			this.imageListTree.Images.SetKeyName(13, "image13");
			this.imageListTree.Images.SetKeyName(14, "image14");
			this.imageListTree.Images.SetKeyName(15, "image15");
			this.imageListTree.Images.SetKeyName(16, "image16");
			this.imageListTree.Images.SetKeyName(17, "image17");
			this.imageListTree.Images.SetKeyName(18, "image18");
			this.imageListTree.Images.SetKeyName(19, "image19");
			// 
			// panelContent
			// 
			this.panelContent.Dock = DockStyle.Fill;
			this.panelContent.Location = new Point(0, 0);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new Size(646, 504);
			this.panelContent.TabIndex = 1;
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.Dock = DockStyle.Fill;
			this.splitContainerMain.FixedPanel = FixedPanel.Panel1;
			this.splitContainerMain.Location = new Point(0, 0);
			this.splitContainerMain.Name = "splitContainerMain";
			this.splitContainerMain.Panel1.Controls.Add(this.treeViewNavigation);
			this.splitContainerMain.Panel2.Controls.Add(this.panelContent);
			this.splitContainerMain.Size = new Size(900, 504);
			this.splitContainerMain.SplitterDistance = 250;
			this.splitContainerMain.TabIndex = 2;
			// 
			// Versandverwaltung
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(900, 504);
			this.CloseOnEscape = false;
			this.Controls.Add(this.splitContainerMain);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "Versandverwaltung";
			this.Text = "Versand";
			this.VisibleChanged += new EventHandler(this.Versandverwaltung_VisibleChanged);
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
			this.splitContainerMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Designer

		#region Constructor

		/// <summary>
		/// Builds the controls, docks the screen into its host and trims the tree by licence; no
		/// node is selected yet, so nothing is shown until refreshData runs on becoming visible.
		/// </summary>
		public Versandverwaltung()
		{
			// Has to run first, because the docking and the tree lookups below need the controls
			// and nodes it creates.
			InitializeComponent();

			this.WindowState = FormWindowState.Normal;
			// Fill makes the screen take all the space of the control it is placed in.
			this.Dock = DockStyle.Fill;
			// The tree is expanded before the licence check, so removing nodes afterwards leaves
			// the remaining ones expanded.
			treeViewNavigation.ExpandAll();

			// Without the warehouse-management licence, the child node08 under node09 and the root
			// node node27 with all its children are dropped. RemoveByKey does nothing if the key
			// is absent.
			if (!Handler.HasLicense(Config.Applications.APP_WMS, new object[0]))
			{
				// Relies on node09 being a root node from InitializeComponent; the string indexer
				// returns null for an unknown key, and this call would then throw.
				treeViewNavigation.Nodes["node09"].Nodes.RemoveByKey("node08");
				treeViewNavigation.Nodes.RemoveByKey("node27");
			}
		}

		#endregion Constructor

		#region Events

		/// <summary>
		/// Runs on AfterSelect. At this point actualFormIndex still names the previously shown
		/// entry, so its filters are copied out before the index moves to the new node.
		/// </summary>
		private void refreshView(object sender, TreeViewEventArgs e)
		{
			// Nothing is saved on the first selection, when no entry has been shown yet, or when
			// the previous entry never got a form into openForms.
			if (actualFormIndex != null)
			{
				// An empty key is treated the same as having no previous entry.
				if (actualFormIndex.Length > 0)
				{
					if (openForms.ContainsKey(actualFormIndex))
					{
						// Keys not listed here save nothing, so the cached values stay as they
						// were; for example, leaving a delivery-note list keeps the filters last
						// taken from an order list.
						switch (actualFormIndex)
						{
							// The same nine order-list keys for which showForm builds an
							// Auftragsliste, so this cast matches the stored form.
							case "urlInformation_Versand_All":
							case "urlParticipation_Versand_All_ready":
							case "urlParticipation_Versand_All_partready":
							case "urlParticipation_Versand_All_possibledropshipping":
							case "urlParticipation_Versand_All_notready":
							case "urlParticipation_Versand_All_waitingonpurchase":
							case "urlInformation_versand_all_possiblecompletion":
							case "urlInformation_versand_all_notready":
							case "urlInformation_versand_all_waitingonpurchase":

								//save filter
								Auftragsliste lAuftraegeSaveFilter = (Auftragsliste)openForms[actualFormIndex];
								// Only these order-list filters are saved, and the same set is
								// written back in showForm, so they carry across all order-list
								// entries.
								this.filterAuftragsNummer = lAuftraegeSaveFilter.FilterAuftragsNummer;
								this.filterLieferadresse = lAuftraegeSaveFilter.FilterLieferadresse;
								this.filterArtikel = lAuftraegeSaveFilter.FilterArtikel;
								this.filterKunde = lAuftraegeSaveFilter.FilterKunde;
								this.filterRechnungsadresse = lAuftraegeSaveFilter.FilterRechnungsadresse;
								this.filterWarenlager = lAuftraegeSaveFilter.FilterWarenlager;
								this.filterZahlungsart = lAuftraegeSaveFilter.FilterZahlungsart;
								this.filterFirma = lAuftraegeSaveFilter.FilterFirma;
								// Replaces the initial true with whatever the list now reports,
								// including false.
								this.filterLieferantenBestand = lAuftraegeSaveFilter.FilterLieferantenBestand;

								//zeitfilter
								this.filterDatumsModus = lAuftraegeSaveFilter.FilterDatumsModus;
								this.filterDateSelected = lAuftraegeSaveFilter.FilterDateSelected;

								// Unlike the two date values above, these two are written back
								// into the next order list in showForm.
								this.filterZusatzinfo = lAuftraegeSaveFilter.FilterZusatzinfo;
								this.filterWMSFreigabe = lAuftraegeSaveFilter.FilterWMSFreigabe;

								break;

							// Pick-list keys; showForm stores a PicklistenVerwaltung under each of
							// them, so this cast matches.
							case "urlPackerlistManager_Versand_PicklistenBestätigt":
							case "Versand Picklisten - Neu":
							case "Picklisten - diese Woche":
							case "Picklisten - keine Artikel lagernd":
							case "Picklisten - mind. 1 Artikel lagernd":
							case "Picklisten - dringend":
							case "urlPackerlistManager_Versand_PicklistenBearbeitetAuftraege":

								//save filter
								melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung lPickliste = (melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung)openForms[actualFormIndex];
								// Pick-list filters are shared between the pick-list views and the
								// branch pick-list view. statusFilter is set only by the branch
								// view.
								this.artikelFilter = lPickliste.ArtikelFilter;
								this.auftragsFilter = lPickliste.AuftragsFilter;
								this.picklistenFilter = lPickliste.PicklistenFilter;
								this.warenlagerFilter = lPickliste.WarenlagerFilter;
								this.kundenFilter = lPickliste.KundenFilter;

								break;

							// The branch view saves the same five values as the pick-list views
							// plus statusFilter.
							case "urlPackerlistManager_Versand_PickerlistenFilialen":

								//save filter
								melveFen.Forms.Versand.Picklisten.PicklistenAuftraege lPicklisteFiliale = (melveFen.Forms.Versand.Picklisten.PicklistenAuftraege)openForms[actualFormIndex];
								this.artikelFilter = lPicklisteFiliale.ArtikelFilter;
								this.auftragsFilter = lPicklisteFiliale.AuftragsFilter;
								this.picklistenFilter = lPicklisteFiliale.PicklistenFilter;
								this.warenlagerFilter = lPicklisteFiliale.WarenlagerFilter;
								this.statusFilter = lPicklisteFiliale.StatusFilter;
								this.kundenFilter = lPicklisteFiliale.KundenFilter;

								break;
						}
					}
				}
			}

			//actual selected index
			this.actualFormIndex = e.Node.Name;

			//show form
			showForm();

			// Resets the highlight on the whole tree recursively before marking the new selection
			// gray. Otherwise earlier selections would stay highlighted.
			foreach (TreeNode iTreeNode in treeViewNavigation.Nodes)
				removeDeselectedElements_Sub(iTreeNode);

			// Marked after the reset above, so this node is the only gray one in the tree.
			e.Node.BackColor = Color.Gray;
		}

		#endregion Events

		#region Methods

		/// <summary>
		/// Makes the form fit as an embedded child: no minimum size, no border, not maximised.
		/// </summary>
		public void RemoveStyles()
		{
			this.MinimumSize = new Size(0, 0);
			this.WindowState = FormWindowState.Normal;
			this.FormBorderStyle = FormBorderStyle.None;
		}

		/// <summary>
		/// shows the form
		/// </summary>
		private void showForm()
		{
			// Layout of this form stays suspended while the panel's contents change; both the
			// early return and the end of the method call ResumeLayout once.
			this.SuspendLayout();

			if (string.IsNullOrEmpty(actualFormIndex))
			{
				// Balances the SuspendLayout above. Returning without it would leave this form's
				// layout suspended.
				this.ResumeLayout();
				return;
			}

			// Each case only builds or prepares the form for its key; adding it to the panel and
			// showing it happen after the switch.
			switch (actualFormIndex)
			{
				case "urlInformation_Versand_All":
				case "urlParticipation_Versand_All_ready":
				case "urlParticipation_Versand_All_partready":
				case "urlParticipation_Versand_All_possibledropshipping":
				case "urlParticipation_Versand_All_notready":
				case "urlParticipation_Versand_All_waitingonpurchase":
				case "urlInformation_versand_all_possiblecompletion":
				case "urlInformation_versand_all_notready":
				case "urlInformation_versand_all_waitingonpurchase":

					#region Versand_AufträgeAlle

					// Each entry gets its own Auftragsliste instance, and the list type is fixed
					// once at creation.
					if (!(openForms.ContainsKey(actualFormIndex)))
					{
						// Each of the nine keys passes one fixed AuftragslisteType to initialize,
						// so the type cannot change once the form is cached.
						Auftragsliste lAuftraege = new Auftragsliste();
						switch (actualFormIndex)
						{
							case "urlInformation_Versand_All":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.Alle, false);
								break;

							case "urlParticipation_Versand_All_ready":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.KategorieLieferbar, false);
								break;

							case "urlParticipation_Versand_All_partready":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.KomplettLieferbar, false);
								break;

							case "urlParticipation_Versand_All_possibledropshipping":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.Teillieferbar, false);
								break;

							case "urlParticipation_Versand_All_notready":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.DropshippingMoeglich, false);
								break;

							case "urlInformation_versand_all_possiblecompletion":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.KategorieNichtLieferbar, false);
								break;

							case "urlParticipation_Versand_All_waitingonpurchase":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.ZahlungErforderlich, false);
								break;

							case "urlInformation_versand_all_notready":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.NichtLieferbar, false);
								break;

							case "urlInformation_versand_all_waitingonpurchase":
								lAuftraege.initialize(Auftragsliste.AuftragslisteType.EinkaufErforderlich, false);
								break;
						}

						// The creation branch ends by storing the form under its key, so later
						// visits skip construction and only get the filter and show steps.
						lAuftraege.FormBorderStyle = FormBorderStyle.None;
						lAuftraege.WindowState = FormWindowState.Normal;
						lAuftraege.TopMost = false;
						// A Form has to be non-top-level before it can be added to
						// panelContent.Controls. The same four settings are repeated for every
						// embedded form below.
						lAuftraege.TopLevel = false;
						openForms.Add(actualFormIndex, lAuftraege);
					}

				// Runs on every visit, new or reused. On the very first visit the cached strings
				// are null, the ints 0, filterLieferantenBestand true and the two enum filters at
				// their defaults, so the list starts with those; after leaving one order list, the
				// next one receives its values.
				Auftragsliste lAuftragsliste = (Auftragsliste)openForms[actualFormIndex];
				// Automatic filter loading is switched off and the list view is suspended while
				// the saved filters are pushed in. loadFilters then applies them once before the
				// view resumes.
				lAuftragsliste.SuspendListView();
				lAuftragsliste.LoadFilters = false;

				lAuftragsliste.FilterAuftragsNummer = filterAuftragsNummer;
				lAuftragsliste.FilterLieferadresse = filterLieferadresse;
				lAuftragsliste.FilterArtikel = filterArtikel;
				lAuftragsliste.FilterKunde = filterKunde;
				lAuftragsliste.FilterRechnungsadresse = filterRechnungsadresse;
				lAuftragsliste.FilterWarenlager = filterWarenlager;
				lAuftragsliste.FilterZahlungsart = filterZahlungsart;
				lAuftragsliste.FilterLieferantenBestand = filterLieferantenBestand;
				lAuftragsliste.FilterFirma = filterFirma;
				lAuftragsliste.FilterZusatzinfo = filterZusatzinfo;
				lAuftragsliste.FilterWMSFreigabe = filterWMSFreigabe;

				lAuftragsliste.loadFilters();
				lAuftragsliste.ResumeListView();

				break;

				#endregion Versand_AufträgeAlle

				// The four delivery-note keys each get a LieferscheinListe with their own status
				// and receive no cached filters.
				case "urlPackerlistManager_Versand_PicklistenAlle":
					#region Versand Lieferscheine

					if (!openForms.ContainsKey(actualFormIndex))
					{
						// The constructor argument fixes which status this list shows for its
						// whole lifetime.
						openForms.Add(actualFormIndex, new LieferscheinListe(LieferscheinListe.VersandLieferscheinListeStatus.Alle));
						openForms[actualFormIndex].FormBorderStyle = FormBorderStyle.None;
						openForms[actualFormIndex].WindowState = FormWindowState.Normal;
						openForms[actualFormIndex].TopMost = false;
						openForms[actualFormIndex].TopLevel = false;
					}

					#endregion Versand Lieferscheine
					break;
				case "urlPackerlistManager_Versand_PicklistenOffen":
					#region Versand Lieferscheine

					if (!openForms.ContainsKey(actualFormIndex))
					{
						openForms.Add(actualFormIndex, new LieferscheinListe(LieferscheinListe.VersandLieferscheinListeStatus.Offen));
						openForms[actualFormIndex].FormBorderStyle = FormBorderStyle.None;
						openForms[actualFormIndex].WindowState = FormWindowState.Normal;
						openForms[actualFormIndex].TopMost = false;
						openForms[actualFormIndex].TopLevel = false;
					}

					#endregion Versand Lieferscheine
					break;

				// This key and the next are missing from the refresh list after the switch, so
				// revisiting them shows the list as it was left.
				case "urlPackerlistManager_Versand_PicklistenBearbeiten":
					#region Versand Lieferscheine

					if (!openForms.ContainsKey(actualFormIndex))
					{
						openForms.Add(actualFormIndex, new LieferscheinListe(LieferscheinListe.VersandLieferscheinListeStatus.Teilversendet));
						openForms[actualFormIndex].FormBorderStyle = FormBorderStyle.None;
						openForms[actualFormIndex].WindowState = FormWindowState.Normal;
						openForms[actualFormIndex].TopMost = false;
						openForms[actualFormIndex].TopLevel = false;
					}

					#endregion Versand Lieferscheine
					break;

				case "urlPackerlistManager_Versand_PicklistenFertig":
					#region Versand Lieferscheine

					if (!openForms.ContainsKey(actualFormIndex))
					{
						openForms.Add(actualFormIndex, new LieferscheinListe(LieferscheinListe.VersandLieferscheinListeStatus.Gesendet));
						openForms[actualFormIndex].FormBorderStyle = FormBorderStyle.None;
						openForms[actualFormIndex].WindowState = FormWindowState.Normal;
						openForms[actualFormIndex].TopMost = false;
						openForms[actualFormIndex].TopLevel = false;
					}

					#endregion Versand Lieferscheine
					break;

				// Five keys share FulfillmentAuftraege; four of them set a Status code on
				// creation, and no cached filters are passed in.
				case "urlPickerlistManager_Fulfillment_2_Picklisten":
				case "urlPickerlistManager_Picking_2_Picklisten":
				case "urlPickerlistManager_Confirming_2_Picklisten":
				case "urlPickerlistManager_Confirming_2_Orders":
				case "urlPickerlistManager_Fulfillment_2_Orders":

					#region Fulfillment

					if (!openForms.ContainsKey(actualFormIndex))
					{
						// Keys without a case below keep whatever Status the FulfillmentAuftraege
						// constructor sets. An existing form is only refreshed, not rebuilt.
						var fff = new melveFen.Forms.Fulfillment.FulfillmentAuftraege();

						switch (actualFormIndex)
						{
							case "urlPickerlistManager_Fulfillment_2_Picklisten":
								fff.Status = 1;
								break;
							case "urlPickerlistManager_Fulfillment_2_Orders":
								fff.Status = 30;
								break;
							case "urlPickerlistManager_Picking_2_Picklisten":
								fff.Status = 40;
								break;
							case "urlPickerlistManager_Confirming_2_Orders":
								fff.Status = 50;
								break;
						}

						fff.FormBorderStyle = FormBorderStyle.None;
						fff.WindowState = FormWindowState.Normal;
						fff.TopMost = false;
						fff.TopLevel = false;

						openForms.Add(actualFormIndex, fff);
					}
					else
					{
						// On a revisit the stored form reloads its list views instead of being
						// built again.
						melveFen.Forms.Fulfillment.FulfillmentAuftraege lAufliste = (melveFen.Forms.Fulfillment.FulfillmentAuftraege)openForms[actualFormIndex];
						lAufliste.refreshListViews();
					}

					#endregion Fulfillment
					break;
				// Created once and not reloaded on revisit, since this key is not in the refresh
				// list after the switch.
				case "urlInformation_Versand_ASJ":
					#region Versand Article Issue Journey

					if (!openForms.ContainsKey(actualFormIndex))
					{
						openForms.Add(actualFormIndex, new ArtikelAuslieferungsJournal());
						openForms[actualFormIndex].FormBorderStyle = FormBorderStyle.None;
						openForms[actualFormIndex].WindowState = FormWindowState.Normal;
						openForms[actualFormIndex].TopMost = false;
						openForms[actualFormIndex].TopLevel = false;
						((ArtikelAuslieferungsJournal)openForms[actualFormIndex]).Refresh();
					}

					#endregion Versand Article Issue Journey
					break;

				// Seven pick-list keys, each building a PicklistenVerwaltung: the first with the
				// parameterless constructor, the others with one picklist status each.
				case "urlPackerlistManager_Versand_PicklistenBestätigt":
				case "Versand Picklisten - Neu":
				case "Picklisten - diese Woche":
				case "Picklisten - keine Artikel lagernd":
				case "Picklisten - mind. 1 Artikel lagernd":
				case "Picklisten - dringend":
				case "urlPackerlistManager_Versand_PicklistenBearbeitetAuftraege":
					#region Versand Picklisten

					if (!openForms.ContainsKey(actualFormIndex))
					{
						Form lPicklistenForm = null;

						switch (actualFormIndex)
						{
							case "urlPackerlistManager_Versand_PicklistenBestätigt":
								lPicklistenForm = new melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung();
								break;
							case "Versand Picklisten - Neu":
								lPicklistenForm = new melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung(cylatroPicklistestatus.Status.Neu);
								break;
							case "Picklisten - diese Woche":
								lPicklistenForm = new melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung(cylatroPicklistestatus.Status.Offen);
								break;
							case "Picklisten - keine Artikel lagernd":
								lPicklistenForm = new melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung(cylatroPicklistestatus.Status.InBearbeitung);
								break;
							case "Picklisten - mind. 1 Artikel lagernd":
								lPicklistenForm = new melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung(cylatroPicklistestatus.Status.Fertig);
								break;
							case "Picklisten - dringend":
								lPicklistenForm = new melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung(cylatroPicklistestatus.Status.Bestaetigt);
								break;
							case "urlPackerlistManager_Versand_PicklistenBearbeitetAuftraege":
								lPicklistenForm = new melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung(cylatroPicklistestatus.Status.Abgeschlossen);
								break;
							case "urlPackerlistManager_Versand_PicklistenBestätigtAuftraege":
								lPicklistenForm = new melveFen.Forms.Versand.Picklisten.PicklistenAuftraege();
								break;
						}

						// The form is registered only if one was built for the key. The filter
						// block below then reads it back from openForms.
						if (lPicklistenForm != null)
						{
							lPicklistenForm.FormBorderStyle = FormBorderStyle.None;
							lPicklistenForm.WindowState = FormWindowState.Normal;
							lPicklistenForm.TopMost = false;
							lPicklistenForm.TopLevel = false;
							openForms.Add(actualFormIndex, lPicklistenForm);
						}
					}
					else
						((melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung)openForms[actualFormIndex]).refreshData();

					#region Picklisten Filter

					// The cached pick-list filters are written in on every visit, after any
					// refresh.
					melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung lPicklisteten = (melveFen.Forms.Versand.Picklisten.PicklistenVerwaltung)openForms[actualFormIndex];
					// statusFilter is left out here; only the branch view below receives it. The
					// five assignments are bracketed by SuspendListView and ResumeListView.
					lPicklisteten.SuspendListView();
					lPicklisteten.ArtikelFilter = artikelFilter;
					lPicklisteten.AuftragsFilter = auftragsFilter;
					lPicklisteten.PicklistenFilter = picklistenFilter;
					lPicklisteten.WarenlagerFilter = warenlagerFilter;
					lPicklisteten.KundenFilter = kundenFilter;
					lPicklisteten.ResumeListView();

					#endregion Picklisten Filter

					#endregion Versand Picklisten
					break;

				// The branch view is a PicklistenAuftraege that is refreshed on revisit and given
				// all six pick-list filters, statusFilter included.
				case "urlPackerlistManager_Versand_PickerlistenFilialen":
					#region Versand Picklisten - Filiale

					if (!openForms.ContainsKey(actualFormIndex))
					{
						openForms.Add(actualFormIndex, new melveFen.Forms.Versand.Picklisten.PicklistenAuftraege());
						openForms[actualFormIndex].FormBorderStyle = FormBorderStyle.None;
						openForms[actualFormIndex].WindowState = FormWindowState.Normal;
						openForms[actualFormIndex].TopMost = false;
						openForms[actualFormIndex].TopLevel = false;
					}
					else
					{
						((melveFen.Forms.Versand.Picklisten.PicklistenAuftraege)openForms[actualFormIndex]).refreshData();
					}

					#region Picklisten - Filiale - Filter

					melveFen.Forms.Versand.Picklisten.PicklistenAuftraege lPicklistenFiliale = (melveFen.Forms.Versand.Picklisten.PicklistenAuftraege)openForms[actualFormIndex];
					lPicklistenFiliale.SuspendListView();
					lPicklistenFiliale.ArtikelFilter = artikelFilter;
					lPicklistenFiliale.AuftragsFilter = auftragsFilter;
					lPicklistenFiliale.PicklistenFilter = picklistenFilter;
					lPicklistenFiliale.WarenlagerFilter = warenlagerFilter;
					lPicklistenFiliale.KundenFilter = kundenFilter;
					lPicklistenFiliale.StatusFilter = statusFilter;
					lPicklistenFiliale.ResumeListView();
					#endregion Picklisten - Filiale - Filter

					#endregion Versand Picklisten - Filiale
					break;

				default:

					break;

			}

			// Keys handled by the default case that have no stored form are skipped here, so
			// selecting them changes nothing in the panel.
			if ((openForms.ContainsKey(actualFormIndex)))
			{
				// Escape must not close an embedded form, because that would leave an empty slot
				// in the panel.
				if (openForms[actualFormIndex] is cylatroForm)
				{
					((cylatroForm)openForms[actualFormIndex]).CloseOnEscape = false;
				}

				// A form is added to the panel only once. On later visits, the entries listed
				// below reload their data through refreshData instead.
				if (!panelContent.Controls.Contains(openForms[actualFormIndex]))
				{
					try
					{
						// A failed add is swallowed, and the form is still shown and docked below.
						this.panelContent.Controls.Add(openForms[actualFormIndex]);
					}
					catch { }
				}
				else
				{
					// Only these eleven keys trigger refreshData on a revisit, which reloads the
					// stored form through IRefreshAble; the remaining forms keep the state they
					// were left in, apart from the reloads done inside the switch.
					switch (actualFormIndex)
					{
						case "urlInformation_Versand_All":
						case "urlParticipation_Versand_All_ready":
						case "urlParticipation_Versand_All_partready":
						case "urlParticipation_Versand_All_possibledropshipping":
						case "urlParticipation_Versand_All_notready":
						case "urlInformation_versand_all_possiblecompletion":
						case "urlParticipation_Versand_All_waitingonpurchase":
						case "urlInformation_versand_all_notready":
						case "urlInformation_versand_all_waitingonpurchase":
						case "urlPackerlistManager_Versand_PicklistenAlle":
						case "urlPackerlistManager_Versand_PicklistenOffen":
							// Reloads the form named by actualFormIndex, which at this point is
							// already the newly selected key.
							this.refreshData();
							break;
					}
				}

				// All embedded forms stay in the panel. Only the selected one is visible and in
				// front.
				foreach (var tmpControl in this.panelContent.Controls.Cast<Control>())
					tmpControl.Hide();

				(openForms[actualFormIndex]).Dock = DockStyle.Fill;
				(openForms[actualFormIndex]).BringToFront();
				(openForms[actualFormIndex]).Show();
			}

			// Balances the SuspendLayout at the top of the method.
			this.ResumeLayout();
		}

		#endregion Methods

		#region Private Methods

		/// <summary>
		/// Sets every node in the subtree white, depth first; the tree built here is at most three
		/// levels deep, so the recursion stays shallow.
		/// </summary>
		private void removeDeselectedElements_Sub(TreeNode pTreeNode)
		{
			pTreeNode.BackColor = Color.White;

			if (pTreeNode.Nodes.Count > 0)
			{
				foreach (TreeNode iTreeNode in pTreeNode.Nodes)
					this.removeDeselectedElements_Sub(iTreeNode);
			}
		}

		/// <summary>
		/// Each time the screen becomes visible it refreshes the current view. The first time, this
		/// also selects the first node if nothing is selected yet.
		/// </summary>
		private void Versandverwaltung_VisibleChanged(object sender, EventArgs e)
		{
			// Hiding the screen also raises VisibleChanged, but only the change to visible does
			// anything.
			if (this.Visible)
			{
				this.refreshData();
			}
		}

		#endregion Private Methods
	}
}
