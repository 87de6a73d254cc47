/*
 * Saves the current modifier rows under a name the user types, turning each list row into one
 * tPreiskalkulation row. The caller passes the modifier ListView and sets the public fields before
 * showing the dialog; those fields are copied into every row alike. Saving checks the name, then
 * the "ab" values, then whether a set of that name already exists, and only then inserts. Any
 * refusal returns early and keeps the dialog open. The dialog ends with OK only after all rows are
 * written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using prireTec;

namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// <para>Beschreibung:</para>
    ///
    /// Speichert die Preismodifikatoren und die Auswahl der Preiskalkulation unter einem Namen in tPreiskalkulation (eine
    /// Zeile je Modifikator), von wo <see cref="PreiskalkulationLaden"/> sie wieder holt.
    /// </summary>
    public class PreiskalkulationSpeichern : Form
    {
        /// <summary>
        /// These are set by the caller before the dialog is shown, and nothing in this class
        /// assigns them. Any field left unset is saved with its default value.
        /// </summary>
        public int nPreisBis10;
        public int nPreisBis100;
        public int nPreisBis1000;
        public int nPreisBis10000;
        public bool bSonderpreis;
        public DateTime dSonderpreis;
        public bool bSonderpreisBis;
        public DateTime dSonderpreisBis;
        public bool bSonderpreisLager;
        public int nSonderpreisLager;
        public bool bSonderpreisDelete;
        public bool bSonderpreisDeaktivate;
        public string cSonderpreisKundengruppe;
        public string cSonderpreisPlattform;
        public int nPreisAlt;
        public int nPreisAltKundengruppe;
        public int nPreisAltMarktplatz;
        public int nPreisNeu;
        public int nPreisNeuKundengruppe;
        public int nPreisNeuMarktplatz;

        /// <summary>Die Codes der Operatoren in tPreiskalkulation.nOperator, wie die Preiskalkulation sie beim Laden liest.</summary>
        private static readonly string[] aOperatoren = { "+", "-", "X", "/", "=", "+%", "-%" };

        private readonly ListView _lvModifikatoren;
        private readonly TextBox _tbName = new TextBox { Left = 12, Top = 32, Width = 360 };

        public PreiskalkulationSpeichern(ListView lvModifikatoren)
        {
            _lvModifikatoren = lvModifikatoren;
            Text = PreiskalkulationResources.PreismodifikatorenSpeichern_Title;
            ClientSize = new System.Drawing.Size(384, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var btnSpeichern = new Button { Left = 156, Top = 66, Width = 130, Text = PreiskalkulationResources.PreiskalkulationSpeichern_InitializeLocalizations__Speichern };
            var btnAbbrechen = new Button { Left = 292, Top = 66, Width = 80, Text = PreiskalkulationResources.PreismodifikatorenSpeichern_AbbrechenButtonText, DialogResult = DialogResult.Cancel };
            btnSpeichern.Click += btnSpeichern_Click;
            Controls.Add(new Label { Left = 12, Top = 12, Width = 360, Text = PreiskalkulationResources.PreismodifikatorenSpeichern_EingabefeldBezeichnung });
            Controls.Add(_tbName);
            Controls.Add(btnSpeichern);
            Controls.Add(btnAbbrechen);
            // Enter triggers saving, and Escape closes the dialog with Cancel.
            AcceptButton = btnSpeichern;
            CancelButton = btnAbbrechen;
        }

        /// <summary>
        /// Ohne Namen oder mit einem "ab" zweimal wird nichts gespeichert; einen Satz gleichen Namens ersetzt er nach Rückfrage.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // The message service is resolved once and reused for every message of this save.
            IMessageWindowService meldung = this.GetDependencyResolver().GetInstance<IMessageWindowService>();
            string cName = _tbName.Text.Trim();
            // A name made only of blanks counts as empty, because the text is trimmed first.
            if (cName.Length == 0)
            {
                meldung.ShowMessage(PreiskalkulationResources.PreismodifikatorenSpeichern_KeineZeichenkettebeimSpeichernAngegeben, false);
                return;
            }

            // The "ab" text of column 0 is compared exactly as typed, so "10" and "010" count as
            // different values even though both are saved as 10.
            var lAb = new HashSet<string>();
            foreach (ListViewItem lvi in _lvModifikatoren.Items)
            {
                if (!lAb.Add(lvi.Text))
                {
                    meldung.ShowMessage(string.Format(PreiskalkulationResources.PreismodifikatorenSpeichern_MitDoppeltemAbWertFehlermeldung, lvi.Text), false);
                    return;
                }
            }

            var name = new pelriTix("@cName", cName);
            // The mode comes from PreiskalkSettings.PreiskalkMode as a string; together with the
            // name it identifies a set.
            var plattform = new pelriTix("@cPlattform", PreiskalkSettings.PreiskalkMode.ToString());
            // getScalar returns the count as text, so anything other than "0" means rows of that
            // name already exist.
            if (DB.getScalar("SELECT COUNT(*) FROM tPreiskalkulation WHERE cName = @cName AND cPlattform = @cPlattform", name, plattform) != "0")
            {
                if (meldung.ShowMessage(PreiskalkulationResources.PreismodifikatorenSpeichern_BereitsExistierendenDatensatzUeberschreibenHinweis, null, MessageBoxButton.YesNo, MessageBoxIcon.Question, false)
                    != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                {
                    return;
                }

                // The old set is deleted as a whole before the new rows are inserted, so old rows
                // without a counterpart in the list do not survive. If the list is empty, nothing
                // is inserted afterwards and the overwritten set is simply gone.
                DB.executeCommandSQL("DELETE FROM tPreiskalkulation WHERE cName = @cName AND cPlattform = @cPlattform", name, plattform);
            }

            foreach (ListViewItem lvi in _lvModifikatoren.Items)
            {
                // A row with fewer than three columns saves the value 0.
                cylatroLocalizer.TryParseDouble(lvi.SubItems.Count > 2 ? lvi.SubItems[2].Text : "0", out double fWert);
                // nAB falls back to 0 when the first column is not an integer. nOperator is the
                // 1-based position in aOperatoren, so "X" gives 3 and "-%" gives 7, while text not
                // in the list gives -1 + 1 = 0, as does a missing column. The special-price dates
                // are written only when their flag is set and are NULL otherwise. The stock value
                // is 0 unless bSonderpreisLager is set. GETDATE() stamps dGeaendert, which the
                // load dialog shows as the last change.
                DB.executeCommandSQL("INSERT INTO tPreiskalkulation (cName, cPlattform, nAB, nOperator, nWert, nPreisglaettungBis10, nPreisglaettungBis100, nPreisglaettungBis1000, nPReisglaettungBis10000,"
                    + " nIndexPreisAlt, nIndexPreisAltKundengruppe, nIndexPreisAltMarktplatz, nIndexPreisNeu, nIndexPreisNeuKundengruppe, nIndexPreisNeuMarktplatz,"
                    + " bSonderpreisAb, dSonderpreisAb, bSonderpreisBis, dSonderpreisBis, nSonderpreisLager, cSonderpreisKundengruppe, cSonderpreisPlattform, nDeaktivate, dGeaendert)"
                    + " VALUES (@cName, @cPlattform, @nAB, @nOperator, @nWert, @nBis10, @nBis100, @nBis1000, @nBis10000, @nPreisAlt, @nPreisAltKundengruppe, @nPreisAltMarktplatz,"
                    + " @nPreisNeu, @nPreisNeuKundengruppe, @nPreisNeuMarktplatz, @bSonderpreisAb, @dSonderpreisAb, @bSonderpreisBis, @dSonderpreisBis, @nSonderpreisLager,"
                    + " @cSonderpreisKundengruppe, @cSonderpreisPlattform, @nDeaktivate, GETDATE())",
                    name, plattform,
                    new pelriTix("@nAB", int.TryParse(lvi.Text, out int nAb) ? nAb : 0),
                    new pelriTix("@nOperator", lvi.SubItems.Count > 1 ? Array.IndexOf(aOperatoren, lvi.SubItems[1].Text) + 1 : 0),
                    new pelriTix("@nWert", fWert),
                    new pelriTix("@nBis10", nPreisBis10), new pelriTix("@nBis100", nPreisBis100), new pelriTix("@nBis1000", nPreisBis1000), new pelriTix("@nBis10000", nPreisBis10000),
                    new pelriTix("@nPreisAlt", nPreisAlt), new pelriTix("@nPreisAltKundengruppe", nPreisAltKundengruppe), new pelriTix("@nPreisAltMarktplatz", nPreisAltMarktplatz),
                    new pelriTix("@nPreisNeu", nPreisNeu), new pelriTix("@nPreisNeuKundengruppe", nPreisNeuKundengruppe), new pelriTix("@nPreisNeuMarktplatz", nPreisNeuMarktplatz),
                    new pelriTix("@bSonderpreisAb", bSonderpreis ? 1 : 0), new pelriTix("@dSonderpreisAb", bSonderpreis ? (object)dSonderpreis : DBNull.Value),
                    new pelriTix("@bSonderpreisBis", bSonderpreisBis ? 1 : 0), new pelriTix("@dSonderpreisBis", bSonderpreisBis ? (object)dSonderpreisBis : DBNull.Value),
                    new pelriTix("@nSonderpreisLager", bSonderpreisLager ? nSonderpreisLager : 0),
                    new pelriTix("@cSonderpreisKundengruppe", (object)cSonderpreisKundengruppe ?? DBNull.Value),
                    new pelriTix("@cSonderpreisPlattform", (object)cSonderpreisPlattform ?? DBNull.Value),
                    new pelriTix("@nDeaktivate", bSonderpreisDeaktivate ? 1 : 0));
            }

            // This point is reached only after every row has been inserted.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
