/*
 * Edits the serial-port settings of a scale in six drop-down lists: port, baud rate, data bits,
 * stop bits, parity and handshake. The constructor fills the lists first, then an ObjectBinder
 * links each control property to the matching ScaleDatasource property and reports errors through
 * errorProvider1. Text changes in the port and baud-rate lists also fire the PortChange and
 * BaudrateChange actions for outside listeners.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using melveFen.Forms.Einstellungen.Waage.Values;
using privaNix;

namespace melveFen.Forms.Einstellungen.Waage.Controls;

[ToolboxItem(false)]
public partial class ScaleInterface : cylatroUserControl
{
    #region ===== Fields =====

    private readonly SimpleAction _portChange = new();
    private readonly SimpleAction _baudrateChange = new();
    private readonly ObjectBinder<ScaleInterface, ScaleDatasource> _binder;
    private readonly SimpleAction _focusLeaveAction = new();

    /// <summary>
    /// Created in SetCBs rather than here, because each one wraps a combo box that
    /// InitializeComponent has to create first.
    /// </summary>
    private ComboBoxEnumBinder<Databits> _cbDatabit;
    private ComboBoxEnumBinder<Stopbits> _cbStopbit;
    private ComboBoxEnumBinder<Paritys> _cbParity;
    private ComboBoxEnumBinder<Handshakes> _cbHandshake;

    #endregion ===== Fields =====

    #region ===== Ctors =====

    public ScaleInterface()
    {
        InitializeComponent();
        SetCBs();

        // SetCBs has already run at this point, so the enum binders behind Databit, Stopbit,
        // Parity and Handshake exist before any binding reaches these properties.
        _binder = new ObjectBinder<ScaleInterface, ScaleDatasource>(this, errorProvider1);
        InitializeBindings();
    }

    private void SetCBs()
    {
        // Takes the ports present when the control is built. Ports added later are not listed, and
        // with no ports the list stays empty.
        var ports = SerialPort.GetPortNames();
        // The list offers only these fixed rates; because the style is DropDownList, no other
        // value can be typed in.
        var rates = new int[] { 1200, 2400, 4800, 9600, 14400, 19200, 28800, 38400, 57600 };

        cbInterface.DataSource = ports;
        cbBaudrate.DataSource = rates;

        _cbDatabit = new ComboBoxEnumBinder<Databits>(cbDatabit);
        _cbStopbit = new ComboBoxEnumBinder<Stopbits>(cbStopbit);
        _cbParity = new ComboBoxEnumBinder<Paritys>(cbParity);
        _cbHandshake = new ComboBoxEnumBinder<Handshakes>(cbHandshake);
    }

    #endregion ===== Ctors =====

    #region ===== Properties =====

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Stopbits Stopbit { get => _cbStopbit.Value; set => _cbStopbit.Value = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Databits Databit { get => _cbDatabit.Value; set => _cbDatabit.Value = value; }

    /// <summary>
    /// Port and Baudrate read and write the combo box Text. Baudrate therefore carries the shown
    /// string, such as "9600", and not the int from the rates array.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Port { get => cbInterface.Text; set => cbInterface.Text = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Baudrate { get => cbBaudrate.Text; set => cbBaudrate.Text = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Paritys Parity { get => _cbParity.Value; set => _cbParity.Value = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Handshakes Handshake { get => _cbHandshake.Value; set => _cbHandshake.Value = value; }

    /// <summary>
    /// Interface seitig ausgelöste Action, um ein Port-Wechsel sichtbar zu machen.
    /// </summary>
    public ISimpleAction PortChange => _portChange;

    /// <summary>
    /// Interface seitig ausgelöste Action, um ein Baudrate-Wechsel sichtbar zu machen.
    /// </summary>
    public ISimpleAction BaudrateChange => _baudrateChange;

    /// <summary>
    /// Interface seitig ausgelöste Action, um einen Fokus beim Verlassen abzufangen
    /// </summary>
    public ISimpleAction FocusLeaveAction => _focusLeaveAction;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ScaleDatasource DataSource { get => _binder.DataSource; set => _binder.DataSource = value; }

    #endregion ===== Properties =====

    #region ===== Methods =====

    private void InitializeBindings()
    {
        _portChange.Bind(cbInterface);
        _baudrateChange.Bind(cbBaudrate);

        _binder.Bind(data => data.Port, ctrl => ctrl.Port, cbInterface);
        _binder.Bind(data => data.Baudrate, ctrl => ctrl.Baudrate, cbBaudrate);
        _binder.Bind(data => data.Databit, ctrl => ctrl.Databit, cbDatabit);
        _binder.Bind(data => data.Stopbit, ctrl => ctrl.Stopbit, cbStopbit);
        _binder.Bind(data => data.Parity, ctrl => ctrl.Parity, cbParity);
        _binder.Bind(data => data.Handshake, ctrl => ctrl.Handshake, cbHandshake);
    }

    #endregion ===== Methods =====

    #region ===== Events =====

    /// <summary>
    /// Wired to both TextUpdate and TextChanged of cbInterface, so a text set in code through Port
    /// also raises PortChange.
    /// </summary>
    private void InterfaceCB_TextUpdate(object sender, EventArgs e)
    {
        _portChange.Execute(_portChange);
    }

    private void BaudrateCB_TextUpdate(object sender, EventArgs e)
    {
        // Wired the same way for cbBaudrate, so setting Baudrate in code also raises
        // BaudrateChange.
        _baudrateChange.Execute(_baudrateChange);
    }

    #endregion ===== Events =====
}
