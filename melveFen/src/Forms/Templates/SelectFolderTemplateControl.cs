/*
 * Lets the user pick a folder by typing it or by browsing with a folder dialog. The text box holds
 * the selected path, so SelectedPath, the bound Value and the dialog's starting folder all share
 * its text. Folders chosen through the dialog go into a history that feeds the text box's
 * autocomplete. That history is saved and restored through the layout Data property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using privaNix;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using melveFen.Forms.Templates.TemplateEditor;

namespace melveFen.Forms.Templates;

[ToolboxItem(false)]
public class SelectFolderTemplateControl : cylatroUserControl, ILayoutSerializableByData<SelectFolderTemplateControl.SerializationData>, IBindableControl<string>
{
    /// <summary>
    /// Shared by autocomplete and layout serialization; only folders chosen through the dialog are
    /// added, never typed ones.
    /// </summary>
    private readonly AutoCompleteStringCollection _history = [];

    private readonly TemplateFolderDialog _templateFolderDialog = new();

    /// <summary>
    ///     Initializes a new instance of the <see cref="SelectFolderTemplateControl" /> class.
    /// </summary>
    public SelectFolderTemplateControl()
    {
        InitializeComponent();

        // The designer code creates no container, so one is made here; adding the dialog to it
        // lets Dispose release the dialog together with the control.
        components ??= new Container();
        components.Add(_templateFolderDialog);

        txtFolderName.AutoCompleteCustomSource = _history;
        txtFolderName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        txtFolderName.AutoCompleteSource = AutoCompleteSource.CustomSource;
        // Starts on the desktop folder until a binding or the user sets another path.
        SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        RootFolder = Environment.SpecialFolder.MyComputer;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SelectedPath
    {
        get => txtFolderName.Text;
        set => txtFolderName.Text = value;
    }

    [DefaultValue(Environment.SpecialFolder.MyComputer)]
    public Environment.SpecialFolder RootFolder
    {
        get => _templateFolderDialog.RootFolder;
        set => _templateFolderDialog.RootFolder = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Description
    {
        get => _templateFolderDialog.Description;
        set => _templateFolderDialog.Description = value;
    }

    /// <summary>
    /// Returns a copy, so changing the array does not change the history.
    /// </summary>
    public string[] History => [.. _history.Cast<string>()];

    #region ILayoutSerializableByData<Data> Implementation

    SerializationData ILayoutSerializableByData<SerializationData>.Data
    {
        get => new()
        {
            History = [.. _history.Cast<string>()]
        };
        set
        {
            // A null record leaves the current history untouched.
            if (value == null)
            {
                return;
            }

            // Clearing first makes the stored list replace the history instead of merging with it.
            _history.Clear();
            _history.AddRange(value.History);
        }
    }

    #endregion ILayoutSerializableByData<Data> Implementation

    #region Binding - implementation

    string IBindableControl<string>.Value
    {
        get => SelectedPath;
        set => SelectedPath = value;
    }

    #endregion Binding - implementation

    #region Events

    public event EventHandler<EventArgs>? ValueChanged;

    protected virtual void OnValueChanged()
    {
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion Events

    #region Event handling

    private void btnDurchsuchen_Click(object? sender, EventArgs e)
    {
        // The dialog opens at whatever path the text box currently shows.
        _templateFolderDialog.SelectedPath = SelectedPath;
        // On cancel nothing changes and no event is raised.
        if (_templateFolderDialog.ShowDialog() == DialogResult.OK)
        {
            SelectedPath = _templateFolderDialog.SelectedPath;
            AddToHistory(SelectedPath);
            OnValueChanged();
        }
    }

    private void AddToHistory(string value)
    {
        // Comparison is exact and case-sensitive, so two spellings of one folder that differ only
        // in case are both kept.
        if (!_history.Cast<string>().Contains(value))
        {
            _history.Add(value);
        }
    }

    /// <summary>
    /// Raises ValueChanged each time the text box validates, even if its text is unchanged;
    /// validation is never cancelled.
    /// </summary>
    private void txtFileName_Validating(object? sender, CancelEventArgs e)
    {
        OnValueChanged();
    }

    #endregion Event handling

    #region Component Designer generated code

    private IContainer? components;

    private Button btnDurchsuchen = null!;

    private TableLayoutPanel tlpMain = null!;

    private TextBox txtFolderName = null!;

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
        tlpMain = new System.Windows.Forms.TableLayoutPanel();
        txtFolderName = new System.Windows.Forms.TextBox();
        btnDurchsuchen = new System.Windows.Forms.Button();
        tlpMain.SuspendLayout();
        SuspendLayout();
        //
        // tlpMain
        //
        tlpMain.AutoSize = true;
        tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        tlpMain.ColumnCount = 2;
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tlpMain.Controls.Add(txtFolderName, 0, 0);
        tlpMain.Controls.Add(btnDurchsuchen, 1, 0);
        tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpMain.Location = new System.Drawing.Point(0, 0);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 1;
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
        tlpMain.Size = new System.Drawing.Size(286, 20);
        tlpMain.TabIndex = 0;
        //
        // txtFolderName
        //
        txtFolderName.Dock = System.Windows.Forms.DockStyle.Fill;
        txtFolderName.Location = new System.Drawing.Point(0, 0);
        txtFolderName.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
        txtFolderName.Name = "txtFolderName";
        txtFolderName.Size = new System.Drawing.Size(257, 20);
        txtFolderName.TabIndex = 0;
        txtFolderName.Validating += txtFileName_Validating;
        //
        // btnDurchsuchen
        //
        btnDurchsuchen.AutoSize = true;
        btnDurchsuchen.Dock = System.Windows.Forms.DockStyle.Fill;
        btnDurchsuchen.Location = new System.Drawing.Point(260, 0);
        btnDurchsuchen.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
        btnDurchsuchen.Name = "btnDurchsuchen";
        btnDurchsuchen.Size = new System.Drawing.Size(26, 20);
        btnDurchsuchen.TabIndex = 1;
        btnDurchsuchen.Text = "…";
        btnDurchsuchen.UseVisualStyleBackColor = true;
        btnDurchsuchen.Click += btnDurchsuchen_Click;
        //
        // SelectFolderTemplateControl
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Name = "SelectFolderTemplateControl";
        Size = new System.Drawing.Size(286, 20);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion Component Designer generated code

    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    private class SerializationData
    {
        public string[]? History;
    }
}
