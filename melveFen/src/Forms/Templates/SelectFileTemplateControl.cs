/*
 * Provides a text box with a browse button for picking a file path through a template file dialog.
 * The browse click seeds the dialog with the current text. On OK it writes the chosen path back,
 * records it in an autocomplete history and raises ValueChanged. Leaving the text box also raises
 * ValueChanged. The history feeds the text box suggestions and is also what layout serialization
 * saves and restores as a string array.
 */
using privaNix;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using melveFen.Forms.Templates.TemplateEditor;
using prireTec.Templates.Renderer;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace melveFen.Forms.Templates;

[ToolboxItem(false)]
public class SelectFileTemplateControl : cylatroUserControl, ILayoutSerializableByData<SelectFileTemplateControl.SerializationData>, IBindableControl<string>
{
    private IContainer components;
    private Button btnDurchsuchen;
    private TableLayoutPanel tlpMain;
    private TextBox txtFileName;

    /// <summary>
    /// Serves as the text box's autocomplete source, so every entry here is offered as a
    /// suggestion; it is also the backing store for History and the serialized data.
    /// </summary>
    private readonly AutoCompleteStringCollection _history = new();
    private readonly TemplateFileDialog _openFileDialog = new();

    public event EventHandler<EventArgs> ValueChanged;

    public SelectFileTemplateControl()
        : base()
    {
        InitializeComponent();

        // InitializeComponent never creates components, so the container is made here; adding the
        // dialog to it lets Dispose release the dialog together with the control.
        if (components == null)
        {
            components = new Container();
        }

        components.Add(_openFileDialog);

        // These settings need txtFileName to exist, so they must come after InitializeComponent.
        this.txtFileName.AutoCompleteCustomSource = _history;
        this.txtFileName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        this.txtFileName.AutoCompleteSource = AutoCompleteSource.CustomSource;

        // The desktop is only the starting default; callers can replace it through
        // InitialDirectory.
        this.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string FileName
    {
        get { return this.txtFileName.Text; }
        set { this.txtFileName.Text = value; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IRenderData RenderData
    {
        get { return _openFileDialog.RenderData; }
        set { _openFileDialog.RenderData = value; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string InitialDirectory
    {
        get { return _openFileDialog.InitialDirectory; }
        set { _openFileDialog.InitialDirectory = value; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Title
    {
        get { return _openFileDialog.Text; }
        set { _openFileDialog.Text = value; }
    }

    SerializationData ILayoutSerializableByData<SerializationData>.Data
    {
        get
        {
            return new SerializationData()
            {
                History = History
            };
        }
        set
        {
            // A null payload leaves the current history as it is; otherwise the stored entries
            // replace the existing ones instead of being merged with them.
            if (value == null)
            {
                return;
            }
            
            _history.Clear();
            _history.AddRange(value.History);
        }
    }

    [Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = true)]
    [Serializable]
    private class SerializationData
    {
        public string[] History;
    }

    public string[] History
    {
        // Builds a new array on each call, so changing the returned array does not alter the
        // suggestions.
        get { return _history.Cast<string>().ToArray(); }
    }

    string IBindableControl<string>.Value
    {
        get { return FileName; }
        set { FileName = value; }
    }

    protected virtual void OnValueChanged()
    {
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    private void btnDurchsuchen_Click(object sender, EventArgs e)
    {
        // Starts the dialog from the typed path; if the user cancels, the text, the history and
        // the event are all left unchanged.
        _openFileDialog.FileName = FileName;

        if (_openFileDialog.ShowDialog() == DialogResult.OK)
        {
            FileName = _openFileDialog.FileName;
            AddToHistory(FileName);
            OnValueChanged();
        }
    }

    private void AddToHistory(string value)
    {
        // Linear scan with exact, case-sensitive string equality: "a.txt" and "A.txt" are both
        // added, but a repeat of the same text is not.
        if (!_history.Cast<string>().Contains(value))
        {
            _history.Add(value);
        }
    }

    private void txtFileName_Validating(object sender, CancelEventArgs e)
    {
        // Fires on every validation whether or not the text changed; typed paths are not added to
        // the history, only paths picked in the dialog are.
        OnValueChanged();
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
        this.tlpMain = new TableLayoutPanel();
        this.txtFileName = new TextBox();
        this.btnDurchsuchen = new Button();
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tlpMain.ColumnCount = 2;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.Controls.Add(this.txtFileName, 0, 0);
        this.tlpMain.Controls.Add(this.btnDurchsuchen, 1, 0);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 0);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 1;
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
        this.tlpMain.Size = new System.Drawing.Size(286, 20);
        this.tlpMain.TabIndex = 0;
        // 
        // txtFileName
        // 
        this.txtFileName.Dock = DockStyle.Fill;
        this.txtFileName.Location = new System.Drawing.Point(0, 0);
        this.txtFileName.Margin = new Padding(0, 0, 3, 0);
        this.txtFileName.Name = "txtFileName";
        this.txtFileName.Size = new System.Drawing.Size(257, 20);
        this.txtFileName.TabIndex = 0;
        this.txtFileName.Validating += new CancelEventHandler(this.txtFileName_Validating);
        // 
        // btnDurchsuchen
        // 
        this.btnDurchsuchen.AutoSize = true;
        this.btnDurchsuchen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btnDurchsuchen.Dock = DockStyle.Fill;
        this.btnDurchsuchen.Location = new System.Drawing.Point(263, 0);
        this.btnDurchsuchen.Margin = new Padding(3, 0, 0, 0);
        this.btnDurchsuchen.Name = "btnDurchsuchen";
        this.btnDurchsuchen.Size = new System.Drawing.Size(23, 20);
        this.btnDurchsuchen.TabIndex = 1;
        this.btnDurchsuchen.Text = "…";
        this.btnDurchsuchen.UseVisualStyleBackColor = true;
        this.btnDurchsuchen.Click += new EventHandler(this.btnDurchsuchen_Click);
        // 
        // SelectFileTemplateControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Name = "SelectFileTemplateControl";
        this.Size = new System.Drawing.Size(286, 20);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
