// Written: the scale's settings as ISaveLoad keeps them; no file holds the class.
using melveFen.Forms.Einstellungen.Waage.Values;

namespace melveFen.Forms.Einstellungen.Waage.Properties;

/// <summary>
/// The serial settings of the workstation's scale as <see cref="SaveLoad.ISaveLoad"/> saves and reads them: the port
/// and its rate, the data and stop bits, the parity, the handshake and the line ending sent after a command.
/// </summary>
public class ScaleProperties
{
    public string Port { get; set; }

    public string Baudrate { get; set; }

    public Databits Databit { get; set; }

    public Stopbits Stopbit { get; set; }

    public Paritys Parity { get; set; }

    public Handshakes Handshake { get; set; }

    public string Command { get; set; }
}
