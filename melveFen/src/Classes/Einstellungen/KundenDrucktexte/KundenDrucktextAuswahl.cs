/*
 * Shows a small modal window that lists every customer print text below a leading no-print-text
 * entry and preselects the customer's current one. On OK it writes the chosen key straight to
 * tKunde and into the customer object. The list items are the loaded KundenDrucktext objects
 * themselves, so their ToString supplies the shown name and the selection gives back the key.
 */
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Einstellungen.KundenDrucktexte.Models;
using melveFen.Classes.Einstellungen.KundenDrucktexte.Resources;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Einstellungen.KundenDrucktexte
{
    /// <summary>
    /// The print text of one customer (036 CYLATRO_KundenDrucktextAuswahl): the print texts to choose from, or none;
    /// OK writes the choice to the customer (tKunde.kKundenDrucktext).
    /// </summary>
    public static class KundenDrucktextAuswahl
    {
        public static void Run(cylatroKunde kunde)
        {
            // The key is only compared with the loaded keys, so a key that matches none leaves the
            // no-print-text entry selected.
            int kAktuell = kunde.GetInt32OrDefault("kKundenDrucktext");
            using (var form = new talteNor.cylatroForm.cylatroForm { Name = nameof(KundenDrucktextAuswahl), Text = KundenDrucktexteResources.Auswahl_Titel, Size = new System.Drawing.Size(360, 320) })
            {
                var lbDrucktexte = new ListBox { Name = "lbDrucktexte", Dock = DockStyle.Fill };
                lbDrucktexte.Items.Add(KundenDrucktexteResources.Auswahl_KeinDrucktext);
                lbDrucktexte.Items.AddRange(KundenDrucktext.AlleLaden().Cast<object>().ToArray());
                lbDrucktexte.SelectedItem = lbDrucktexte.Items.OfType<KundenDrucktext>().FirstOrDefault(d => d.InterneKundenDrucktextNummer == kAktuell) ?? lbDrucktexte.Items[0];
                var oFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
                oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.OK, Name = "OK" });
                oFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = "Abbrechen" });
                form.Controls.Add(lbDrucktexte);
                // The footer is added after the list, so docking gives it the bottom strip first
                // and the list fills the rest.
                form.Controls.Add(oFooter);
                oFooter.AssignToForm(form);
                if (form.ShowDialog(CppConnector.CppConnector.Instance.MainWindow) != DialogResult.OK)
                    return;
                // Item 0 is a plain string, so it casts to null and choosing it stores 0 rather
                // than a print text key.
                int kGewaehlt = (lbDrucktexte.SelectedItem as KundenDrucktext)?.InterneKundenDrucktextNummer ?? 0;
                DB.executeCommandSQL("UPDATE tKunde SET kKundenDrucktext = @kKundenDrucktext WHERE kKunde = @kKunde",
                    new pelriTix("@kKundenDrucktext", kGewaehlt), new pelriTix("@kKunde", kunde.kKunde));
                kunde.set("kKundenDrucktext", kGewaehlt);
            }
        }
    }
}
