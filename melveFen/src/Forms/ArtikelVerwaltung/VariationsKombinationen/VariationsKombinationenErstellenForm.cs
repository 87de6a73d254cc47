/*
 * Hosts the creation view, which fills the form above a footer holding OK and cancel. The OK click
 * is passed on as an event instead of closing the form, and the article number set from outside
 * drives the window title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using melveFen.ControllerClasses.VariationsKombinationen;

namespace melveFen.Forms.ArtikelVerwaltung.VariationsKombinationen
{
    /// <summary>
    /// The dialog around <see cref="VariationsKombinationenErstellenView"/>: its OK button asks the controller to save
    /// (the controller closes it), its cancel button closes it.
    /// </summary>
    public class VariationsKombinationenErstellenForm : talteNor.cylatroForm.cylatroForm, IVariationsKombinationenErstellenForm
    {
        private readonly VariationsKombinationenErstellenView _view;
        private readonly Button btnOk;
        private string _artNr;

        public VariationsKombinationenErstellenForm()
        {
            _view = new VariationsKombinationenErstellenView { Dock = DockStyle.Fill };
            btnOk = new Button { Name = "btnOk", Text = "OK", Width = 100 };
            var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", Width = 100, DialogResult = DialogResult.Cancel };
            // Right-to-left flow puts the first added control, Abbrechen, at the right edge, with
            // OK to its left.
            var fusszeile = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            fusszeile.Controls.AddRange(new Control[] { btnAbbrechen, btnOk });
            // The filled view is added before the bottom-docked footer, so the footer is docked
            // first and the view fills what is left; in the other order the view would cover the
            // whole area.
            Controls.Add(_view);
            Controls.Add(fusszeile);
            // OK has no dialog result, so clicking it leaves the form open.
            btnOk.Click += (sender, e) => OnOkClick?.Invoke();
            CancelButton = btnAbbrechen;
            Name = "VariationsKombinationenErstellenForm";
            ClientSize = new Size(776, 506);
            StartPosition = FormStartPosition.CenterParent;
            ArtNr = string.Empty;
        }

        public event Action OnOkClick;

        public IVariationsKombinationenErstellenView View => _view;

        /// <summary>The parent's article number, shown in the title.</summary>
        public string ArtNr
        {
            get => _artNr;
            set
            {
                _artNr = value;
                // A null value leaves just the fixed prefix with its trailing space, since
                // concatenating null adds nothing.
                Text = "Variationskombinationen erstellen " + value;
            }
        }
    }
}
