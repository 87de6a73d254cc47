/*
 * A WinForms user control wraps a DataListView of ArtikelbilderAuswahlViewModel items and exposes
 * its list as DataSource. It keeps a SelectedItems copy in step with the list view. SelectAll and
 * SelectPk change the selection from code. Changes made by the user go through the selection
 * handler, which also raises SelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using prireTec.classes.Models.Bilder;
using CYLATRO.Wawi.Contracts;
using static melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Variationen;

[ToolboxItem(false)]
public class ArtikelbilderListeControl : cylatroUserControl, ILocalizable
{
	public EventHandler SelectedIndexChanged;
	
	public List<ArtikelbilderAuswahlViewModel> SelectedItems;
	
	private readonly TypedDataListView<ArtikelbilderAuswahlViewModel> _typedListView;
	
	private IContainer components;
	
	private DataListView listView;
	
	public ArtikelbilderListeControl()
	{
		InitializeComponent();
		InitializeLocalizations();
		
		// The typed wrapper is only created outside design mode, and every member that reads
		// _typedListView relies on it.
		if (DesignMode)
		{
			return;
		}
	
		_typedListView = new TypedDataListView<ArtikelbilderAuswahlViewModel>(listView);
	}
	
	public void SelectAll()
	{
		// DataSource is also null when the list view holds a source that is not a
		// List<ArtikelbilderAuswahlViewModel>, and then nothing is selected.
		if (DataSource != null)
		{
			listView.SelectedItems.Clear();
			listView.SelectedItems.AddRange(DataSource);
			SelectedItems = _typedListView.SelectedItems.ToList();
		}
	}
	
	public void SelectPk(int selectPk)
	{
		if (DataSource != null)
		{
			// The first item whose InterneArtikelbildPlattformNummer matches is used; if none
			// matches, the current selection is left as it is.
			ArtikelbilderAuswahlViewModel item = DataSource.Where(a => a.Artikelbild.InterneArtikelbildPlattformNummer == selectPk).FirstOrDefault();
			
			if (item != null)
			{
				listView.SelectedItems.Clear();
				listView.SelectedItems.Add(item);
				SelectedItems = _typedListView.SelectedItems.ToList();
			}
		}
	}
	
	private void listView_SelectionChanged(object sender, EventArgs e)
	{
		SelectedItems = _typedListView.SelectedItems.ToList();
		// The sender passed on is the selected view model, or null, not this control.
		SelectedIndexChanged?.Invoke(_typedListView.SelectedItem, EventArgs.Empty);
	}
	
	[Browsable(true)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool MultiSelect
	{
		get => listView.MultiSelect;
		set => listView.MultiSelect = value;
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public List<ArtikelbilderAuswahlViewModel> DataSource
	{
		get => listView.DataSource as List<ArtikelbilderAuswahlViewModel>;
		set => listView.DataSource = value;
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public IBild SelectedArtikelbild
	{
		// Null when nothing is selected; otherwise the Bild of the selected item's Artikelbild.
		get => _typedListView.SelectedItem != null ? _typedListView.SelectedItem.Artikelbild.Bild : null;
	}

	public void InitializeLocalizations()
	{
		// The constructor runs this after InitializeComponent, so this resource text replaces the
		// literal empty-list message set there.
		listView.EmptyListMessage = TabVarKombis_Bildvorschau_Tabelle_Wasserzeichen_WennLeer;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		listView = new DataListView();
		SuspendLayout();
		// 
		// listView
		// 
		listView.AutoSelectAddedItem = true;
		listView.AutoSelectFirstItem = true;
		listView.AutoSelectNextItemAfterRemoval = true;
		listView.CheckBoxes = false;
		listView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
		listView.DataMember = string.Empty;
		listView.DataSource = null;
		listView.Dock = DockStyle.Fill;
		listView.EmptyListMessage = "Keine Artikelbilder vorhanden.";
		listView.Filter = null;
		listView.InfoText = null;
		listView.IsLoading = false;
		listView.Location = new Point(0, 0);
		listView.MultiSelect = true;
		listView.Name = "listView";
		listView.SelectedItem = null;
		listView.Size = new Size(656, 585);
		listView.TabIndex = 4;
		listView.SelectionChanged += listView_SelectionChanged;
		// 
		// ArtikelbilderListeControl
		// 
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(listView);
		Name = "ArtikelbilderListeControl";
		Size = new Size(656, 585);
		ResumeLayout(false);
	}
}
