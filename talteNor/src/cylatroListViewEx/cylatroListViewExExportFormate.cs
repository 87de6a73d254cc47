/*
 * Export dialog that writes the rows handed in by the caller to a file the user picks: CSV from
 * the object list, HTML from the list view items and XML from the object list's own conversion.
 * The constructor only stores the three inputs, and each export button later reads them through
 * the shared SaveFileDialog, so they must stay valid while the dialog is open. Exporting does not
 * close the form. Closing with an OK result happens only through the footer button wired in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Windows.Forms;
using System.Web.UI.HtmlControls;
using privaNix;
using prireTec;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Klasse cylatroListViewExExportFormate
    /// </summary>
    public partial class cylatroListViewExExportFormate : Form
    {
        /// <summary>
        /// Source for CSV and XML. Each element becomes one CSV line.
        /// </summary>
        private cylatroObjectList<cylatroObject> lObjects;
        /// <summary>
        /// Decides which columns appear, and in what order, in the CSV and in the HTML header row.
        /// </summary>
        private List<cylatroListViewExHeader> lEnabledHeaders;
        /// <summary>
        /// Source for the HTML body rows only. It is independent of lObjects, so the two exports
        /// can differ in row count.
        /// </summary>
        private ListViewItem[] arrLVI;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="lObjects">Liest die Datenquelle des ListViews aus. Diese wird später exportiert</param>
        /// <param name="lEnabledHeaders">Nur die Spalten die angezeigt werden, werden Exportiert</param>
        /// <param name="arrLVI">Die Einträge werden mit exportiert (Nur für HTML nötig)</param>
        public cylatroListViewExExportFormate(cylatroObjectList<cylatroObject> lObjects, List<cylatroListViewExHeader> lEnabledHeaders, ListViewItem[] arrLVI)
        {
            InitializeComponent();
            this.lEnabledHeaders = lEnabledHeaders;
            this.lObjects = lObjects;
            this.arrLVI = arrLVI;

            // InitializeComponent must run first, because it adds the footer button this handler
            // is attached to.
            pnlFooter.getButton(cylatroFooterType.Öffnen).Click += cylatroListViewExExportFormate_Click;
        }

        /// <summary>
        /// Sets OK before closing so the caller's ShowDialog returns OK. Exports already written
        /// stay on disk either way.
        /// </summary>
        void cylatroListViewExExportFormate_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Export
        /// <summary>
        /// Erzeugt naachKriterien csv String
        /// </summary>
        /// <returns>naachKriterien csv String</returns>
        private string getCSV()
        {
            //Header
            StringBuilder sb = new StringBuilder();
            // The header line uses cCustomName, whereas the HTML header uses Name, so the two
            // exports can show different captions.
            foreach (cylatroListViewExHeader h in lEnabledHeaders)
            {
                // A separator follows every field, including the last, so each line ends in ';'.
                // Two columns A and B give "A;B;".
                sb.Append(csvField(Convert.ToString(h.cCustomName)) + ";");
            }
            sb.Append(Environment.NewLine);

            //Values
            foreach (cylatroObject o in lObjects)
            {
                foreach (cylatroListViewExHeader ho in lEnabledHeaders)
                {
                    // Values are read per object through the header's Member, not from the list
                    // view text. The true argument is passed through unchanged.
                    sb.Append(csvField(Convert.ToString(o.get(ho.Member, true))) + ";");
                }
                // The line break is appended even after the last row, so the text ends with a
                // newline. With no objects, only the header line is written.
                sb.Append(Environment.NewLine);
            }

            return sb.ToString();
        }

        private static string csvField(string s)
        {
            // Null becomes an empty field. A value without ';', '"', CR or LF is returned
            // unchanged, e.g. abc stays abc.
            if (s == null || s.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0) return s ?? "";
            // Quotes are doubled and the whole value is wrapped, e.g. say "hi";x becomes "say
            // ""hi"";x".
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }
        /// <summary>
        /// Export CSV Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCSV_Click(object sender, EventArgs e)
        {
            sfd.DefaultExt = "csv";
            sfd.Filter = "CSV Dateien| *.csv";
            sfd.Title = "CSV Datei auswählen";
            // Cancelling the dialog writes nothing. Choosing an existing file overwrites it.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(sfd.FileName);
                sw.Write(getCSV());
                sw.Flush();
                sw.Close();
            }
        }
        /// <summary>
        /// Erzeugt naachKriterien html String
        /// </summary>
        /// <returns>naachKriterien html String</returns>
        internal string getHTML()
        {
            HtmlTable tbl = new HtmlTable
            {
                Border = 1,
                BorderColor = System.Drawing.Color.Black.ToKnownColor().ToString(),
                CellPadding = 0,
                CellSpacing = 0
            };

            //Header
            HtmlTableRow myHeaderRow = new HtmlTableRow();
            HtmlTableCell myHTC;
            foreach (cylatroListViewExHeader h in lEnabledHeaders)
            {
                // InnerText is HTML-encoded on render, so header names cannot inject markup.
                myHTC = new HtmlTableCell {InnerText = h.Name};
                myHeaderRow.Cells.Add(myHTC);

            }
            tbl.Rows.Add(myHeaderRow);

            //Values
            foreach (ListViewItem o in arrLVI)
            {
                // Rows come from the dravidor items, not from lObjects, so cells hold the
                // displayed text and colours. Each row has as many cells as its item has subitems.
                HtmlTableRow myRow = new HtmlTableRow();
                // Cells follow the item's subitems, so a row may have more or fewer cells than
                // there are enabled headers.
                foreach (ListViewItem.ListViewSubItem i in o.SubItems)
                {
                    myHTC = new HtmlTableCell {InnerText = cylatroString.RemoveHTML(i.Text)};

                    // White, Empty and the system colour named Window count as default and get no
                    // bgcolor. Any other colour is written, e.g. RGB 255,200,0 becomes #FFC800.
                    if (i.BackColor != System.Drawing.Color.White && i.BackColor != System.Drawing.Color.Empty && i.BackColor.Name != "Window")
                    {
                        myHTC.BgColor = System.Drawing.ColorTranslator.ToHtml(i.BackColor);
                    }
                    myRow.Cells.Add(myHTC);
                }
                tbl.Rows.Add(myRow);
            }

            string htmlStr;
            using (StringWriter sw = new StringWriter())
            {
                // RenderControl writes only the table element, which the HTML button wraps in html
                // and body tags before saving.
                tbl.RenderControl(new HtmlTextWriter(sw));
                htmlStr = sw.ToString();
            }

            return htmlStr;
        }
        /// <summary>
        /// Export HTML Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHTML_Click(object sender, EventArgs e)
        {
            sfd.DefaultExt = "html";
            sfd.Filter = "HTML Dateien| *.html";
            sfd.Title = ".html Datei auswählen";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string document = getHTML();
                StreamWriter sw = new StreamWriter(sfd.FileName);
                sw.Write("<html><body>" + document + "</body></html>");
                sw.Flush();
                sw.Close();
            }
        }
        /// <summary>
        /// Export XML Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXML_Click(object sender, EventArgs e)
        {
            sfd.DefaultExt = "xml";
            sfd.Filter = "XML Dateien| *.xml";
            sfd.Title = ".xml Datei auswählen";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(sfd.FileName);
                // Only the object list is converted, without the enabled headers, so hidden
                // columns are not filtered here as they are in CSV.
                sw.Write(lObjects.convert2XML(true).ToString());
                sw.Flush();
                sw.Close();
            }
        }
        #endregion
    }
}
