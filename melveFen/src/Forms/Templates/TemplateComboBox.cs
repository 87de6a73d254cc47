/*
 * Shows a drop-down of template entries next to a button that opens a template editor for the
 * selected entry when that entry is editable. The bound Value is the selected entry's template
 * text. Setting Value picks the entry with exactly that text; otherwise it stores the text into
 * the first editable entry. RenderData and Renderer are passed straight to the editor dialog, and
 * both selection changes and confirmed edits raise ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Templates;
using prireTec.Templates.Renderer;

namespace melveFen.Forms.Templates;

[ToolboxItem(false)]
public sealed class TemplateComboBox : cylatroUserControl, IBindableControl<string>
{
    private readonly TemplateEditorDialog _templateEditorDialog;

    private IEnumerable<TemplateComboBoxItem>? _dataSource;

    private IRenderData? _renderData;

    /// <summary>
    ///     Initializes a new instance of the <see cref="TemplateComboBox" /> class.
    /// </summary>
    public TemplateComboBox()
    {
        InitializeComponent();

        // Added to a container created here if the designer made none, so Dispose releases the
        // dialog with the control.
        _templateEditorDialog = new TemplateEditorDialog();

        components ??= new Container();
        components.Add(_templateEditorDialog);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IRenderData? RenderData
    {
        get => _renderData;
        set
        {
            _renderData = value;
            if (_templateEditorDialog != null)
            {
                _templateEditorDialog.RenderData = value;
            }
        }
    }

    #region Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IEnumerable<TemplateComboBoxItem>? DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            if (value != null)
            {
                // Wrapping the sequence in a BindingSource lets the combo list it, with each entry
                // shown by its Name.
                cmbItems.DataSource = new BindingSource(value, null);
                cmbItems.DisplayMember = nameof(TemplateComboBoxItem.Name);
            }
            else
            {
                cmbItems.DataSource = null;
            }

            // Replacing the list can change the selection, so the edit button state is recomputed.
            RefreshControlStatus();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public TemplateComboBoxItem? SelectedItem
    {
        get => (TemplateComboBoxItem?)cmbItems.SelectedItem;
        set
        {
            // Setting the combo selection raises ValueChanged through
            // cmbItems_SelectedIndexChanged only when the selected index actually changes.
            cmbItems.SelectedItem = value;
            RefreshControlStatus();
        }
    }

    #endregion Properties

    #region Properties - IBindableControl

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public string? Value
    {
        get => SelectedItem?.Value;
        set
        {
            if (value == null)
            {
                SelectedItem = null;
                return;
            }

            // An exact, case-sensitive match on the template text wins first.
            var candidate = DataSource?.FirstOrDefault(candidate => string.Equals(candidate.Value, value, StringComparison.Ordinal));

            if (candidate != null)
            {
                SelectedItem = candidate;
                return;
            }

            // With no match, the first editable entry takes the text as its new Value. For
            // example, with entries Standard (read-only) and Custom (editable), setting an unknown
            // text writes it into Custom and selects Custom. This changes the entry in the data
            // source itself.
            candidate = DataSource?.FirstOrDefault(candidate => !candidate.IsReadOnly);

            if (candidate != null)
            {
                candidate.Value = value;
                SelectedItem = candidate;
                return;
            }

            // With no data source or no editable entry, the selection is cleared.
            SelectedItem = null;
        }
    }

    #endregion Properties - IBindableControl

    #region Bindable Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Func<IRenderData?, string?, string?> Renderer
    {
        get => _templateEditorDialog.Renderer;
        set => _templateEditorDialog.Renderer = value;
    }

    #endregion Bindable Properties

    #region Events

    public event EventHandler<EventArgs>? ValueChanged;

    private void OnValueChanged()
    {
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion Events

    #region Event handling

    private void cmbItems_SelectedIndexChanged(object? sender, EventArgs e)
    {
        RefreshControlStatus();
        OnValueChanged();
    }

    private void RefreshControlStatus()
    {
        // The button is enabled only for a selected editable entry, which btnEdit_Click relies on
        // when it dereferences SelectedItem without a check.
        btnEdit.Enabled = SelectedItem != null && !SelectedItem.IsReadOnly;
    }

    private void btnEdit_Click(object? sender, EventArgs e)
    {
        _templateEditorDialog.Content = SelectedItem!.Value;
        // A confirmed edit does not move the selection, so ValueChanged is raised here directly;
        // cancelling leaves the entry unchanged.
        if (_templateEditorDialog.ShowDialog() == DialogResult.OK)
        {
            SelectedItem.Value = _templateEditorDialog.Content;
            OnValueChanged();
        }
    }

    #endregion Event handling

    #region Component Designer generated code

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private IContainer? components;

    private TableLayoutPanel tlpMain = null!;

    private ComboBox cmbItems = null!;

    private Button btnEdit = null!;

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The combo sits in the middle of three rows, between two 50% rows that center it vertically,
    /// while the edit button spans all three rows.
    /// </summary>
    private void InitializeComponent()
    {
        tlpMain = new System.Windows.Forms.TableLayoutPanel();
        cmbItems = new System.Windows.Forms.ComboBox();
        btnEdit = new System.Windows.Forms.Button();
        tlpMain.SuspendLayout();
        SuspendLayout();
        //
        // tlpMain
        //
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 2;
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tlpMain.Controls.Add(cmbItems, 0, 1);
        tlpMain.Controls.Add(btnEdit, 1, 0);
        tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpMain.Location = new System.Drawing.Point(0, 0);
        tlpMain.Margin = new System.Windows.Forms.Padding(0);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 3;
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpMain.Size = new System.Drawing.Size(654, 30);
        tlpMain.TabIndex = 0;
        //
        // cmbItems
        //
        cmbItems.Dock = System.Windows.Forms.DockStyle.Fill;
        cmbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbItems.FormattingEnabled = true;
        cmbItems.Location = new System.Drawing.Point(0, 2);
        cmbItems.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        cmbItems.Name = "cmbItems";
        cmbItems.Size = new System.Drawing.Size(622, 24);
        cmbItems.TabIndex = 0;
        cmbItems.SelectedIndexChanged += cmbItems_SelectedIndexChanged;
        //
        // btnEdit
        //
        btnEdit.AutoSize = true;
        btnEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        btnEdit.Location = new System.Drawing.Point(628, 0);
        btnEdit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
        btnEdit.Name = "btnEdit";
        tlpMain.SetRowSpan(btnEdit, 3);
        btnEdit.Size = new System.Drawing.Size(26, 30);
        btnEdit.TabIndex = 1;
        btnEdit.Text = "…";
        btnEdit.UseVisualStyleBackColor = true;
        btnEdit.Click += btnEdit_Click;
        //
        // TemplateComboBox
        //
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Name = "TemplateComboBox";
        Size = new System.Drawing.Size(654, 30);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion Component Designer generated code
}
