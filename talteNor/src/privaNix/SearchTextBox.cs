using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// The search box of a list's filter: the text is searched when the user presses Enter (then <see cref="Text"/> changes
    /// and <see cref="Search"/> is raised); <see cref="CueText"/> says what the box searches.
    /// </summary>
    public class SearchTextBox : UserControl
    {
        private readonly TextBox _eingabe = new TextBox { Dock = DockStyle.Fill };
        private readonly ToolTip _hinweis = new ToolTip();
        private string _suchtext = string.Empty;
        private string _cueText;

        public SearchTextBox()
        {
            Height = _eingabe.Height;
            Controls.Add(_eingabe);
            _eingabe.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    Suchen();
                }
            };
        }

        /// <summary>The search is to be run.</summary>
        public event EventHandler<SearchEventArgs> Search;

        /// <summary>The user asked for the search (Enter in the box), raised with <see cref="Search"/>.</summary>
        public event EventHandler ButtonClick;

        /// <summary>The hint of what the box searches.</summary>
        [DefaultValue(null)]
        public string CueText
        {
            get => _cueText;
            set
            {
                _cueText = value;
                _hinweis.SetToolTip(_eingabe, value);
            }
        }

        /// <summary>The text searched last; setting it shows it in the box and searches nothing.</summary>
        public override string Text
        {
            get => _suchtext;
            set
            {
                _eingabe.Text = value ?? string.Empty;
                if (_suchtext != _eingabe.Text)
                {
                    _suchtext = _eingabe.Text;
                    OnTextChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>Takes the text typed as the search and raises <see cref="Search"/>.</summary>
        public void Suchen()
        {
            var geaendert = _suchtext != _eingabe.Text;
            _suchtext = _eingabe.Text;
            if (geaendert)
            {
                OnTextChanged(EventArgs.Empty);
            }
            Search?.Invoke(this, new SearchEventArgs(_suchtext));
            ButtonClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Forgets the text typed and the one searched last (a filter that was cleared), searching nothing.</summary>
        public void ClearSearchCache()
        {
            _eingabe.Text = string.Empty;
            _suchtext = string.Empty;
        }
    }
}
