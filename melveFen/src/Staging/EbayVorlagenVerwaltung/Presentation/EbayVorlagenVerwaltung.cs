// Stand-in screen: the first commit holds the design templates' list EbayVorlagen and the screens' texts, but no screen;
// this window shows that list, removes the chosen template from it and saves it with the list's own SyncToDatabase,
// under the first commit's texts of the design templates' screens.
using System.Windows.Forms;
using melveFen.Staging.EbayVorlagenVerwaltung.Presentation.View.Resources;
using prireTec.classes.Models.Ebay.Repositories;

namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation
{
    public static class EbayVorlagenVerwaltung
    {
        public static void Run()
        {
            var vorlagen = new EbayVorlagen { TemplateVorschauTemplateTagRepository = new TemplateVorschauTemplateTagRepository() };
            // RetryUpload becomes true only when the user answers Yes, and Yes is offered only
            // when CanRetry; with OK alone it stays false.
            vorlagen.OnUploadFailed += e =>
                e.RetryUpload = MessageBox.Show(e.Message, EbayDesignVorlagenResources.EbayVorlagenVerwaltung_MessageBox_Fehler, e.CanRetry ? MessageBoxButtons.YesNo : MessageBoxButtons.OK) == DialogResult.Yes;

            using (var form = new Form { Text = EbayDesignVorlagenResources.EbayDesignVorlagen_HeaderTitle, Width = 480, Height = 400 })
            {
                // With no DisplayMember set, each entry is shown through its ToString, which for
                // EbayVorlage is the template name.
                var lbVorlagen = new ListBox { Name = "lbVorlagen", Dock = DockStyle.Fill, DataSource = vorlagen };
                var btnLoeschen = new Button { Name = "btnLoeschen", Text = EbayDesignVorlagenResources.EbayVorlagenListe_Button_Loeschen, Dock = DockStyle.Left };
                var btnOk = new Button { Name = "btnOk", Text = EbayDesignVorlagenResources.EbayDesignVorlagen_Button_OK, Dock = DockStyle.Right };
                var btnAbbrechen = new Button { Name = "btnAbbrechen", Text = EbayDesignVorlagenResources.EbayDesignVorlagen_Button_Cancel, Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
                var fuss = new Panel { Dock = DockStyle.Bottom, Height = 30 };
                fuss.Controls.AddRange(new Control[] { btnLoeschen, btnAbbrechen, btnOk });
                // The fill-docked list box is added before the bottom panel, so the panel is
                // docked first and the list box fills the space left over.
                form.Controls.Add(lbVorlagen);
                form.Controls.Add(fuss);
                // Escape triggers the cancel button, whose DialogResult closes the modal form
                // without calling SyncToDatabase, so removals are not saved.
                form.CancelButton = btnAbbrechen;

                btnLoeschen.Click += (sender, e) =>
                {
                    if (lbVorlagen.SelectedItem is Model.EbayVorlage vorlage)
                    {
                        // Removing only changes the list in memory; nothing reaches the database
                        // until OK is clicked.
                        vorlagen.Remove(vorlage);
                    }
                };
                btnOk.Click += (sender, e) =>
                {
                    // SyncToDatabase runs before DialogResult is set, because setting DialogResult
                    // on a modal form closes it.
                    vorlagen.SyncToDatabase();
                    form.DialogResult = DialogResult.OK;
                };
                // ShowDialog blocks until the form closes; the using block then disposes the form
                // and its controls.
                form.ShowDialog();
            }
        }
    }
}
