// Written: the folder chooser of the statistics' templates; the first commit holds only its callers and its resource texts (OrdnerAuswahl_*).
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using melveFen.Forms.Statistik.Resources;
using prireTec.classes.solsaTec;
using talteNor.cylatroForm;

namespace melveFen.Forms.Statistik.Form.VorlagenVerwaltung;

/// <summary>
/// Asks for a folder of the statistics' templates: the kept folders as a list, each below its parent; OK with none chosen
/// means no folder.
/// </summary>
public class OrdnerAuswahlController
{
    /// <summary>Asks for a folder; false when the user cancels.</summary>
    public static bool HoleOrdner(out cylatroStatistikbenutzerordner ordner)
    {
        return Zeige(EigeneOrdnerVerwaltung.Instance.GetOrdner(), out ordner);
    }

    /// <summary>Asks for the folder to move the folder to: neither the folder itself nor one below it is offered.</summary>
    public bool HoleOrdnerVerschiebeModus(cylatroStatistikbenutzerordner zuVerschieben, out cylatroStatistikbenutzerordner ordner)
    {
        var alle = EigeneOrdnerVerwaltung.Instance.GetOrdner();
        var ausgeschlossen = new HashSet<int> { zuVerschieben.kStatistikBenutzerordner };
        while (alle.Any(o => !ausgeschlossen.Contains(o.kStatistikBenutzerordner) && o.kStatistikBenutzerordner != 0 && ausgeschlossen.Contains(o.kStatistikBenutzerordnerVater)))
        {
            ausgeschlossen.UnionWith(alle.Where(o => o.kStatistikBenutzerordner != 0 && ausgeschlossen.Contains(o.kStatistikBenutzerordnerVater)).Select(o => o.kStatistikBenutzerordner));
        }

        return Zeige(alle.Where(o => !ausgeschlossen.Contains(o.kStatistikBenutzerordner)).ToList(), out ordner);
    }

    private static bool Zeige(List<cylatroStatistikbenutzerordner> alle, out cylatroStatistikbenutzerordner ordner)
    {
        var liste = new ListView
        {
            Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false,
            HeaderStyle = ColumnHeaderStyle.Nonclickable
        };
        liste.Columns.Add(StatistikResources.Ordnerauswahl_ListView_Ordner_Column_Name, 360);
        // The folders in tree order, each indented below its parent; the top folder (key 0) and the folders whose parent is not offered first.
        void Fuege(cylatroStatistikbenutzerordner o, int tiefe)
        {
            liste.Items.Add(new ListViewItem(new string(' ', 4 * tiefe) + o.cName) { Tag = o });
            foreach (var kind in alle.Where(k => k.kStatistikBenutzerordner != 0 && k.kStatistikBenutzerordnerVater == o.kStatistikBenutzerordner && k != o))
            {
                Fuege(kind, tiefe + 1);
            }
        }

        foreach (var o in alle.Where(o => o.kStatistikBenutzerordner == 0 || alle.All(v => v.kStatistikBenutzerordner != o.kStatistikBenutzerordnerVater)))
        {
            Fuege(o, 0);
        }

        using var form = new cylatroForm
        {
            Text = StatistikResources.OrdnerAuswahl_Form_Title, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(400, 360),
            MinimizeBox = false, MaximizeBox = false
        };
        var btnOk = new Button { Text = StatistikResources.OrdnerAuswahl_Footer_Button_Ok, DialogResult = DialogResult.OK, AutoSize = true };
        var btnAbbrechen = new Button { Text = StatistikResources.OrdnerAuswahl_Footer_Button_Abbrechen, DialogResult = DialogResult.Cancel, AutoSize = true };
        var footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        footer.Controls.Add(btnAbbrechen);
        footer.Controls.Add(btnOk);
        form.Controls.Add(liste);
        form.Controls.Add(new Label { Text = liste.Items.Count == 0 ? StatistikResources.OrdnerAuswahl_ListView_Ordner_EmptyMessage : StatistikResources.OrdnerAuswahl_Header_Description, Dock = DockStyle.Top, AutoSize = true });
        form.Controls.Add(new Label { Text = StatistikResources.OrdnerAuswahl_Header_Title, Dock = DockStyle.Top, AutoSize = true, Font = new Font(form.Font, FontStyle.Bold) });
        form.Controls.Add(footer);
        form.AcceptButton = btnOk;
        form.CancelButton = btnAbbrechen;
        liste.DoubleClick += (_, _) => btnOk.PerformClick();

        var gewaehlt = form.ShowDialog() == DialogResult.OK;
        ordner = gewaehlt ? liste.SelectedItems.Cast<ListViewItem>().Select(i => (cylatroStatistikbenutzerordner)i.Tag).FirstOrDefault() : null;
        return gewaehlt;
    }
}
