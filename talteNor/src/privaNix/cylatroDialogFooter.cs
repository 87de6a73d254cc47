using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace privaNix
{
    /// <summary>
    /// Fußleiste eines Dialogs mit Schaltflächen, rechts ausgerichtet.
    /// </summary>
    public class cylatroDialogFooter : Panel
    {
        private readonly Dictionary<cylatroFooterType, Button> dButtons = new Dictionary<cylatroFooterType, Button>();
        private readonly FlowLayoutPanel oFlow;

        public cylatroDialogFooter()
        {
            Height = 45;
            oFlow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            Controls.Add(oFlow);
            Buttons = new List<cylatroFooterItem>();
        }

        /// <summary>Die Schaltflächen des Dialogs (aus dem Designer).</summary>
        public List<cylatroFooterItem> Buttons { get; }

        /// <summary>Die OK- oder Speichern-Schaltfläche wurde geklickt.</summary>
        public event EventHandler ClickedOK;

        /// <summary>Die Abbrechen-Schaltfläche wurde geklickt.</summary>
        public event EventHandler ClickedCancel;

        /// <summary>Die Ja-Schaltfläche wurde geklickt.</summary>
        public event EventHandler ClickedYes;

        /// <summary>Die Nein-Schaltfläche wurde geklickt.</summary>
        public event EventHandler ClickedNo;

        /// <summary>Die erste eigene Schaltfläche (<see cref="cylatroFooterType.Custom1"/>) wurde geklickt.</summary>
        public event EventHandler ClickedCustom1;

        /// <summary>Die zweite eigene Schaltfläche (<see cref="cylatroFooterType.Custom2"/>) wurde geklickt.</summary>
        public event EventHandler ClickedCustom2;

        /// <summary>Die dritte eigene Schaltfläche (<see cref="cylatroFooterType.Custom3"/>) wurde geklickt.</summary>
        public event EventHandler ClickedCustom3;

        /// <summary>Eine Schaltfläche, die den Dialog abschließt, wurde geklickt: Speichern (nach <see cref="ClickedOK"/>) oder <see cref="cylatroFooterType.Close"/>.</summary>
        public event EventHandler ClickedClose;

        /// <summary>Die Schaltfläche der Art; sie wird beim ersten Abruf angelegt.</summary>
        public Button getButton(cylatroFooterType eTyp)
        {
            Button oButton;
            if (!dButtons.TryGetValue(eTyp, out oButton))
            {
                cylatroFooterItem oItem = Buttons.FirstOrDefault(b => b != null && b.Type == eTyp);
                oButton = new Button { Text = oItem?.Name ?? eTyp.ToString(), AutoSize = true, Name = "btn" + eTyp };
                oButton.Click += (sender, e) => OnButtonClicked(eTyp, e);
                dButtons.Add(eTyp, oButton);
                oFlow.Controls.Add(oButton);
            }
            return oButton;
        }

        /// <summary>Die Schaltfläche der Art, wenn die Fußleiste sie führt (<see cref="Buttons"/>); sonst null.</summary>
        public Button FindButton(cylatroFooterType eTyp)
        {
            return Buttons.Any(b => b != null && b.Type == eTyp) ? getButton(eTyp) : null;
        }

        /// <summary>
        /// Legt Schaltflächen der Arten an, beschriftet mit ihrem Namen, und verbindet sie mit dem Formular, in dem die
        /// Fußleiste liegt (<see cref="AssignToForm"/>).
        /// </summary>
        public void setButtonsDynamically(params cylatroFooterType[] aTypen)
        {
            foreach (cylatroFooterType eTyp in aTypen)
                Buttons.Add(new cylatroFooterItem(eTyp, eTyp.ToString()));
            AssignToForm(FindForm());
        }

        /// <summary>
        /// Legt die Schaltflächen an und verbindet sie mit dem Formular: OK und Speichern schließen es mit
        /// <see cref="DialogResult.OK"/> (Eingabetaste), Abbrechen mit <see cref="DialogResult.Cancel"/> (Escape),
        /// Ja und Nein mit ihrem Ergebnis.
        /// </summary>
        public void AssignToForm(Form oForm)
        {
            foreach (cylatroFooterItem oItem in Buttons.Where(b => b != null))
            {
                Button oButton = getButton(oItem.Type);
                switch (oItem.Type)
                {
                    case cylatroFooterType.Ok:
                    case cylatroFooterType.OK:
                    case cylatroFooterType.Okay:
                    case cylatroFooterType.OKButton:
                    case cylatroFooterType.Save:
                    case cylatroFooterType.Speichern:
                    case cylatroFooterType.Speichern_OK:
                    case cylatroFooterType.SpeichernSchliessen:
                    // Resolve is the Mollie account dialog's "Speichern".
                    case cylatroFooterType.Resolve:
                    // Button1 confirms where a dialog has no other confirm button (the PayPal account dialog).
                    case cylatroFooterType.Button1:
                    // cylatroButtonOk is the number settings' OK (Nummerneinstellungen enables it by that type).
                    case cylatroFooterType.cylatroButtonOk:
                    // ButtonApply and ButtonCancel are the Amazon credit note selector's confirm and cancel.
                    case cylatroFooterType.ButtonApply:
                        oButton.DialogResult = DialogResult.OK;
                        oForm.AcceptButton = oButton;
                        break;
                    case cylatroFooterType.Cancel:
                    case cylatroFooterType.CANCEL:
                    case cylatroFooterType.Abbrechen:
                    case cylatroFooterType.Abort:
                    case cylatroFooterType.CancelButton:
                    case cylatroFooterType.ButtonCancel:
                        oButton.DialogResult = DialogResult.Cancel;
                        oForm.CancelButton = oButton;
                        break;
                    case cylatroFooterType.Yes:
                        oButton.DialogResult = DialogResult.Yes;
                        break;
                    case cylatroFooterType.No:
                        oButton.DialogResult = DialogResult.No;
                        break;
                }
            }
        }

        /// <summary>Die Schaltflächen aus dem Designer erscheinen, sobald die Fußleiste angelegt wird.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (cylatroFooterItem oItem in Buttons.Where(b => b != null))
            {
                getButton(oItem.Type);
            }
        }

        private void OnButtonClicked(cylatroFooterType eTyp, EventArgs e)
        {
            if (eTyp == cylatroFooterType.Ok || eTyp == cylatroFooterType.OK || eTyp == cylatroFooterType.Okay || eTyp == cylatroFooterType.OKButton
                || eTyp == cylatroFooterType.Save || eTyp == cylatroFooterType.Speichern || eTyp == cylatroFooterType.Speichern_OK
                || eTyp == cylatroFooterType.SpeichernSchliessen || eTyp == cylatroFooterType.Accept || eTyp == cylatroFooterType.cylatroButtonOk)
            {
                ClickedOK?.Invoke(this, e);
                // A save button also concludes the dialog (VersanddatenZahlungsmethoden saves on ClickedClose); an OK button does
                // not (LieferscheinDropShippingBestellung's ClickedClose aborts).
                if (eTyp == cylatroFooterType.Save || eTyp == cylatroFooterType.Speichern || eTyp == cylatroFooterType.Speichern_OK
                    || eTyp == cylatroFooterType.SpeichernSchliessen)
                    ClickedClose?.Invoke(this, e);
            }
            else if (eTyp == cylatroFooterType.Cancel || eTyp == cylatroFooterType.CANCEL || eTyp == cylatroFooterType.Abbrechen
                || eTyp == cylatroFooterType.Abort || eTyp == cylatroFooterType.CancelButton)
            {
                ClickedCancel?.Invoke(this, e);
            }
            else if (eTyp == cylatroFooterType.Yes)
            {
                ClickedYes?.Invoke(this, e);
            }
            else if (eTyp == cylatroFooterType.No)
            {
                ClickedNo?.Invoke(this, e);
            }
            else if (eTyp == cylatroFooterType.Custom1)
            {
                ClickedCustom1?.Invoke(this, e);
            }
            else if (eTyp == cylatroFooterType.Custom2)
            {
                ClickedCustom2?.Invoke(this, e);
            }
            else if (eTyp == cylatroFooterType.Custom3)
            {
                ClickedCustom3?.Invoke(this, e);
            }
            else if (eTyp == cylatroFooterType.Close)
            {
                ClickedClose?.Invoke(this, e);
            }
        }
    }
}
