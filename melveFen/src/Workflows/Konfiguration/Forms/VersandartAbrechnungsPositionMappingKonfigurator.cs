/*
 * A WinForms dialog that lists shipping-method-to-article mappings from a caller-supplied
 * BindingList and offers add, remove, Save and Close. Adding and removing go through the AddRow
 * and RemoveMapping actions bound to the two buttons. Each selection change sets RemoveMapping's
 * enabled state and its element to the selected items. Save closes with DialogResult.OK and Close
 * with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Common.Forms.ListView;
using talteNor.Actions;
using privaNix;

namespace melveFen.Workflows.Konfiguration.Forms;

public class VersandartAbrechnungsPositionMappingKonfigurator : talteNor.cylatroForm.cylatroForm
{
    private readonly TypedDataListView<VersandartArtikelMapping> _mappingList;

    private IContainer components;
    private cylatroDialogFooter df;
    private melveFen.WPF.DialogHeader.DialogHeader dialogHeader1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private DataListView dataListView1;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnRemove;
    
    public VersandartAbrechnungsPositionMappingKonfigurator()
    {
        InitializeComponent();

        // This must run before the getButton calls below, because it clears the footer's buttons
        // and adds the Save and Close items those calls look up.
        InitializeFooterButtons();
        df.getButton(cylatroFooterType.Save).TabIndex = 0;
        df.getButton(cylatroFooterType.Save).DialogResult = System.Windows.Forms.DialogResult.OK;

        df.getButton(cylatroFooterType.Close).TabIndex = 1;
        df.getButton(cylatroFooterType.Close).DialogResult = System.Windows.Forms.DialogResult.Cancel;

        _mappingList = new TypedDataListView<VersandartArtikelMapping>(dataListView1);
        dataListView1.SelectionChanged += DataListView1_SelectionChanged;

        AddRow = new SimpleAction();
        RemoveMapping = new ElementAction<IEnumerable<VersandartArtikelMapping>>();

        AddRow.Bind(btnAdd);
        RemoveMapping.Bind(btnRemove);
    }

    internal ElementAction<IEnumerable<VersandartArtikelMapping>> RemoveMapping { get; private set; }
    internal SimpleAction AddRow { get; private set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal BindingList<VersandartArtikelMapping> DataSource
    {
        // The cast expects the source to have been set through this property; a null source stays
        // null.
        get => (BindingList<VersandartArtikelMapping>)_mappingList.DataSource;
        set => _mappingList.DataSource = value;
    }

    private void DataListView1_SelectionChanged(object sender, EventArgs e)
    {
        // An empty selection disables the action, so Element is set to the selection with or
        // without items.
        RemoveMapping.Enabled = _mappingList.SelectedItems.Any();
        RemoveMapping.Element = _mappingList.SelectedItems;
    }

    private void InitializeFooterButtons()
    {
        df.Buttons.Clear();

        df.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save, Name = "&Speichern" });
        df.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Close });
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(VersandartAbrechnungsPositionMappingKonfigurator));
        df = new cylatroDialogFooter();
        dialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        dataListView1 = new DataListView();
        btnAdd = new System.Windows.Forms.Button();
        btnRemove = new System.Windows.Forms.Button();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // df
        // 
        df.BackColor = System.Drawing.SystemColors.Control;
        df.Dock = System.Windows.Forms.DockStyle.Bottom;
        df.Location = new System.Drawing.Point(0, 357);
        df.Name = "df";
        df.Size = new System.Drawing.Size(633, 42);
        df.TabIndex = 2;
        df.Text = "cylatroDialogFooter1";
        // 
        // dialogHeader1
        // 
        dialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
        dialogHeader1.HeaderDescription = "Hier legen Sie fest, welcher Artikel als Versandkosten pro Paket in Ihre Abrechnung übernommen werden soll.";
        dialogHeader1.HeaderTitle = "Abrechnungspositionen für Versandkosten konfigurieren";
        dialogHeader1.HotlinkTitle = string.Empty;
        dialogHeader1.HotlinkUrl = null;
        dialogHeader1.IconImage = null;
        dialogHeader1.Location = new System.Drawing.Point(0, 0);
        dialogHeader1.MaximumSize = new System.Drawing.Size(4000, 50);
        dialogHeader1.Name = "dialogHeader1";
        dialogHeader1.Size = new System.Drawing.Size(633, 50);
        dialogHeader1.TabIndex = 3;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 4;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(dataListView1, 0, 0);
        tableLayoutPanel1.Controls.Add(btnAdd, 0, 1);
        tableLayoutPanel1.Controls.Add(btnRemove, 1, 1);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(633, 307);
        tableLayoutPanel1.TabIndex = 4;
        // 
        // dataListView1
        // 
        dataListView1.AllowRearrangingDragAndDrop = false;
        dataListView1.AutoSelectAddedItem = true;
        dataListView1.AutoSelectFirstItem = true;
        dataListView1.AutoSelectNextItemAfterRemoval = true;
        dataListView1.CheckBoxes = false;
        dataListView1.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        tableLayoutPanel1.SetColumnSpan(dataListView1, 4);
        dataListView1.DataMember = string.Empty;
        dataListView1.DataSource = null;
        dataListView1.Dock = System.Windows.Forms.DockStyle.Fill;
        dataListView1.EditCommand = null;
        dataListView1.EmptyListMessage = "Keine Einträge vorhanden.";
        dataListView1.Filter = null;
        dataListView1.InfoText = null;
        dataListView1.IsLoading = false;
        dataListView1.Location = new System.Drawing.Point(3, 3);
        dataListView1.MultiSelect = true;
        dataListView1.Name = "dataListView1";
        dataListView1.RemoveCommand = null;
        dataListView1.SelectedItem = null;
        dataListView1.Size = new System.Drawing.Size(627, 272);
        dataListView1.TabIndex = 0;
        // 
        // btnAdd
        // 
        btnAdd.AutoSize = true;
        btnAdd.Location = new System.Drawing.Point(3, 281);
        btnAdd.Name = "btnAdd";
        btnAdd.Size = new System.Drawing.Size(75, 23);
        btnAdd.TabIndex = 1;
        btnAdd.Text = "Hinzufügen";
        btnAdd.UseVisualStyleBackColor = true;
        // 
        // btnRemove
        // 
        btnRemove.AutoSize = true;
        btnRemove.Location = new System.Drawing.Point(84, 281);
        btnRemove.Name = "btnRemove";
        btnRemove.Size = new System.Drawing.Size(109, 23);
        btnRemove.TabIndex = 2;
        btnRemove.Text = "Löschen";
        btnRemove.UseVisualStyleBackColor = true;
        // 
        // VersandartAbrechnungsPositionMappingKonfigurator
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(633, 399);
        Controls.Add(tableLayoutPanel1);
        Controls.Add(dialogHeader1);
        Controls.Add(df);
        Name = "VersandartAbrechnungsPositionMappingKonfigurator";
        Text = "Admin: Workflows";
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
    }
}
