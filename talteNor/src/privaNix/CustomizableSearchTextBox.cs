using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prireTec.BusinessLayer;

namespace privaNix
{
    /// <summary>
    /// The search box of a list's filter: the text is searched when the user presses Enter (then <see cref="Text"/> changes
    /// and <see cref="Search"/> is raised); its menu lets the user choose which of the <see cref="SearchFields"/> to search
    /// and, where allowed, search the exact text. <see cref="Parameter"/> is the search so made, null without text.
    /// </summary>
    public class CustomizableSearchTextBox : UserControl
    {
        private readonly TextBox _eingabe = new TextBox { Dock = DockStyle.Fill };
        private readonly ContextMenuStrip _menue = new ContextMenuStrip();
        private readonly ToolStripMenuItem _exakt = new ToolStripMenuItem { CheckOnClick = true };
        private IList _searchFields;
        private string _suchtext = string.Empty;

        public CustomizableSearchTextBox()
        {
            Height = _eingabe.Height;
            Controls.Add(_eingabe);
            _eingabe.ContextMenuStrip = _menue;
            _eingabe.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    Suchen();
                }
            };
            _exakt.Text = "=";
        }

        /// <summary>The search is to be run.</summary>
        public event EventHandler<EventArgs> Search;

        /// <summary>The hint of what the box searches.</summary>
        [DefaultValue(null)]
        public string CueText { get; set; }

        /// <summary>The menu offers searching the exact text.</summary>
        [DefaultValue(false)]
        public bool AllowExactSearch { get; set; }

        /// <summary>The fields the box can search; all are chosen when they are set.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList SearchFields
        {
            get => _searchFields;
            set
            {
                _searchFields = value;
                _menue.Items.Clear();
                foreach (var feld in (IEnumerable)value ?? Enumerable.Empty<object>())
                {
                    _menue.Items.Add(new ToolStripMenuItem(feld.ToString()) { Tag = feld, Checked = true, CheckOnClick = true });
                }
                if (AllowExactSearch)
                {
                    _menue.Items.Add(_exakt);
                }
            }
        }

        /// <summary>The fields chosen in the menu.</summary>
        public IEnumerable<Suchfeld> ChosenFields => _menue.Items.OfType<ToolStripMenuItem>().Where(item => item.Checked && item.Tag is Suchfeld).Select(item => (Suchfeld)item.Tag);

        /// <summary>The search made: its text, exact or not, and the fields chosen; null without text.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SearchParameter Parameter
        {
            get => string.IsNullOrWhiteSpace(_suchtext) ? null : new SearchParameter(_suchtext, AllowExactSearch && _exakt.Checked, ChosenFields);
            set
            {
                _exakt.Checked = value?.Exact ?? false;
                _eingabe.Text = value?.Text ?? string.Empty;
                if (_suchtext != _eingabe.Text)
                {
                    _suchtext = _eingabe.Text;
                    OnTextChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>The text searched last.</summary>
        public override string Text
        {
            get => _suchtext;
            set => Parameter = new SearchParameter(value);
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
            Search?.Invoke(this, EventArgs.Empty);
        }
    }
}
