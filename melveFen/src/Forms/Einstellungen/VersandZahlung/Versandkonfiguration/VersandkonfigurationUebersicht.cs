/*
 * Lists each shipping output rule that the database returns, with warehouse and template set shown
 * by name, and lets the user create a rule, open one or delete several. Each row's Tag carries its
 * rule object, and Markierte reads the rules back from the current selection. A saved edit and
 * every delete end in LadeVersandkonfigurationen, which rebuilds the whole list from the database,
 * so the rows keep no state of their own between loads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration
{
    /// <summary>
    /// The packing station's output rules (tVersandKonfiguration), written from the overview's resources
    /// (ZahlungResources.VersandkonfigurationUebersicht_*): a new rule or the chosen one opens in
    /// <see cref="VersandkonfigurationBearbeiten"/>; the chosen ones are deleted with their restrictions.
    /// </summary>
    public class VersandkonfigurationUebersicht : talteNor.cylatroForm.cylatroForm
    {
        private readonly IMessageWindowService _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
        /// <summary>
        /// HideSelection is off so the chosen rows stay marked while a dialog or message box has
        /// focus. FullRowSelect lets a click anywhere in a row select it.
        /// </summary>
        private readonly ListView lvVersandkonfigurationen = new ListView { Name = "lvVersandkonfigurationen", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        /// <summary>
        /// Its OK DialogResult closes the form when it is shown modally, and as AcceptButton it
        /// also answers Enter.
        /// </summary>
        private readonly Button btnSchliessen = new Button { Name = "btnSchliessen", Text = "Schließen", DialogResult = DialogResult.OK };
        private readonly Button btnLoeschen = new Button { Name = "btnLoeschen", Text = "Löschen" };
        private readonly Button btnBearbeiten = new Button { Name = "btnBearbeiten", Text = "Bearbeiten" };
        private readonly Button btnNeu = new Button { Name = "btnNeu", Text = "Anlegen" };

        public VersandkonfigurationUebersicht()
        {
            Text = nameof(VersandkonfigurationUebersicht);
            Width = 900;
            Height = 480;
            lvVersandkonfigurationen.Columns.Add(ZahlungResources.VersandkonfigurationUebersicht_VersandkonfigurationUebersicht_Name, 200);
            lvVersandkonfigurationen.Columns.Add(ZahlungResources.VersandkonfigurationUebersicht_VersandkonfigurationUebersicht_Art_der_Ausgabe, 120);
            lvVersandkonfigurationen.Columns.Add(ZahlungResources.VersandkonfigurationUebersicht_VersandkonfigurationUebersicht_Vorgang, 90);
            lvVersandkonfigurationen.Columns.Add(ZahlungResources.VersandkonfigurationUebersicht_VersandkonfigurationUebersicht_Vorlagenset, 150);
            lvVersandkonfigurationen.Columns.Add(ZahlungResources.VersandkonfigurationUebersicht_VersandkonfigurationUebersicht_Anzahl_Dokumente, 100);
            lvVersandkonfigurationen.Columns.Add(ZahlungResources.VersandkonfigurationUebersicht_VersandkonfigurationUebersicht_Lager, 120);
            lvVersandkonfigurationen.Columns.Add(ZahlungResources.VersandkonfigurationUebersicht_VersandkonfigurationUebersicht_Lieferländer, 150);
            lvVersandkonfigurationen.DoubleClick += (sender, e) => Bearbeiten();
            btnNeu.Click += (sender, e) => Neu();
            btnBearbeiten.Click += (sender, e) => Bearbeiten();
            btnLoeschen.Click += (sender, e) => Loeschen();
            // With right-to-left flow the first button added sits at the right edge, so the
            // buttons read Anlegen, Bearbeiten, Löschen, Schließen from left to right.
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, btnLoeschen, btnBearbeiten, btnNeu });
            // The filled list is added before the docked panel. WinForms docks the control added
            // later first, so the panel keeps its bottom strip and the list takes the rest.
            Controls.Add(lvVersandkonfigurationen);
            Controls.Add(pnlButtons);
            AcceptButton = btnSchliessen;
            LadeVersandkonfigurationen();
        }

        /// <summary>
        /// Rebuilt from the selection on every read, so each use sees the latest selection. The
        /// cast relies on LadeVersandkonfigurationen having put a rule into every row's Tag.
        /// </summary>
        private IList<cylatroVersandkonfiguration> Markierte => lvVersandkonfigurationen.SelectedItems.Cast<ListViewItem>().Select(oItem => (cylatroVersandkonfiguration)oItem.Tag).ToList();

        private void LadeVersandkonfigurationen()
        {
            // Warehouse names are fetched once per load and keyed by kWarenLager, so each row's
            // lookup is a dictionary hit instead of a query.
            Dictionary<int, string> dLager = cylatroWarenlagerList.FindAll().ToDictionary(oLager => oLager.kWarenLager, oLager => oLager.cName);
            lvVersandkonfigurationen.Items.Clear();
            foreach (cylatroVersandkonfiguration oRegel in cylatroVersandkonfigurationList.FindAll())
            {
                // A kFormular of 0 or less means no template set and shows empty. A key with no
                // matching set also shows empty rather than failing.
                string cVorlagenset = oRegel.kFormular > 0 ? VorlagensetRepository.ReadOnlyInstance.FindAll().FirstOrDefault(oSet => oSet.Id == oRegel.kFormular)?.Name ?? "" : "";
                // No warehouse (0 or less) shows the all-warehouses text. A key missing from the
                // dictionary shows the bare number, e.g. 12 becomes "12".
                string cLager = oRegel.kWarenlager > 0
                    ? (dLager.TryGetValue(oRegel.kWarenlager, out string cName) ? cName : oRegel.kWarenlager.ToString())
                    : ZahlungResources.VersandkonfigurationUebersicht_VersandkonfigurationUebersicht_Alle_Warenläger;
                lvVersandkonfigurationen.Items.Add(new ListViewItem(new[]
                {
                    oRegel.cName,
                    cylatroVersandkonfiguration.GetVersandkonfigurationAusgabeText(oRegel.nArt),
                    oRegel.nVorgang.ToString(),
                    cVorlagenset,
                    oRegel.nAnzahl.ToString(),
                    cLager,
                    oRegel.cLaenderListeISO
                }) { Tag = oRegel });
            }
        }

        private void Neu()
        {
            // A new rule goes to the same editor as an existing one and appears in the list only
            // through the reload that follows OK.
            Oeffne(cylatroVersandkonfiguration.CreateNew());
        }

        /// <summary>Opens the chosen rule; exactly one must be chosen.</summary>
        private void Bearbeiten()
        {
            // Zero rows and several rows both end here with the same hint.
            if (Markierte.Count != 1)
            {
                _messageWindowService.ShowMessage(ZahlungResources.VersandkonfigurationUebersicht_Edit_Für_diese_Funktion_muss_genau_eine_Versandkonfiguration_ausgewählt_sein_);
                return;
            }
            Oeffne(Markierte[0]);
        }

        private void Oeffne(cylatroVersandkonfiguration oRegel)
        {
            using (var oEdit = new VersandkonfigurationBearbeiten(oRegel))
            {
                // Only an OK result reloads; a cancelled dialog leaves the list as it was.
                if (oEdit.ShowDialog(this) == DialogResult.OK)
                {
                    LadeVersandkonfigurationen();
                }
            }
        }

        /// <summary>After the user confirms, deletes each chosen rule with its custom field and item condition restrictions.</summary>
        private void Loeschen()
        {
            if (Markierte.Count == 0)
            {
                _messageWindowService.ShowMessage(ZahlungResources.VersandkonfigurationUebersicht_Delete_Für_diese_Funktion_muss_mindestens_eine_Versandkonfiguration_ausgewählt_sein_);
                return;
            }
            // Any answer other than Yes leaves all rules in place.
            if (_messageWindowService.ShowMessage(ZahlungResources.VersandkonfigurationUebersicht_Delete_Wollen_Sie_die_ausgewählten_Versandkonfigurationen_wirklich_löschen_,
                    Text, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton.YesNo, CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon.Question)
                != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                return;
            }
            // Markierte is evaluated once for the loop, so the set of rules is fixed before the
            // first delete runs.
            foreach (cylatroVersandkonfiguration oRegel in Markierte)
            {
                // The rule's custom field and item condition rows are removed by its key, bound as
                // a parameter, before the rule itself is deleted.
                DB.executeCommandSQL("DELETE FROM dbo.tVersandKonfigurationEigeneFelder WHERE kVersandKonfiguration = @kVersandKonfiguration", new pelriTix("@kVersandKonfiguration", oRegel.kVersandKonfiguration));
                DB.executeCommandSQL("DELETE FROM dbo.tVersandKonfigurationArtikelZustand WHERE kVersandKonfiguration = @kVersandKonfiguration", new pelriTix("@kVersandKonfiguration", oRegel.kVersandKonfiguration));
                oRegel.Delete();
            }
            LadeVersandkonfigurationen();
        }
    }
}
