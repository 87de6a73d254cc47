/*
 * Shows a modal dialog that lists warehouses in a database-backed virtual list view and lets the
 * user create, edit and delete them, or open related dialogs. The constructor builds the controls
 * first and then sets up the list's columns and SQL source. Handlers after that read the selected
 * row by its index and primary key. Create and edit open WarenLagerEdit modally and reload the
 * list only when it returns OK. Deletion passes several checks before it removes the dependent
 * records and then the warehouse row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using eus4fsUra60Dryv9b2;
using melveFen.Forms.Einstellungen.Lager;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
	public class WarenLagerVerwaltung : privaNix.cylatroDialog
	{
		/// <summary>
		/// InitializeComponent has to run before the header and list setup, because it creates
		/// those controls. The HelpUrl and TextImage set here replace the values that
		/// InitializeComponent assigned.
		/// </summary>
		public WarenLagerVerwaltung()
		{
			eljVCki4RCIphhpcFQ.ehFdbIBevspSFipajo.QKmleb1z8Erh2();
			InitializeComponent();
			dialogHeader.HelpUrl = eSTtrkpk2xnMmkLUTv.eHJNYN113(544658);
			dialogHeader.TextImage = mellaRel.Properties.Resources.down;
			InitListView();
			UpdateSelection();
		}

		private void InitListView()
		{
			// Replaces the designer's ListViewID of 1, and setListViewHeader below receives this
			// same value.
			listViewWarenlager.ListViewID = 32;
			listViewWarenlager.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Order;
			// The primary key and the SQL frame are registered before refreshData, which loads the
			// rows.
			listViewWarenlager.addSQLPK(eSTtrkpk2xnMmkLUTv.eHJNYN113(544844));
			listViewWarenlager.setSQLFrame(eSTtrkpk2xnMmkLUTv.eHJNYN113(544894));

			List<talteNor.cylatroListViewHeader> _header = new List<talteNor.cylatroListViewHeader>();
			// Four columns, 180, 70, 100 and 180 pixels wide, and none of them sortable.
			_header.Add(new talteNor.cylatroListViewHeader(1, 0, eSTtrkpk2xnMmkLUTv.eHJNYN113(545202), eSTtrkpk2xnMmkLUTv.eHJNYN113(545224)){ Size = 180, Sortable = false });
			_header.Add(new talteNor.cylatroListViewHeader(2, 1, eSTtrkpk2xnMmkLUTv.eHJNYN113(545262), eSTtrkpk2xnMmkLUTv.eHJNYN113(545288)){ Size = 70, Sortable = false });
			_header.Add(new talteNor.cylatroListViewHeader(3, 2, eSTtrkpk2xnMmkLUTv.eHJNYN113(545332), eSTtrkpk2xnMmkLUTv.eHJNYN113(545342)){ Size = 100, Sortable = false });
			_header.Add(new talteNor.cylatroListViewHeader(4, 3, eSTtrkpk2xnMmkLUTv.eHJNYN113(545378), eSTtrkpk2xnMmkLUTv.eHJNYN113(545406)){ Size = 180, Sortable = false });
			// The order is: headers are registered, the enabled set is generated, the headers are
			// shown, and only then is the data loaded.
			listViewWarenlager.setListViewHeader(_header, listViewWarenlager.ListViewID);
			listViewWarenlager.generateEnabledHeaders();
			listViewWarenlager.showHeaders();
			listViewWarenlager.refreshData();
		}

		/// <summary>
		/// The caller must make sure a row is selected, because SelectedIndices[0] throws when
		/// nothing is selected. int.Parse throws when the primary key text is not an integer.
		/// </summary>
		private int GetSelectedWarenlagerId()
		{
			int _SelectedIndex = listViewWarenlager.SelectedIndices[0];
			talteNor.cylatroDataRow _DataRow = listViewWarenlager.getDataRow(_SelectedIndex);
			return int.Parse(_DataRow.getPK());
		}

		/// <summary>
		/// Returns the text of the first data cell of the first selected row, with the same
		/// precondition as GetSelectedWarenlagerId.
		/// </summary>
		private string GetSelectedWarenlagerName()
		{
			int _SelectedIndex = listViewWarenlager.SelectedIndices[0];
			talteNor.cylatroDataRow _DataRow = listViewWarenlager.getDataRow(_SelectedIndex);
			return _DataRow.getDataCellList()[0].ToString();
		}

		private void UpdateSelection()
		{
			if (listViewWarenlager.SelectedIndices.Count > 0)
			{
				int _Position = listViewWarenlager.getHeaderSortByName(eSTtrkpk2xnMmkLUTv.eHJNYN113(545460));
				ListViewItem _lvi = listViewWarenlager.Items[listViewWarenlager.SelectedIndices[0]];
			}
		}

		/// <summary>
		/// Copies the Tag only when the clicked item is the menu's last item and the Tag is a
		/// non-empty string. An ExternalException from the clipboard is swallowed, so a failed copy
		/// has no effect.
		/// </summary>
		private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == contextMenuStrip.Items[contextMenuStrip.Items.Count - 1] && (string)e.ClickedItem.Tag != "" && (string)e.ClickedItem.Tag != null)
			{
				try
				{
					Clipboard.SetText((string)e.ClickedItem.Tag);
				}
				catch (ExternalException)
				{
				}
			}
		}

		/// <summary>
		/// When the menu closes, its last entry is removed if its text contains the given string,
		/// so that entry does not stay in the menu for the next opening.
		/// </summary>
		private void contextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			if (contextMenuStrip.Items[contextMenuStrip.Items.Count - 1].Text.Contains(eSTtrkpk2xnMmkLUTv.eHJNYN113(545482)))
			{
				contextMenuStrip.Items.RemoveAt(contextMenuStrip.Items.Count - 1);
			}
		}

		/// <summary>
		/// Reads the key from a named column and opens BrowserGen only when the key parses as an
		/// int. If it does not parse, nothing happens. If no row is selected, a message is shown
		/// instead.
		/// </summary>
		private void OpenBrowser_Click(object sender, EventArgs e)
		{
			if (listViewWarenlager.SelectedIndices.Count > 0)
			{
				talteNor.cylatroDataRow _jdr = listViewWarenlager.getDataRow(listViewWarenlager.SelectedIndices[0]);
				string _PK = _jdr.getPK(eSTtrkpk2xnMmkLUTv.eHJNYN113(545502));
				int ID = 0;
				if (int.TryParse(_PK, out ID))
				{
					Browser.BrowserGen _ArtikelCard = new Browser.BrowserGen(ID);
					((System.Windows.Forms.Form)_ArtikelCard).ShowDialog();
				}
			}
			else
			{
				System.Windows.Forms.MessageBoxButtons _buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.MessageBoxIcon _icon = System.Windows.Forms.MessageBoxIcon.Asterisk;
				privaNix.cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(545552), _buttons, _icon, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// An id of 0 is passed to the edit dialog for a new record. The using block disposes the
		/// dialog, and the list is reloaded only on OK.
		/// </summary>
		private void buttonNew_Click(object sender, EventArgs e)
		{
			using (WarenLagerEdit _WarenlagerEdin = new WarenLagerEdit(0))
			{
				_WarenlagerEdin.ShowDialog(this);
				if (_WarenlagerEdin.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					listViewWarenlager.refreshData();
				}
			}
		}

		/// <summary>
		/// The list is reloaded only when the edit dialog closes with OK. If no row is selected, a
		/// message is shown instead.
		/// </summary>
		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (listViewWarenlager.SelectedIndices.Count > 0)
			{
				using (WarenLagerEdit _WarenlagerEdin = new WarenLagerEdit(GetSelectedWarenlagerId()))
				{
					_WarenlagerEdin.ShowDialog();
					if (_WarenlagerEdin.DialogResult == DialogResult.OK)
					{
						listViewWarenlager.refreshData();
					}
				}
			}
			else
			{
				System.Windows.Forms.MessageBoxButtons _buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.MessageBoxIcon _icon = System.Windows.Forms.MessageBoxIcon.Asterisk;
				privaNix.cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(545714), _buttons, _icon, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Needs exactly one selected row. It loads every warehouse, the selected warehouse and a
		/// stock list that starts empty.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (listViewWarenlager.SelectedIndices.Count == 1)
			{
				int ID = GetSelectedWarenlagerId();
				prireTec.classes.solsaTec.cylatroWarenlagerList _WarenlagerListe = new prireTec.classes.solsaTec.cylatroWarenlagerList();
                _WarenlagerListe.getAllObjects();
				prireTec.classes.solsaTec.cylatroWarenlager _Warenlager = new prireTec.classes.solsaTec.cylatroWarenlager(ID);
				prireTec.classes.solsaTec.cylatroWarenlagerplatzartikelList _WarenlagerplatzartikelListe = new prireTec.classes.solsaTec.cylatroWarenlagerplatzartikelList();
				// WMS warehouses are refused with a message. Otherwise at least two warehouses
				// must have nLagerplatzVerwaltung == 0. For example, a count of 2 passes, while a
				// count of 1 shows a message.
				if (!_Warenlager.IstWMSLager)
				{
                    if (_WarenlagerListe.Count(w => w.nLagerplatzVerwaltung == 0) > 1)
					{
						_WarenlagerplatzartikelListe.fillByWarenlager(ID);
                        // Each fAnzahl is converted through double to decimal and added up to give
                        // the stock total for this warehouse.
                        decimal _bestand = _WarenlagerplatzartikelListe.Sum(a => (decimal)(double)a.fAnzahl);
						// && binds tighter than ||, so the test is (total <= 0 and the user
						// answers Yes) or (total > 0 and WarenlagerLoeschen returns OK). The two
						// parts exclude each other, so only one dialog appears. For example, a
						// total of 5 skips the Yes/No box and opens WarenlagerLoeschen.
						if (_bestand <= 0 && privaNix.cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(545848), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes || _bestand > 0 && new WarenlagerLoeschen(ID, _WarenlagerListe).ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							// The form is disabled while the deletes run. The fulfillment record
							// goes first, but only when its kWarenLager is positive. Then the
							// stock entries, then the storage places, and the warehouse row last.
							Enabled = false;
							prireTec.classes.solsaTec.cylatroWarenlagerfulfillmentdienstleister _Fulfillmentdienstleister = new prireTec.classes.solsaTec.cylatroWarenlagerfulfillmentdienstleister(ID);
							if (_Fulfillmentdienstleister.kWarenLager > 0)
							{
								_Fulfillmentdienstleister.deleteInDB();
							}
							_WarenlagerplatzartikelListe.deleteByWarenlager(ID);
							_Warenlager.WarenlagerPlaetze.deleteByWarenlager(ID);
							_Warenlager.deleteInDB();
							Enabled = true;
							// The list is reloaded before the confirmation box, so the deleted
							// warehouse is already gone from the list when the user sees it.
							listViewWarenlager.refreshData();
							privaNix.cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(545944), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
						}
					}
					else
					{
						privaNix.cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(545998), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					privaNix.cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(546100), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				privaNix.cylatroMessageBox.Show(eSTtrkpk2xnMmkLUTv.eHJNYN113(546182), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Works the same as the edit button, but this dialog gets this form as its owner.
		/// </summary>
		private void listViewWarenlager_DoubleClick(object sender, EventArgs e)
		{
			if (listViewWarenlager.SelectedIndices.Count > 0)
			{
				using (WarenLagerEdit _WarenlagerEdin = new WarenLagerEdit(GetSelectedWarenlagerId()))
				{
					_WarenlagerEdin.ShowDialog(this);
					if (_WarenlagerEdin.DialogResult == DialogResult.OK)
					{
						listViewWarenlager.refreshData();
					}
				}
			}
		}

		/// <summary>
		/// Enables delete for exactly one selected row, which matches the check in
		/// buttonDelete_Click.
		/// </summary>
		private void listViewWarenlager_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateSelection();
			buttonDelete.Enabled = listViewWarenlager.SelectedIndices.Count == 1;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void buttonAuslieferungsReihenfolge_Click(object sender, EventArgs e)
		{
			WarenLagerAuslieferungsReihenfolge _WarenlagerEdin = new WarenLagerAuslieferungsReihenfolge();
			_WarenlagerEdin.ShowDialog();
		}

		/// <summary>
		/// The Delete key calls the delete handler with null arguments. This works because that
		/// handler never reads sender or e.
		/// </summary>
		private void listViewWarenlager_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (listViewWarenlager.SelectedIndices.Count == 1 && e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				buttonDelete_Click(null, null);
			}
		}

		private void dialogFooter_ClickedCancel(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// This container owns contextMenuStrip, and Dispose releases both through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private privaNix.cylatroDialogHeader dialogHeader;
		private talteNor.cylatroListView listViewWarenlager;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.Panel panelList;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonAuslieferungsReihenfolge;
		private System.Windows.Forms.Panel panelButtons;
		private privaNix.cylatroDialogFooter dialogFooter;

        /// <summary>
        /// Layout is suspended while the controls are configured. The table has three rows: the
        /// list panel fills the remaining height, the buttons get 30 px and the footer gets 42 px.
        /// The list runs in virtual, database-backed details mode, and all event handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WarenLagerVerwaltung));
			dialogHeader = new privaNix.cylatroDialogHeader();
			listViewWarenlager = new talteNor.cylatroListView();
			contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
			tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			panelList = new System.Windows.Forms.Panel();
			panelButtons = new System.Windows.Forms.Panel();
			buttonAuslieferungsReihenfolge = new System.Windows.Forms.Button();
			buttonEdit = new System.Windows.Forms.Button();
			buttonDelete = new System.Windows.Forms.Button();
			buttonNew = new System.Windows.Forms.Button();
			dialogFooter = new privaNix.cylatroDialogFooter();
			tableLayoutPanel.SuspendLayout();
			panelList.SuspendLayout();
			panelButtons.SuspendLayout();
			SuspendLayout();
			dialogHeader.BackColor = Color.White;
			dialogHeader.Description = eSTtrkpk2xnMmkLUTv.eHJNYN113(543952);
			dialogHeader.Dock = DockStyle.Top;
			dialogHeader.HelpImage = null;
			dialogHeader.HelpText = eSTtrkpk2xnMmkLUTv.eHJNYN113(544016);
			dialogHeader.HelpUrl = "";
			dialogHeader.Location = new Point(0, 0);
			dialogHeader.Margin = new Padding(0);
			dialogHeader.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544030);
			dialogHeader.Size = new Size(686, 50);
			dialogHeader.TabIndex = 0;
			dialogHeader.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(544052);
			dialogHeader.TextImage = melveFen.Properties.Resources.Wawi_Wareneingang2;
			dialogHeader.TextResourceName = "";
			listViewWarenlager.AllowColumnReorder = true;
			listViewWarenlager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listViewWarenlager.AutoresizeLastColumn = false;
			listViewWarenlager.ColorsAvailable = null;
			listViewWarenlager.ColorsEnabled = null;
			listViewWarenlager.ContextMenuStrip = contextMenuStrip;
			listViewWarenlager.DoubleClickActivation = false;
			listViewWarenlager.EditierbareTextBoxOhneEvent = false;
			listViewWarenlager.FullRowSelect = true;
			listViewWarenlager.GridLines = true;
			listViewWarenlager.HideSelection = false;
			listViewWarenlager.ListViewID = 1;
			listViewWarenlager.Location = new Point(0, 3);
			listViewWarenlager.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544086);
			listViewWarenlager.OptSQL = null;
			listViewWarenlager.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Alt;
			listViewWarenlager.Size = new Size(680, 315);
			listViewWarenlager.SQLFrame = null;
			listViewWarenlager.SummaryControl = null;
			listViewWarenlager.TabIndex = 0;
			listViewWarenlager.URLtoHelp = "";
			listViewWarenlager.UseCompatibleStateImageBehavior = false;
			listViewWarenlager.UseCopyContextMenu = false;
			listViewWarenlager.UseDatabase = true;
			listViewWarenlager.View = View.Details;
			listViewWarenlager.VirtualMode = true;
			listViewWarenlager.VisibleRows = 60;
			listViewWarenlager.SelectedIndexChanged += new EventHandler(listViewWarenlager_SelectedIndexChanged);
			listViewWarenlager.DoubleClick += new EventHandler(listViewWarenlager_DoubleClick);
			listViewWarenlager.KeyDown += new KeyEventHandler(listViewWarenlager_KeyDown);
			contextMenuStrip.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544104);
			contextMenuStrip.Size = new Size(61, 4);
			contextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(contextMenuStrip_Closed);
			contextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip_ItemClicked);
			tableLayoutPanel.ColumnCount = 1;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			tableLayoutPanel.Controls.Add(panelList, 0, 0);
			tableLayoutPanel.Controls.Add(panelButtons, 0, 1);
			tableLayoutPanel.Controls.Add(dialogFooter, 0, 2);
			tableLayoutPanel.Dock = DockStyle.Fill;
			tableLayoutPanel.Location = new Point(0, 50);
			tableLayoutPanel.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544142);
			tableLayoutPanel.RowCount = 3;
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 42f));
			tableLayoutPanel.Size = new Size(686, 396);
			tableLayoutPanel.TabIndex = 2;
			panelList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panelList.BackColor = Color.White;
			panelList.Controls.Add(listViewWarenlager);
			panelList.Location = new Point(3, 3);
			panelList.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544180);
			panelList.Size = new Size(680, 318);
			panelList.TabIndex = 3;
			panelButtons.Controls.Add(buttonAuslieferungsReihenfolge);
			panelButtons.Controls.Add(buttonEdit);
			panelButtons.Controls.Add(buttonDelete);
			panelButtons.Controls.Add(buttonNew);
			panelButtons.Dock = DockStyle.Fill;
			panelButtons.Location = new Point(3, 327);
			panelButtons.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544196);
			panelButtons.Size = new Size(680, 24);
			panelButtons.TabIndex = 4;
			buttonAuslieferungsReihenfolge.BackColor = SystemColors.Control;
			buttonAuslieferungsReihenfolge.ImageAlign = ContentAlignment.BottomLeft;
			buttonAuslieferungsReihenfolge.Location = new Point(231, 1);
			buttonAuslieferungsReihenfolge.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544212);
			buttonAuslieferungsReihenfolge.Size = new Size(196, 23);
			buttonAuslieferungsReihenfolge.TabIndex = 110;
			buttonAuslieferungsReihenfolge.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(544258);
			buttonAuslieferungsReihenfolge.UseVisualStyleBackColor = true;
			buttonAuslieferungsReihenfolge.Click += new EventHandler(buttonAuslieferungsReihenfolge_Click);
			buttonEdit.BackColor = SystemColors.Control;
			buttonEdit.ImageAlign = ContentAlignment.BottomLeft;
			buttonEdit.Location = new Point(79, 1);
			buttonEdit.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544328);
			buttonEdit.Size = new Size(75, 23);
			buttonEdit.TabIndex = 108;
			buttonEdit.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(544346);
			buttonEdit.UseVisualStyleBackColor = true;
			buttonEdit.Click += new EventHandler(buttonEdit_Click);
			buttonDelete.BackColor = SystemColors.Control;
			buttonDelete.ImageAlign = ContentAlignment.BottomLeft;
			buttonDelete.Location = new Point(160, 1);
			buttonDelete.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544372);
			buttonDelete.Size = new Size(65, 23);
			buttonDelete.TabIndex = 109;
			buttonDelete.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(544394);
			buttonDelete.UseVisualStyleBackColor = true;
			buttonDelete.Click += new EventHandler(buttonDelete_Click);
			buttonNew.BackColor = SystemColors.Control;
			buttonNew.ImageAlign = ContentAlignment.BottomLeft;
			buttonNew.Location = new Point(0, 1);
			buttonNew.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544414);
			buttonNew.Size = new Size(73, 23);
			buttonNew.TabIndex = 107;
			buttonNew.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(544430);
			buttonNew.UseVisualStyleBackColor = true;
			buttonNew.Click += new EventHandler(buttonNew_Click);
			dialogFooter.BackColor = SystemColors.Control;
			dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject(eSTtrkpk2xnMmkLUTv.eHJNYN113(544456)));
			dialogFooter.Dock = DockStyle.Fill;
			dialogFooter.Location = new Point(3, 357);
			dialogFooter.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544508);
			dialogFooter.Size = new Size(680, 36);
			dialogFooter.TabIndex = 5;
			dialogFooter.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(544544);
			dialogFooter.ClickedCancel += new EventHandler(dialogFooter_ClickedCancel);
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(686, 446);
			Controls.Add(tableLayoutPanel);
			Controls.Add(dialogHeader);
			MinimumSize = new Size(480, 360);
			Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(544580);
			Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(544624);
			tableLayoutPanel.ResumeLayout(false);
			panelList.ResumeLayout(false);
			panelButtons.ResumeLayout(false);
			ResumeLayout(false);
		}
    }
}
