using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// A notice with its severity: hidden while all is well (<see cref="StatusSeverity.Ok"/>), else the message on the
    /// colour of its severity.
    /// </summary>
    [ToolboxItem(true)]
    public class StatusControl : cylatroUserControl
    {
        private readonly Label _lblMessage = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(6) };
        private StatusSeverity _severity;

        public StatusControl()
        {
            Controls.Add(_lblMessage);
            Severity = StatusSeverity.Ok;
        }

        [DefaultValue(StatusSeverity.Ok)]
        public StatusSeverity Severity
        {
            get => _severity;
            set
            {
                _severity = value;
                Visible = value != StatusSeverity.Ok;
                BackColor = value switch
                {
                    StatusSeverity.Error => Color.MistyRose,
                    StatusSeverity.Warning => Color.LightYellow,
                    StatusSeverity.Information => Color.AliceBlue,
                    _ => SystemColors.Control
                };
            }
        }

        [DefaultValue("")]
        public string Message
        {
            get => _lblMessage.Text;
            set => _lblMessage.Text = value ?? string.Empty;
        }

        /// <summary>The message, as the payment matching's missing-rights panel sets it.</summary>
        public override string Text
        {
            get => Message;
            set => Message = value;
        }

        /// <summary>Shows the message with its severity.</summary>
        public void SetStatus(StatusSeverity severity, string message)
        {
            Message = message;
            Severity = severity;
        }
    }
}
