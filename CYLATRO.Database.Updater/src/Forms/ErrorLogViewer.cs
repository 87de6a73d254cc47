/*
 * A dialog that shows error text per tab inside the embedded error text control, with one tab for
 * each given name. Its public methods hand calls to the UI thread before forwarding them to that
 * control, so background work can report errors.
 */
using privaNix;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYLATRO.Database.Updater.Forms
{
    public partial class ErrorLogViewer : talteNor.cylatroForm.cylatroForm
    {
        public ErrorLogViewer()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the footer it edits is created there.
            InitializeFooterButtons();
        }

        public void SwitchVisibilityState()
        {
            // Hiding the form does not dispose it, so tabs and text remain when it is shown again.
            this.Visible = !this.Visible;
        }

        public void CreateTabPages(List<string> torsatornList)
        {
            foreach(var m in torsatornList)
            {
                AddTabPage(m);
            }
        }

        public void AddTabPage(string mandant)
        {
            // From another thread, this re-runs synchronously on the control's thread and then
            // returns.
            if (errorTextControl1.InvokeRequired)
            {
                errorTextControl1.Invoke((MethodInvoker)delegate
                {
                    AddTabPage(mandant);
                });
                return;
            }
            errorTextControl1.AddTabPage(mandant);
        }

        public void SetTextToRtb(string mandant, string message)
        {
            if (errorTextControl1.InvokeRequired)
            {
                errorTextControl1.Invoke((MethodInvoker)delegate
                {
                    SetTextToRtb(mandant, message);
                });
                return;
            }
            errorTextControl1.SetTextToRtb(mandant, message);
        }

        private void InitializeFooterButtons()
        {
            df.Buttons.Clear();
            df.Buttons.Add(new cylatroFooterItem() { Type = cylatroFooterType.Close, Name = "&Schließen" });

            // The Close item gets Cancel as its DialogResult, after it has been added.
            df.getButton(cylatroFooterType.Close).DialogResult = DialogResult.Cancel;
        }
    }
}
