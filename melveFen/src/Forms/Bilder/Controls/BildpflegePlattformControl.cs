/*
 * A user control holding a docked, checkbox platform list bound to a BindingList of view models.
 * Replacing that list raises DataSourceChanging before and DataSourceChanged after the assignment.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using privaNix;
using melveFen.Models.Bilder;

namespace melveFen.Forms.Bilder.Controls;

[ToolboxItem(false)]
public class BildpflegePlattformControl : cylatroUserControl
{
    private IContainer? components = null;
    private DataListView listViewPlattformen = null!;

    public BildpflegePlattformControl()
    {
        InitializeComponent();

        #pragma warning disable CS0612
        listViewPlattformen.CheckBoxes = true;
        #pragma warning restore CS0612
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public BindingList<BildpflegePlattformViewModel>? DataSource
    {
        // Yields null when the bound source is not a BindingList of this view-model type.
        get => listViewPlattformen.DataSource as BindingList<BildpflegePlattformViewModel>;
        set
        {
            // Reference comparison: assigning the list already bound raises no events.
            if (listViewPlattformen.DataSource != value)
            {
                RaiseDataSourceChanging();
                listViewPlattformen.DataSource = value;
                RaiseDataSourceChanged();
            }
        }
    }

    public event EventHandler? DataSourceChanging;

    public event EventHandler? DataSourceChanged;

    protected virtual void RaiseDataSourceChanged()
    {
        DataSourceChanged?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void RaiseDataSourceChanging()
    {
        DataSourceChanging?.Invoke(this, EventArgs.Empty);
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
        listViewPlattformen = new DataListView();
        SuspendLayout();
        // 
        // listViewPlattformen
        // 
        listViewPlattformen.AllowRearrangingDragAndDrop = false;
        listViewPlattformen.AutoSelectAddedItem = true;
        listViewPlattformen.AutoSelectFirstItem = true;
        listViewPlattformen.AutoSelectNextItemAfterRemoval = true;
        listViewPlattformen.CheckBoxes = false;
        listViewPlattformen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        listViewPlattformen.DataMember = string.Empty;
        listViewPlattformen.DataSource = null;
        listViewPlattformen.Dock = DockStyle.Fill;
        listViewPlattformen.EditCommand = null;
        listViewPlattformen.EmptyListMessage = "Keine Plattformen vorhanden.";
        listViewPlattformen.Filter = null;
        listViewPlattformen.InfoText = null;
        listViewPlattformen.IsLoading = false;
        listViewPlattformen.Location = new Point(0, 0);
        listViewPlattformen.MultiSelect = false;
        listViewPlattformen.Name = "listViewPlattformen";
        listViewPlattformen.RemoveCommand = null;
        listViewPlattformen.SelectedItem = null;
        listViewPlattformen.Size = new Size(488, 308);
        listViewPlattformen.TabIndex = 1;
        // 
        // BildpflegePlattformControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(listViewPlattformen);
        Name = "BildpflegePlattformControl";
        Size = new Size(488, 308);
        ResumeLayout(false);
    }
}
