using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Elemente;
using prireTec.Attributes;

namespace melveFen.Forms.Ausgabe.Controls
{
    /// <summary>
    /// The output button of a list: it holds the button that its designer puts into it; a click on that button prints
    /// the element that the list selects (<see cref="DataSource"/>), a split button's arrow (or a click on a plain
    /// button) opens the output menu. Each output is reported by the event of its way.
    /// </summary>
    public class AusgabeControl : UserControl
    {
        private readonly ContextMenuStrip _menuStrip = new ContextMenuStrip();
        private readonly AusgabeMenu _menu;
        private ContentAlignment _textAlign = ContentAlignment.MiddleLeft;

        public AusgabeControl()
        {
            _menu = new AusgabeMenu(AusgabeDialogeResources.AusgabeControl_BuildMenu__Drucken, AusgabeDialogeResources.AusgabeControl_BuildMenu__Vorschau,
                AusgabeDialogeResources.AusgabeControl_BuildMenu__Mailen, AusgabeDialogeResources.AusgabeControl_BuildMenu__Faxen,
                AusgabeDialogeResources.AusgabeControl_BuildMenu__Speichern, AusgabeDialogeResources.AusgabeControl_BuildMenu__Exportieren,
                AusgabeDialogeResources.AusgabeControl_BuildMenu_Er_weitert___, OnAusgabe);
            _menuStrip.Opening += (sender, e) => _menu.Build(_menuStrip.Items, DataSource);
        }

        public event EventHandler<AusgabeControlAusgabeEventArgs> AusgabeDrucken;

        public event EventHandler<AusgabeControlAusgabeEventArgs> AusgabeFaxen;

        public event EventHandler<AusgabeControlAusgabeEventArgs> AusgabeMailen;

        public event EventHandler<AusgabeControlAusgabeEventArgs> AusgabeSpeichern;

        public event EventHandler<AusgabeControlAusgabeEventArgs> AusgabeExportieren;

        /// <summary>The element that is put out; null where the list selects nothing.</summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public IAusgabeElement DataSource { get; set; }

        /// <summary>The alignment of the text of the button inside.</summary>
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set
            {
                _textAlign = value;
                foreach (Control control in Controls)
                {
                    if (control is ButtonBase button)
                        button.TextAlign = value;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is privaNix.SplitButton splitButton)
            {
                splitButton.SplitMenuStrip = _menuStrip;
                splitButton.Click += (sender, args) =>
                {
                    if (DataSource != null)
                        _menu.Ausgeben(DataSource, AusgabeModus.Drucken);
                };
            }
            else if (e.Control is ButtonBase button)
            {
                button.Click += (sender, args) => _menuStrip.Show(button, new Point(0, button.Height));
            }
        }

        private void OnAusgabe(AusgabeControlAusgabeEventArgs e)
        {
            switch (e.Modus)
            {
                case AusgabeModus.Drucken:
                case AusgabeModus.Preview:
                    AusgabeDrucken?.Invoke(this, e);
                    break;
                case AusgabeModus.Fax:
                    AusgabeFaxen?.Invoke(this, e);
                    break;
                case AusgabeModus.Email:
                    AusgabeMailen?.Invoke(this, e);
                    break;
                case AusgabeModus.Speichern:
                    AusgabeSpeichern?.Invoke(this, e);
                    break;
                case AusgabeModus.Export:
                    AusgabeExportieren?.Invoke(this, e);
                    break;
            }
        }
    }
}
