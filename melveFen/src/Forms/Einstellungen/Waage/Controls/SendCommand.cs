/*
 * Lets the user choose which line ending is appended to a scale command, using four radio buttons,
 * and exposes that choice as the Command string. The constructor builds the controls, then creates
 * the binder with the error provider, then wires the bindings, so the binder exists before
 * InitializeBindings uses it. Command is bound to the data source's Command, and each radio button
 * gets its own public action.
 */
using System.ComponentModel;
using talteNor.Actions;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.Waage.Controls;

[ToolboxItem(false)]
public partial class SendCommand : privaNix.cylatroUserControl
{
    private readonly ObjectBinder<SendCommand, ScaleDatasource> _binder;
    private readonly SimpleAction _nichtsChange = new();
    private readonly SimpleAction _crChange = new();
    private readonly SimpleAction _lfChange = new();
    private readonly SimpleAction _crLfChange = new();

    public SendCommand()
    {
        InitializeComponent();

        _binder = new ObjectBinder<SendCommand, ScaleDatasource>(this, errorProvider1);
        InitializeBindings();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Command
    {
        get
        {
            // Returns escape text, a backslash and a letter, not control characters. "\\r" equals
            // @"\r", so the getter and setter round-trip.
            if (rbCR.Checked)
            {
                return "\\r";
            }

            if (rbLF.Checked)
            {
                return "\\n";
            }

            if (rbCRLF.Checked)
            {
                return @"\r\n";
            }

            // This is the result when rbNichts, or no button, is checked.
            return string.Empty;
        }
        set
        {
            switch (value)
            {
                case @"\r":
                    rbCR.Checked = true;
                    break;
                case @"\n":
                    rbLF.Checked = true;
                    break;
                case @"\r\n":
                    rbCRLF.Checked = true;
                    break;
                // Any other value, including null or empty, selects rbNichts.
                default:
                    rbNichts.Checked = true;
                    break;
            }
        }
    }

    public ISimpleAction NichtsChange
    {
        get { return _nichtsChange; }
    }

    public ISimpleAction CrChange
    {
        get { return _crChange; }
    }

    public ISimpleAction CrLfChange
    {
        get { return _crLfChange; }
    }

    public ISimpleAction LfChange
    {
        get { return _lfChange; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ScaleDatasource DataSource
    {
        get { return _binder.DataSource; }
        set { _binder.DataSource = value; }
    }

    private void InitializeBindings()
    {
        _nichtsChange.Bind(rbNichts);
        _crChange.Bind(rbCR);
        _lfChange.Bind(rbLF);
        _crLfChange.Bind(rbCRLF);

        _binder.Bind(data => data.Command, ctrl => ctrl.Command);
    }
}
