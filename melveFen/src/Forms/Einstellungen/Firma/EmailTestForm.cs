/*
 * A dialog that sends one test mail to a recipient typed by the user. On OK it validates the
 * visible controls and scans the whole control tree for error texts. If any are found it shows a
 * notice and stays open; otherwise it locks the form and runs the send on a BackgroundWorker. The
 * completion handler unlocks the form and shows success or failure on the progress bar. Mailer
 * must be assigned before OK is clicked; a null Mailer throws inside DoWork and is reported as a
 * send error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes.Mail;
using melveFen.Classes.Mail.Messages;
using lormeDor;
using lormeDor.Exceptions;

namespace melveFen.Forms.Einstellungen.Firma
{
    /// <summary>
    /// Formular für den E-Mail-Test
    /// </summary>
    public partial class EmailTestForm : Form
    {
        /// <summary>
        /// Ruft den verwendeten MailClient ab oder legt ihn fest.
        /// </summary>
        public IMailer Mailer { get; set; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="melveFen.Forms.Einstellungen.Firma.EmailTestForm"/> Klasse.
        /// </summary>
        public EmailTestForm()
        {
            InitializeComponent();

            this.AcceptButton = cylatroDialogFooter.getButton(cylatroFooterType.OK);
            this.CancelButton = cylatroDialogFooter.getButton(cylatroFooterType.Cancel);
            this.CancelButton.DialogResult = DialogResult.Cancel;
        }

        void cylatroDialogFooter1_ClickOk(object sender, EventArgs e)
        {
            // Raises Validating even for controls the user never focused, so an untouched empty
            // recipient box still gets its error text.
            this.ValidateChildren(ValidationConstraints.Visible);

            if (GetAll(this).Any(oControl => !string.IsNullOrWhiteSpace(this.errorProvider.GetError(oControl))))
            {
                cylatroMessageBox.Show("Sie müssen einen Empfänger angeben.");
                // Resets the result so this click does not close the dialog.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                this.backgroundWorker_Execute();
            }
        }

        /// <summary>
        /// e.Cancel is never set, so focus may leave an empty box. The error text only blocks
        /// sending in the OK handler.
        /// </summary>
        void tbEmpfaenger_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.tbEmpfaenger.Text))
            {
                this.errorProvider.SetError(this.tbEmpfaenger, "Es muss ein Empfänger angegeben werden.");
            }
            else
            {
                this.errorProvider.SetError(this.tbEmpfaenger, string.Empty);
            }
        }

        private void backgroundWorker_Execute()
        {
            // Disabling the form also disables the footer, so a second OK cannot start the busy
            // worker again.
            this.Enabled = false;
            this.pgProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pgProgress.Type = cylatroProgressBarType.Information;
            this.lblProgress.Text = "Mail wird versendet";

            // The text is passed as an argument so the worker thread never reads the control
            // itself.
            this.backgroundWorker.RunWorkerAsync(this.tbEmpfaenger.Text);
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string cEmpfänger = (string)e.Argument;
            TestMailMessage oMail = new TestMailMessage(cEmpfänger, string.Empty);
            this.Mailer.Send(oMail);
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form is re-enabled before branching, so both outcomes restore input.
            this.Enabled = true;
            if(e.Error != null)
            {
                this.pgProgress.Style = ProgressBarStyle.Continuous;
                this.pgProgress.Value = 100;
                this.pgProgress.Type = cylatroProgressBarType.Error;
                this.lblProgress.Text = "Fehler beim Senden der Mail.";

                cylatroErrorHandler.Show(new cylatroSolvableException("Fehler beim Senden der Testmail", "Die Testmail konnte nicht erfolgreich gesendet werden.", e.Error));
            }
            else
            {
                this.pgProgress.Type = cylatroProgressBarType.Information;
                this.pgProgress.Style = ProgressBarStyle.Continuous;
                this.pgProgress.Value = 100;
                this.lblProgress.Text = "Mail erfolgreich gesendet.";
            }
        }

        /// <summary>
        /// Yields the control itself, then its descendants depth-first and lazily. This lets Any
        /// stop at the first control with an error.
        /// </summary>
        private static IEnumerable<Control> GetAll(Control oControl)
        {
            yield return oControl;

            foreach(Control oTmpControl in oControl.Controls)
            {
                foreach(Control oTmpControl2 in GetAll(oTmpControl))
                {
                    yield return oTmpControl2;
                }
            }
        }
    }
}
