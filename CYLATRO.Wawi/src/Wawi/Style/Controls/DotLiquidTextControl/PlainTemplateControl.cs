using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYLATRO.Wawi.Style.Controls.DotLiquidTextControl
{
    /// <summary>
    /// The text editor of a DotLiquid template: a fixed-width text box that reports each change of its text and inserts
    /// text (a field's path) at the caret.
    /// </summary>
    [ToolboxItem(false)]
    public class PlainTemplateControl : UserControl, ISupportInitialize
    {
        private readonly TextBox _textBox;

        public PlainTemplateControl()
        {
            _textBox = new TextBox
                       {
                           Dock = DockStyle.Fill,
                           Multiline = true,
                           AcceptsReturn = true,
                           AcceptsTab = true,
                           ScrollBars = ScrollBars.Both,
                           WordWrap = false,
                           Font = new Font(FontFamily.GenericMonospace, 9F)
                       };
            _textBox.TextChanged += (sender, e) =>
                                    {
                                        OnTextChanged(e);
                                        OnTextHasChanged?.Invoke();
                                    };
            Controls.Add(_textBox);
        }

        /// <summary>Raised whenever the text changed, by the user or by code.</summary>
        public event Action OnTextHasChanged;

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get => _textBox.Text;
            set => _textBox.Text = value ?? string.Empty;
        }

        public bool ReadOnly
        {
            get => _textBox.ReadOnly;
            set => _textBox.ReadOnly = value;
        }

        /// <summary>The text box has no line numbers; the setting is kept for the designer.</summary>
        public bool ShowLineNumbers { get; set; }

        /// <summary>The designers bracket the control's set-up with <see cref="BeginInit"/> and <see cref="EndInit"/>: its layout waits until then.</summary>
        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout();

        /// <summary>Replaces the selection with <paramref name="text"/> and puts the caret after it.</summary>
        public void InsertText(string text) => InsertText(text, text?.Length ?? 0, 0);

        /// <summary>
        /// Replaces the selection with <paramref name="text"/>, then selects <paramref name="selectionLength"/> characters
        /// from <paramref name="selectionStart"/> within the inserted text.
        /// </summary>
        public void InsertText(string text, int selectionStart, int selectionLength)
        {
            int start = _textBox.SelectionStart;
            _textBox.SelectedText = text ?? string.Empty;
            _textBox.Select(start + selectionStart, selectionLength);
            _textBox.Focus();
        }
    }
}
