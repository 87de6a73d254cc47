/*
 * Builds the whole address dialog in the constructor: a two-column table with a bold subtitle, an
 * address-type drop-down, a labelled text box per address field, and OK/Abbrechen buttons. Feld
 * creates each box and registers it in _felder under its field name, and Wert reads it back by
 * that name. Adresse is filled from the opening address through ApplyProperties. Only a close with
 * OK makes the closing handler overwrite its fields with the boxes' texts, so callers read Adresse
 * after the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.Editors.Contracts.Adresse;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Editors.Adresse
{
    /// <summary>
    /// The address editor: one text box for each address field (named "tb" and the field), laid out as the options say.
    /// </summary>
    public class AdresseEditorForm : Form
    {
        /// <summary>
        /// Field name without the "tb" prefix mapped to its text box. It holds the UstId box only
        /// when DisplayUmsatzsteuerId was set.
        /// </summary>
        private readonly Dictionary<string, TextBox> _felder = new Dictionary<string, TextBox>();

        public AdresseEditorForm(AdresseEditModel model, AdresseEditorOptions options)
        {
            Text = options.DialogTitle;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // With no address in the model, a new one carrying only the model's type is shown, and
            // Feld turns its null values into empty boxes.
            var adresse = model.Adresse ?? new TypisierteAdresseDto { AdressTyp = model.AdressTyp };
            var tabelle = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            tabelle.Controls.Add(new Label { Text = options.DialogSubTitle, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            // Controls[0] is the subtitle label just added. Spanning both columns keeps the label
            // and box pairs below it aligned.
            tabelle.SetColumnSpan(tabelle.Controls[0], 2);
            tabelle.Controls.Add(new Label { Text = "Adresstyp", AutoSize = true, Anchor = AnchorStyles.Left });
            var typ = new ComboBox { Name = "cbAdressTyp", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260, Enabled = options.AllowAddressTypeEditing };
            // Lists every AdressTyp value boxed as object, so the boxed model.AdressTyp selects
            // its match by value and the closing cast gets it back.
            typ.Items.AddRange(Enum.GetValues(typeof(AdressTyp)).Cast<object>().ToArray());
            typ.SelectedItem = model.AdressTyp;
            tabelle.Controls.Add(typ);

            Feld(tabelle, "Firma", "Firma", adresse.Firma);
            Feld(tabelle, "FirmaZusatz", "Firmenzusatz", adresse.FirmaZusatz);
            Feld(tabelle, "Anrede", "Anrede", adresse.Anrede);
            Feld(tabelle, "Titel", "Titel", adresse.Titel);
            Feld(tabelle, "Vorname", "Vorname", adresse.Vorname);
            Feld(tabelle, "Name", "Name", adresse.Name);
            Feld(tabelle, "Strasse", "Straße", adresse.Strasse);
            Feld(tabelle, "AdresseZusatz", "Adresszusatz", adresse.AdresseZusatz);
            Feld(tabelle, "Postleitzahl", "PLZ", adresse.Postleitzahl);
            Feld(tabelle, "Ort", "Ort", adresse.Ort);
            // Feld returns the box so the option can disable it. A disabled box is still read on
            // OK, so its opening text is written back unchanged.
            Feld(tabelle, "Bundesland", "Bundesland", adresse.Bundesland).Enabled = options.EnableBundesland;
            Feld(tabelle, "Land", "Land", adresse.Land).Enabled = options.EnableLand;
            Feld(tabelle, "Telefon", "Telefon", adresse.Telefon);
            Feld(tabelle, "Mobil", "Mobil", adresse.Mobil);
            Feld(tabelle, "Fax", "Fax", adresse.Fax);
            Feld(tabelle, "EMailAdresse", "E-Mail", adresse.EMailAdresse);
            if (options.DisplayUmsatzsteuerId)
            {
                Feld(tabelle, "UstId", "USt-ID", adresse.UstId);
            }

            var ok = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
            var abbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            // With right-to-left flow, Abbrechen (added first) sits rightmost and OK to its left.
            var knoepfe = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            knoepfe.Controls.Add(abbrechen);
            knoepfe.Controls.Add(ok);
            tabelle.Controls.Add(knoepfe);
            tabelle.SetColumnSpan(knoepfe, 2);
            // Enter presses OK and Escape presses Abbrechen. Each button's DialogResult closes the
            // form with that result, which the closing handler checks.
            AcceptButton = ok;
            CancelButton = abbrechen;
            Controls.Add(tabelle);

            Adresse = new TypisierteAdresseDto();
            Adresse.ApplyProperties(adresse);
            // The country's ISO code has no field and is kept as it was.
            FormClosing += (_, _) =>
            {
                // Any close other than OK, including the window's close box, leaves Adresse as
                // ApplyProperties filled it.
                if (DialogResult != DialogResult.OK)
                {
                    return;
                }

                Adresse.AdressTyp = (AdressTyp)typ.SelectedItem;
                Adresse.Firma = Wert("Firma");
                Adresse.FirmaZusatz = Wert("FirmaZusatz");
                Adresse.Anrede = Wert("Anrede");
                Adresse.Titel = Wert("Titel");
                Adresse.Vorname = Wert("Vorname");
                Adresse.Name = Wert("Name");
                Adresse.Strasse = Wert("Strasse");
                Adresse.AdresseZusatz = Wert("AdresseZusatz");
                Adresse.Postleitzahl = Wert("Postleitzahl");
                Adresse.Ort = Wert("Ort");
                Adresse.Bundesland = Wert("Bundesland");
                Adresse.Land = Wert("Land");
                Adresse.Telefon = Wert("Telefon");
                Adresse.Mobil = Wert("Mobil");
                Adresse.Fax = Wert("Fax");
                Adresse.EMailAdresse = Wert("EMailAdresse");
                // Without a UstId box, the opening address's value is kept, because Wert would
                // throw for a field that has no box.
                Adresse.UstId = _felder.ContainsKey("UstId") ? Wert("UstId") : adresse.UstId;
            };
        }

        /// <summary>The address as the user confirmed it (the address opened with until then).</summary>
        public TypisierteAdresseDto Adresse { get; }

        private TextBox Feld(TableLayoutPanel tabelle, string feld, string beschriftung, string wert)
        {
            tabelle.Controls.Add(new Label { Text = beschriftung, AutoSize = true, Anchor = AnchorStyles.Left });
            // For example, feld "Firma" gives the control name "tbFirma".
            var textBox = new TextBox { Name = "tb" + feld, Text = wert ?? string.Empty, Width = 260 };
            tabelle.Controls.Add(textBox);
            // Registers the box so Wert can find it by the same field name that the closing
            // handler passes.
            _felder[feld] = textBox;
            return textBox;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a field that has no box, which is why UstId is checked
        /// first.
        /// </summary>
        private string Wert(string feld) => _felder[feld].Text;
    }
}
