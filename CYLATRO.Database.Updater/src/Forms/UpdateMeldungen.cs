/*
 * Builds a details list from the data source's notices, one row each, with a column for each
 * MandantUpdateMeldung property that carries ListViewColumnAttribute. Filling the list or
 * selecting a row shows that notice as plain text with its file paths below. It then marks the
 * notice read and repaints the row through the notice's own rendering hook. Setting DataSource
 * rebuilds the list at once.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace CYLATRO.Database.Updater.Forms
{
    /// <summary>
    /// Lists the notices of an update or a correction run, one row a client company (Mandant) and area, with the columns
    /// that <see cref="MandantUpdateMeldung"/> marks; the chosen notice shows as text with its files below and counts as
    /// read (its row turns green).
    /// </summary>
    public class UpdateMeldungen : Form
    {
        /// <summary>
        /// Matches a whole tag from "&lt;" to the next "&gt;", so stripping it leaves only the text
        /// between tags.
        /// </summary>
        private static readonly Regex HtmlTag = new Regex("<[^>]*>");

        private readonly ListView lvMeldungen;
        private readonly TextBox txtMeldung;
        /// <summary>
        /// Headers and row cells are both built from this one array, so each cell stays under its
        /// column in the order GetProperties returns.
        /// </summary>
        private readonly PropertyInfo[] _spalten = typeof(MandantUpdateMeldung).GetProperties()
            .Where(property => property.GetCustomAttribute<ListViewColumnAttribute>() != null).ToArray();

        private UpdateMeldungDataSource _dataSource;

        public UpdateMeldungen()
        {
            Text = "Meldungen zum Update";
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;

            lvMeldungen = new ListView { Dock = DockStyle.Top, Height = 200, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            foreach (PropertyInfo spalte in _spalten)
            {
                var attribut = spalte.GetCustomAttribute<ListViewColumnAttribute>();
                lvMeldungen.Columns.Add(attribut.DisplayName, attribut.Width);
            }

            // The event also fires when a selection is cleared, so only a selected row is shown.
            lvMeldungen.SelectedIndexChanged += (_, _) =>
            {
                if (lvMeldungen.SelectedItems.Count > 0)
                {
                    ZeigeMeldung(lvMeldungen.SelectedItems[0]);
                }
            };
            txtMeldung = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            var btnSchliessen = new Button { Text = "Schließen", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The Fill text box is added first so it takes the space left over by the top list and
            // the bottom button.
            Controls.Add(txtMeldung);
            Controls.Add(lvMeldungen);
            Controls.Add(btnSchliessen);
            AcceptButton = btnSchliessen;
        }

        public UpdateMeldungDataSource DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // Fuellen reads the notices at once, so the value must not be null.
                Fuellen();
            }
        }

        /// <summary>The rows of the list, as shown.</summary>
        internal ListView Liste => lvMeldungen;

        /// <summary>The text of the chosen notice.</summary>
        internal string MeldungText => txtMeldung.Text;

        private void Fuellen()
        {
            lvMeldungen.Items.Clear();
            foreach (MandantUpdateMeldung meldung in _dataSource.MandantUpdateMeldungen)
            {
                // Convert.ToString turns a null value into an empty cell; Tag keeps the notice for
                // showing and repainting.
                var zeile = new ListViewItem(_spalten.Select(spalte => Convert.ToString(spalte.GetValue(meldung))).ToArray()) { Tag = meldung };
                Zeichnen(zeile);
                lvMeldungen.Items.Add(zeile);
            }

            if (lvMeldungen.Items.Count > 0)
            {
                lvMeldungen.Items[0].Selected = true;
                // Called directly so the first notice shows and counts as read even if no
                // selection event is raised.
                ZeigeMeldung(lvMeldungen.Items[0]);
            }
        }

        private void ZeigeMeldung(ListViewItem zeile)
        {
            var meldung = (MandantUpdateMeldung)zeile.Tag;
            // Tags are stripped before entities are decoded, so "<p>A &amp;lt;B&amp;gt;</p>" shows
            // as "A <B>" and not as an empty text.
            string text = System.Net.WebUtility.HtmlDecode(HtmlTag.Replace(meldung.UpdateMeldung.MessageHtml ?? string.Empty, string.Empty)).Trim();
            if (meldung.UpdateMeldung.FilePaths.Any())
            {
                text += Environment.NewLine + Environment.NewLine + "Dateien:" + Environment.NewLine + string.Join(Environment.NewLine, meldung.UpdateMeldung.FilePaths);
            }

            // Turns lone "\n" into the platform line break so the multiline TextBox breaks lines;
            // "\r\n" stays as it is.
            txtMeldung.Text = Regex.Replace(text, @"\r?\n", Environment.NewLine);
            meldung.UpdateMeldung.HasBeenRead = true;
            Zeichnen(zeile);
        }

        /// <summary>
        /// Each row starts from the window color, and the notice's BeforeRender may change it, for
        /// example once the notice has been read.
        /// </summary>
        private static void Zeichnen(ListViewItem zeile)
        {
            var args = new ListViewRenderArgs { BackgroundColor = SystemColors.Window };
            ((IListViewCustomRendering)zeile.Tag).BeforeRender(args);
            zeile.BackColor = args.BackgroundColor;
        }
    }
}
