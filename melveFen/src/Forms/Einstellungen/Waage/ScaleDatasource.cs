using CYLATRO.Domain.Base;
using melveFen.Forms.Einstellungen.Waage.Values;

namespace melveFen.Forms.Einstellungen.Waage;

/// <summary>
/// The serial settings of a scale that ScaleInterface and SendCommand show and edit: the port and its rate, the
/// data and stop bits, the parity, the handshake and the line ending sent after a command.
/// </summary>
public class ScaleDatasource : NotificationObject
{
    private string _port;
    private string _baudrate;
    private Databits _databit;
    private Stopbits _stopbit;
    private Paritys _parity;
    private Handshakes _handshake;
    private string _command;

    public string Port { get => _port; set => Set(ref _port, value); }

    /// <summary>
    /// The rate as the text of ScaleInterface's combo box, e.g. "9600".
    /// </summary>
    public string Baudrate { get => _baudrate; set => Set(ref _baudrate, value); }

    public Databits Databit { get => _databit; set => Set(ref _databit, value); }

    public Stopbits Stopbit { get => _stopbit; set => Set(ref _stopbit, value); }

    public Paritys Parity { get => _parity; set => Set(ref _parity, value); }

    public Handshakes Handshake { get => _handshake; set => Set(ref _handshake, value); }

    /// <summary>
    /// The line ending as SendCommand spells it: "\r", "\n" or "\r\n" as escape text, or empty for none.
    /// </summary>
    public string Command { get => _command; set => Set(ref _command, value); }
}
