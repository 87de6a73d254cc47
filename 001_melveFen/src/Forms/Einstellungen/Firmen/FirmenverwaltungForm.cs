using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Einstellungen.Firmen;
using melveFen.Forms.Einstellungen.Resources;
using prireTec.classes.solsaTec;
using privaNix;

namespace melveFen.Forms.Einstellungen.Firmen
{
    /// <summary>
    /// The companies' list (<see cref="FirmenEinstellungenResources" />: Firmen, Anlegen, Löschen) with the chosen
    /// company's settings (address, contact, tax number, bank, carriers' customer numbers) as columns of tFirma;
    /// Speichern saves through <see cref="FirmenVerwaltungController" />.
    /// </summary>
    public class FirmenverwaltungForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>The settings' labels and their columns in tFirma (the bank's column names are chosen).</summary>
        private static readonly (string Label, string Spalte)[] Felder =
        {
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Firmenname, "cName"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Straße, "cStrasse"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Plz, "cPLZ"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Ort, "cOrt"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Land, "cLand"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Tel, "cTel"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Fax, "cFax"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_EMail, "cEMail"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Url, "cWWW"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_SteuerNr, "cSteuerNr"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_PayPalEMail, "cPayPalEMail"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_GlaeubigerId, "cGlaeubigerID"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Kontoinhaber, "cKontoInhaber"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Bank, "cBank"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_KontoNr, "cKontoNr"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Blz, "cBLZ"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Iban, "cIBAN"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Bic, "cBIC"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Intraship_KundenNr, "cIntrashipKdNr"),
            (FirmenEinstellungenResources.Firmeneinstellungen_Label_Ups_KundenNr, "cUPSKdNr"),
        };

        private readonly FirmenVerwaltungController _controller;
        private cylatroFirma _firma;

        public FirmenverwaltungForm(FirmenVerwaltungController controller)
        {
            _controller = controller;
            InitializeComponent();
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save });
            footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
            footer.AssignToForm(this);
            lbFirmen.DisplayMember = nameof(cylatroFirma.cName);
            lbFirmen.DataSource = controller.Firmen;
            lbFirmen.SelectedIndexChanged += (sender, e) => Anzeigen(lbFirmen.SelectedItem as cylatroFirma);
            Anzeigen(lbFirmen.SelectedItem as cylatroFirma);
            btnAnlegen.Click += (sender, e) =>
            {
                Uebernehmen();
                lbFirmen.SelectedItem = _controller.Anlegen();
            };
            btnLoeschen.Click += (sender, e) =>
            {
                Uebernehmen();
                _controller.Loeschen(lbFirmen.SelectedItems.Cast<cylatroFirma>().ToList());
            };
            Text = FirmenEinstellungenResources.Form_Title;
        }

        /// <summary>Writes the edited settings into the shown company.</summary>
        private void Uebernehmen()
        {
            if (_firma == null)
            {
                return;
            }

            foreach (var (_, spalte) in Felder)
            {
                var text = pnlFelder.Controls["tb" + spalte].Text;
                if (_firma.get(spalte, true) != text)
                {
                    _firma.set(spalte, text);
                }
            }
        }

        private void Anzeigen(cylatroFirma firma)
        {
            Uebernehmen();
            _firma = firma;
            foreach (var (_, spalte) in Felder)
            {
                pnlFelder.Controls["tb" + spalte].Text = firma?.get(spalte, true) ?? string.Empty;
            }

            pnlFelder.Enabled = firma != null;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Uebernehmen();
                _controller.Speichern();
            }

            base.OnFormClosing(e);
        }

        #region Designer

        private cylatroDialogFooter footer;
        private GroupBox gbFirmen;
        private ListBox lbFirmen;
        private FlowLayoutPanel pnlButtons;
        private Button btnAnlegen;
        private Button btnLoeschen;
        private TabControl tabControl;
        private TabPage tpFirmeneinstellungen;
        private TableLayoutPanel pnlFelder;

        private void InitializeComponent()
        {
            footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            gbFirmen = new GroupBox { Dock = DockStyle.Left, Width = 230, Text = FirmenEinstellungenResources.ListControl_GroupBox_Firmen };
            lbFirmen = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false, Name = "lbFirmen" };
            btnAnlegen = new Button { AutoSize = true, Text = FirmenEinstellungenResources.ListControl_Button_Anlegen, Name = "btnAnlegen" };
            btnLoeschen = new Button { AutoSize = true, Text = FirmenEinstellungenResources.ListControl_Button_Loeschen, Name = "btnLoeschen" };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            pnlButtons.Controls.Add(btnAnlegen);
            pnlButtons.Controls.Add(btnLoeschen);
            gbFirmen.Controls.Add(lbFirmen);
            gbFirmen.Controls.Add(pnlButtons);
            pnlFelder = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Name = "pnlFelder" };
            pnlFelder.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlFelder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            foreach (var (label, spalte) in Felder)
            {
                pnlFelder.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
                pnlFelder.Controls.Add(new TextBox { Name = "tb" + spalte, Dock = DockStyle.Fill });
            }

            tpFirmeneinstellungen = new TabPage(FirmenEinstellungenResources.TabPage_Firmeneinstellungen);
            tpFirmeneinstellungen.Controls.Add(pnlFelder);
            tabControl = new TabControl { Dock = DockStyle.Fill };
            tabControl.TabPages.Add(tpFirmeneinstellungen);
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(760, 600);
            MinimumSize = new Size(640, 480);
            Controls.Add(tabControl);
            Controls.Add(gbFirmen);
            Controls.Add(footer);
            Name = "FirmenverwaltungForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        #endregion
    }
}
