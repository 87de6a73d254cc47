/*
 * Provides the window for a dunning run: the open items list, a dunning date picker and a start
 * button. The button opens a menu of four output types, and each one calls MahnlaufStarten with
 * its type. MahnlaufStarten checks the selection, asks for confirmation and warns about items not
 * yet due. It then hands the selected invoices and the date to MahnlaufController.CreateMahnung
 * and reloads the list. The view model's one list is shared by the list view, the first load and
 * every reload.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Mahnwesen.OffenePosten;

namespace melveFen.Forms.Mahnwesen.Mahnlauf
{
    /// <summary>
    /// The dunning run's window: the open items, the dunning date, and the start with the letters' output.
    /// </summary>
    public class MahnlaufForm : Form
    {
        private readonly DateTimePicker dtpMahndatum = new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dtpMahndatum" };
        private readonly OffenePostenListView lvOffenePosten = new OffenePostenListView { Dock = DockStyle.Fill, Name = "ctrlOffenePosten" };
        private readonly Button btnMahnlaufStarten = new Button { Text = MahnwesenMahnlaufResource.Button_MahnlaufStarten, AutoSize = true, Name = "btnMahnlaufStarten" };
        private readonly ContextMenuStrip cmsAusgabe = new ContextMenuStrip();
        private readonly OffenePostenViewModel _viewModel = new OffenePostenViewModel();

        public MahnlaufForm()
        {
            Text = MahnwesenMahnlaufResource.Dialog_Titel;
            Width = 1000;
            Height = 600;
            var kopf = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            kopf.Controls.AddRange(new Control[]
            {
                new Label { Text = MahnwesenMahnlaufResource.Dialog_Header_Titel, AutoSize = true, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) },
                new Label { Text = MahnwesenMahnlaufResource.Dialog_Header_Beschreibung, AutoSize = true },
                new Label { Text = MahnwesenMahnlaufResource.Label_Mahndatum, AutoSize = true },
                dtpMahndatum
            });
            var fuss = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            fuss.Controls.Add(btnMahnlaufStarten);
            // The list is added first and docked to fill, so the header and footer added later are
            // docked first and the list takes the space between them.
            Controls.Add(lvOffenePosten);
            Controls.Add(kopf);
            Controls.Add(fuss);

            cmsAusgabe.Items.Add(MahnwesenMahnlaufResource.Kontextmenue_Drucken, null, (sender, e) => MahnlaufStarten(OffenePostenListView.ExportTyp.Drucken));
            cmsAusgabe.Items.Add(MahnwesenMahnlaufResource.Kontextmenue_Mailen, null, (sender, e) => MahnlaufStarten(OffenePostenListView.ExportTyp.Mailen));
            cmsAusgabe.Items.Add(MahnwesenMahnlaufResource.Kontextmenue_Faxen, null, (sender, e) => MahnlaufStarten(OffenePostenListView.ExportTyp.Faxen));
            cmsAusgabe.Items.Add(MahnwesenMahnlaufResource.Kontextmenue_Speichern, null, (sender, e) => MahnlaufStarten(OffenePostenListView.ExportTyp.Speichern));
            // The menu opens just below the button's lower left corner. Only the four menu items
            // start a run, so Keiner is never passed from here.
            btnMahnlaufStarten.Click += (sender, e) => cmsAusgabe.Show(btnMahnlaufStarten, 0, btnMahnlaufStarten.Height);

            lvOffenePosten.ViewModel = _viewModel.Liste;
            _viewModel.Liste.Load();
        }

        private void MahnlaufStarten(OffenePostenListView.ExportTyp exportTyp)
        {
            // The selection is read once, and every check and the run itself use this same set.
            var posten = lvOffenePosten.AusgewaehltePosten;
            if (posten.Count == 0)
            {
                MessageBox.Show(this, MahnwesenMahnlaufResource.MahnlaufStarten_Info_KeineDatensaetzeAusgewaehlt, MahnwesenMahnlaufResource.Dialog_Titel);
                return;
            }

            if (MessageBox.Show(this, MahnwesenMahnlaufResource.MahnlaufStarten_Abfrage_FuerAlleAusgewaehlten, MahnwesenMahnlaufResource.Dialog_Titel, MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            // Only the date part is used, so the picker's time affects neither the comparison nor
            // the saved dunning date.
            var mahndatum = dtpMahndatum.Value.Date;
            // An item whose payment target is on or after the dunning date counts as not yet due,
            // and a target equal to the date is enough. One such item triggers the question, and
            // No cancels the whole run, not just that item.
            if (posten.Any(item => item.dZahlungsziel.Date >= mahndatum)
                && MessageBox.Show(this, MahnwesenMahnlaufResource.MahnlaufStarten_Abfrage_ZahlungszielNochNichtErreicht_Text,
                       MahnwesenMahnlaufResource.MahnlaufStarten_Abfrage_ZahlungszielNochNichtErreicht_Titel, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // The result is false if any invoice failed. The others are still dunned, so the error
            // message can follow a partly done run.
            var erfolgreich = MahnlaufController.CreateMahnung(posten.Select(item => item.kRechnung), exportTyp, mahndatum);
            MessageBox.Show(this, erfolgreich ? MahnwesenMahnlaufResource.MahnlaufGestartet_StatusNachricht_Abschluss : MahnwesenMahnlaufResource.MahnlaufStarten_Fehler_Text,
                erfolgreich ? MahnwesenMahnlaufResource.MahnlaufStarten_Status_Gestartet_Titel : MahnwesenMahnlaufResource.MahnlaufStarten_Fehler_Titel);
            // The list is reloaded after success and after failure alike.
            _viewModel.Liste.Load();
        }
    }
}
