// Written: the availability requests' window; the first commit holds only its list (Forms/Einstellungen/
// Verf_gbarkeitsanfragen/VerfuegbarkeitsanfrageAnfragenList), no window and no texts, so its labels are plain German.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Einstellungen.Verfügbarkeitsanfragen;
using privaNix;
using prireTec;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Classes.Einstellungen.Verfügbarkeitsanfragen
{
    /// <summary>
    /// The customers' availability requests (tVerfuegbarkeitsAnfrage with the article's number and name), the open ones
    /// unless all are asked for; Löschen takes the marked ones from the list, and Speichern deletes them through the
    /// first commit's <see cref="VerfuegbarkeitsanfrageAnfragenList"/>. Closing with unsaved deletions asks first.
    /// </summary>
    public class VerfuegbarkeitsanfragenForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Only the requests that pass the open filter are listed, and each item's Tag holds its
        /// request object, which Loeschen reads back to know what to remove.
        /// </summary>
        private readonly System.Windows.Forms.ListView _lvAnfragen;
        private readonly CheckBox _cbNurOffene;
        /// <summary>
        /// Stays null until Laden runs on Load, and both Anzeigen and the closing check test for
        /// null, so a filter change or close before loading does nothing.
        /// </summary>
        private VerfuegbarkeitsanfrageAnfragenList _anfragen;

        public VerfuegbarkeitsanfragenForm()
        {
            Text = "Verfügbarkeitsanfragen";
            Size = new System.Drawing.Size(760, 480);

            var oHeader = new cylatroDialogHeader { Dock = DockStyle.Top, Text = "Verfügbarkeitsanfragen", Description = "Anfragen von Kunden, die benachrichtigt werden möchten, sobald ein Artikel wieder verfügbar ist." };
            _cbNurOffene = new CheckBox { Name = "cbNurOffene", Text = "Nur offene Anfragen", Checked = true, AutoSize = true, Dock = DockStyle.Top };
            // Toggling the filter redraws from the list in memory without reading the database
            // again, so removals that are not yet saved stay hidden.
            _cbNurOffene.CheckedChanged += (sender, e) => Anzeigen();
            _lvAnfragen = new System.Windows.Forms.ListView { Name = "lvAnfragen", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            // Each pair is a header text and its width in pixels, and the order must match the
            // five values built per item in Anzeigen.
            foreach (var (cSpalte, nBreite) in new[] { ("Artikelnummer", 110), ("Artikel", 220), ("E-Mail", 180), ("Datum", 90), ("Status", 80) })
                _lvAnfragen.Columns.Add(cSpalte, nBreite);

            var btnLoeschen = new Button { Name = "btnLoeschen", Text = "Löschen", AutoSize = true };
            btnLoeschen.Click += (sender, e) => Loeschen();
            var btnSpeichern = new Button { Name = "btnSpeichern", Text = "Speichern", AutoSize = true };
            btnSpeichern.Click += (sender, e) => _anfragen.SyncToDatabase();
            var btnSchliessen = new Button { Name = "btnSchliessen", Text = "Schließen", AutoSize = true };
            btnSchliessen.Click += (sender, e) => Close();
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow the first added control sits rightmost, so the buttons read
            // Löschen, Speichern, Schließen from left to right.
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, btnSpeichern, btnLoeschen });

            // Docking is laid out from the last added control to the first, so the header takes
            // the top edge, the checkbox sits below it, the buttons take the bottom, and the list
            // fills what is left.
            Controls.Add(_lvAnfragen);
            Controls.Add(_cbNurOffene);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) => Laden();
            // The question comes only when the wrapped list reports unsaved changes, and any
            // answer other than Yes cancels the close and keeps the window open.
            FormClosing += (sender, e) =>
            {
                if (_anfragen != null && _anfragen.WrappedList.IsDirty && ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>()
                        .ShowMessage("Die gelöschten Anfragen sind nicht gespeichert. Trotzdem schließen?", Text, MessageBoxButton.YesNo, MessageBoxIcon.Question)
                        != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                    e.Cancel = true;
            };
        }

        /// <summary>Reads every request with its article, the newest first.</summary>
        private void Laden()
        {
            // The inner join leaves out requests whose article row is missing, null text columns
            // become empty strings, and a null date stays null.
            var lAnfragen = DB.getDataRows("SELECT a.kVerfuegbarkeitsAnfrage, a.kArtikel, a.nStatus, a.cMail, a.dErstellt, t.cArtNr, t.cName FROM tVerfuegbarkeitsAnfrage a "
                    + "JOIN tArtikel t ON t.kArtikel = a.kArtikel ORDER BY a.dErstellt DESC").Rows.Cast<DataRow>()
                .Select(r => new VerfuegbarkeitsanfrageAnfragen
                {
                    kVerfuegbarkeitsAnfrage = Convert.ToInt32(r["kVerfuegbarkeitsAnfrage"]),
                    kArtikel = Convert.ToInt32(r["kArtikel"]),
                    nStatus = Convert.ToInt32(r["nStatus"]),
                    cMail = r["cMail"] as string ?? "",
                    dErstellt = r["dErstellt"] as DateTime?,
                    cArtNr = r["cArtNr"] as string ?? "",
                    cName = r["cName"] as string ?? ""
                }).ToList();
            // A new list replaces the old one, so removals not yet synced are dropped whenever
            // Laden runs again.
            _anfragen = new VerfuegbarkeitsanfrageAnfragenList(lAnfragen);
            Anzeigen();
        }

        private void Anzeigen()
        {
            if (_anfragen == null)
                return;
            // BeginUpdate and EndUpdate hold back redrawing while all items are cleared and
            // rebuilt.
            _lvAnfragen.BeginUpdate();
            _lvAnfragen.Items.Clear();
            // With the checkbox cleared every loaded request is shown, and with it checked only
            // those whose IstOffen is true.
            foreach (VerfuegbarkeitsanfrageAnfragen oAnfrage in _anfragen.Where(a => !_cbNurOffene.Checked || a.IstOffen))
            {
                // A missing date shows as blank, and any other date is shown in the short date
                // format of the current culture.
                _lvAnfragen.Items.Add(new ListViewItem(new[]
                {
                    oAnfrage.cArtNr, oAnfrage.cName, oAnfrage.cMail, oAnfrage.dErstellt?.ToShortDateString() ?? "", oAnfrage.IstOffen ? "offen" : "erledigt"
                }) { Tag = oAnfrage });
            }
            _lvAnfragen.EndUpdate();
        }

        private void Loeschen()
        {
            // The marked requests are collected before anything is removed, because Anzeigen
            // clears and rebuilds the items, and with nothing marked the list is only redrawn.
            List<VerfuegbarkeitsanfrageAnfragen> lMarkiert = _lvAnfragen.SelectedItems.Cast<ListViewItem>().Select(i => (VerfuegbarkeitsanfrageAnfragen)i.Tag).ToList();
            foreach (VerfuegbarkeitsanfrageAnfragen oAnfrage in lMarkiert)
                _anfragen.Remove(oAnfrage);
            // Redrawing drops the removed requests from view, whichever filter is set.
            Anzeigen();
        }
    }
}
