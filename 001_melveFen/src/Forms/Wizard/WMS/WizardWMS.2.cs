using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.WMS;

namespace melveFen.Forms.Wizard.WMS
{
    #region WizardWMS

    public partial class WizardWMS : Form
    {
        /// <summary>
        /// Rebuilds all three sample rows from scratch on every call, so it can be wired to any
        /// control's change event. It is also called directly with null arguments, which it never
        /// reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateVorschau(object sender, EventArgs e)
        {
            string[] chars = new string[]
            {
                "q",
                "w",
                "e",
                "r",
                "t",
                "z",
                "u",
                "i",
                "o",
                "p",
                "ü",
                "a",
                "s",
                "d",
                "f",
                "g",
                "h",
                "j",
                "k",
                "l",
                "ö",
                "ä",
                "y",
                "x",
                "c",
                "v",
                "b",
                "n",
                "m",
                "0",
                "1",
                "2",
                "3",
                "4",
                "5",
                "6"
            };

            // A new time-seeded Random is created on each call, so every refresh shows fresh
            // samples. Two calls within the same clock tick can repeat the same sequence.
            var r = new Random();

            // The three preview boxes are cleared first because every segment block below only
            // appends. Without this, each refresh would keep growing the old text.
            jOqr0I7OmRx.Text = "";
            vUNr05gBM0C.Text = "";
            G4Ur0i7CKD3.Text = "";

            int randomChar;

            // Segments are appended in a fixed order: the first segment, then the CaBild, vendor,
            // order and dispatch segments. Each one is added only while its checkbox is ticked.
            if (umcr07xVmcg.Checked == true)
            {
                // c picks the preview row (1 to 3). The three rows get independently drawn random
                // text.
                for (int c = 1; c <= 3; c++)
                {
                    string txtCasecode = "";
                    string txtCasecodeGross = "";
                    string txtCasecodeKlein = "";

                    // The segment is as long as the numeric up-down's value. A value of 0 leaves
                    // the segment empty, but its separator may still be appended.
                    for (int i = 1; i <= QxKr0YuN4oB.Value; i++)
                    {
                        // Random.Next excludes the upper bound, so this draws indices 0 to
                        // chars.Length - 2, which is 0 to 34 for the 36-entry table.
                        randomChar = r.Next(0, chars.Length - 1);
                        txtCasecode += chars[randomChar];

                        // Draws indices 0 to 24 only, so this variant uses just the first 25 table
                        // entries.
                        randomChar = r.Next(0, 25);
                        txtCasecodeGross += chars[randomChar];

                        // Draws indices 26 to 34 only, so this variant uses the tail of the table.
                        randomChar = r.Next(26, chars.Length - 1);
                        txtCasecodeKlein += chars[randomChar];
                    }

                    // The separator after this segment is needed only when some later segment
                    // follows. The box is enabled only then, so its text never ends the code.
                    if (dGPr0rGWC6R.Checked == true || Jaer0TZjiVI.Checked == true || UvEr0ds91k0.Checked == true || C4Qr0LHjPbC.Checked == true)
                    {
                        txtCasecode += JISrRfe0SvP.Text;
                        txtCasecodeGross += JISrRfe0SvP.Text;
                        txtCasecodeKlein += JISrRfe0SvP.Text;
                        JISrRfe0SvP.Enabled = true;
                    }
                    else
                    {
                        JISrRfe0SvP.Enabled = false;
                    }


                    // SelectedIndex chooses which of the three drawn variants is shown: 0 is the
                    // full table, 1 is the tail range and 2 is the first 25 entries. Any other
                    // index, including -1 with nothing selected, adds nothing for this segment.
                    switch (jUZr03QblSl.SelectedIndex)
                    {

                        case 0:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtCasecode;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtCasecode;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtCasecode;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtCasecodeGross;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtCasecodeGross;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtCasecodeGross;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtCasecodeKlein;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtCasecodeKlein;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtCasecodeKlein;
                                    break;
                            }
                            break;
                    }
                }
            }
            // Same pattern as the first segment. The separator condition lists only the segments
            // that come after this one.
            if (dGPr0rGWC6R.Checked == true)
            {
                for (int c = 1; c <= 3; c++)
                {
                    string txtCabildcode = "";
                    string txtCabildcodeGross = "";
                    string txtCabildcodeKlein = "";

                    for (int i = 1; i <= Satr0bqJvgC.Value; i++)
                    {
                        randomChar = r.Next(0, chars.Length - 1);
                        txtCabildcode += chars[randomChar];

                        randomChar = r.Next(0, 25);
                        txtCabildcodeGross += chars[randomChar];

                        randomChar = r.Next(26, chars.Length - 1);
                        txtCabildcodeKlein += chars[randomChar];
                    }

                    // The first segment's checkbox is not tested here, because it comes before
                    // this one.
                    if (Jaer0TZjiVI.Checked == true || UvEr0ds91k0.Checked == true || C4Qr0LHjPbC.Checked == true)
                    {
                        txtCabildcode += agtrRgbGkmU.Text;
                        txtCabildcodeGross += agtrRgbGkmU.Text;
                        txtCabildcodeKlein += agtrRgbGkmU.Text;
                        agtrRgbGkmU.Enabled = true;
                    }
                    else
                    {
                        agtrRgbGkmU.Enabled = false;
                    }

                    switch (CwUr0QX5ZAf.SelectedIndex)
                    {
                        case 0:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtCabildcode;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtCabildcode;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtCabildcode;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtCabildcodeKlein;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtCabildcodeKlein;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtCabildcodeKlein;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtCabildcodeGross;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtCabildcodeGross;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtCabildcodeGross;
                                    break;
                            }
                            break;
                    }

                }
            }

            // Vendor segment. It gets a separator only if the order or dispatch segment follows.
            if (Jaer0TZjiVI.Checked == true)
            {

                for (int c = 1; c <= 3; c++)
                {
                    string txtVendorID = "";
                    string txtVendorIDGross = "";
                    string txtVendorIDKlein = "";

                    for (int i = 1; i <= nK5r0KJJucB.Value; i++)
                    {
                        randomChar = r.Next(0, chars.Length - 1);
                        txtVendorID += chars[randomChar];

                        randomChar = r.Next(0, 25);
                        txtVendorIDGross += chars[randomChar];

                        randomChar = r.Next(26, chars.Length - 1);
                        txtVendorIDKlein += chars[randomChar];
                    }

                    if (UvEr0ds91k0.Checked == true || C4Qr0LHjPbC.Checked == true)
                    {
                        txtVendorID += WVUrRekshBd.Text;
                        txtVendorIDGross += WVUrRekshBd.Text;
                        txtVendorIDKlein += WVUrRekshBd.Text;
                        WVUrRekshBd.Enabled = true;
                    }
                    else
                    {
                        WVUrRekshBd.Enabled = false;
                    }

                    switch (Gchr0FFftGb.SelectedIndex)
                    {
                        case 0:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtVendorID;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtVendorID;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtVendorID;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtVendorIDKlein;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtVendorIDKlein;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtVendorIDKlein;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtVendorIDGross;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtVendorIDGross;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtVendorIDGross;
                                    break;
                            }
                            break;
                    }
                }
            }

            // Order segment. It gets a separator only if the dispatch segment follows.
            if (UvEr0ds91k0.Checked == true)
            {
                for (int c = 1; c <= 3; c++)
                {
                    string txtAuftragsID = "";
                    string txtAuftragsIDGross = "";
                    string txtAuftragsIDKlein = "";

                    for (int i = 1; i <= K61r02GtBMG.Value; i++)
                    {
                        randomChar = r.Next(0, chars.Length - 1);
                        txtAuftragsID += chars[randomChar];

                        randomChar = r.Next(0, 25);
                        txtAuftragsIDGross += chars[randomChar];

                        randomChar = r.Next(26, chars.Length - 1);
                        txtAuftragsIDKlein += chars[randomChar];
                    }


                    if (C4Qr0LHjPbC.Checked == true)
                    {
                        txtAuftragsID += PavrRm1Npq3.Text;
                        txtAuftragsIDGross += PavrRm1Npq3.Text;
                        txtAuftragsIDKlein += PavrRm1Npq3.Text;
                        PavrRm1Npq3.Enabled = true;
                    }
                    else
                    {
                        PavrRm1Npq3.Enabled = false;
                    }

                    switch (BCur0DcnRR2.SelectedIndex)
                    {
                        case 0:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtAuftragsID;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtAuftragsID;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtAuftragsID;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtAuftragsIDKlein;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtAuftragsIDKlein;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtAuftragsIDKlein;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtAuftragsIDGross;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtAuftragsIDGross;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtAuftragsIDGross;
                                    break;
                            }
                            break;
                    }
                }
            }

            // The dispatch segment is always last, so it never gets a trailing separator.
            if (C4Qr0LHjPbC.Checked == true)
            {
                for (int c = 1; c <= 3; c++)
                {
                    string txtDispatchID = "";
                    string txtDispatchIDGross = "";
                    string txtDispatchIDKlein = "";

                    for (int i = 1; i <= oeJr0M8dwv0.Value; i++)
                    {
                        randomChar = r.Next(0, chars.Length - 1);
                        txtDispatchID += chars[randomChar];

                        randomChar = r.Next(0, 25);
                        txtDispatchIDGross += chars[randomChar];

                        randomChar = r.Next(26, chars.Length - 1);
                        txtDispatchIDKlein += chars[randomChar];
                    }

                    // Disabled on every pass while the dispatch segment is ticked. Nothing in this
                    // method enables it again.
                    S7IrR1flP1V.Enabled = false;

                    switch (XY9r0CfTSK5.SelectedIndex)
                    {
                        case 0:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtDispatchID;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtDispatchID;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtDispatchID;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtDispatchIDKlein;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtDispatchIDKlein;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtDispatchIDKlein;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    jOqr0I7OmRx.Text += txtDispatchIDGross;
                                    break;
                                case 2:
                                    vUNr05gBM0C.Text += txtDispatchIDGross;
                                    break;
                                case 3:
                                    G4Ur0i7CKD3.Text += txtDispatchIDGross;
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a separator box loses focus. It corrects the text before the preview is
        /// rebuilt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AppendixValidating(object sender, CancelEventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            // Anything longer than two characters is replaced with "e" after the message is shown.
            // That replacement then goes through the switch below.
            if (tbx.Text.Length > 2)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                cylatroMessageBox.Show("Abgeschnitten e", buttons, icon, MessageBoxDefaultButton.Button1);
                tbx.Text = "e";
            }

            // Only the single letters listed and the empty string are kept. Every other text is
            // cleared after the message.
            switch (tbx.Text)
            {
                case "k":
                case "n":
                case "s":
                case "p":
                case "e":
                case "":

                    break;
                default:
                    MessageBoxButtons Mbuttons = MessageBoxButtons.OK;
                    MessageBoxIcon Micon = MessageBoxIcon.Hand;
                    cylatroMessageBox.Show("Bitte nicht k,n,s,p oder e in der Appendix verwenden.", Mbuttons, Micon, MessageBoxDefaultButton.Button1);
                    tbx.Text = "";
                    break;
            }

            // Refreshes the preview so it shows the corrected separator and not the rejected
            // input.
            UpdateVorschau(null, null);

        }

        /// <summary>
        /// The goods-in app and the goods-out app are mutually exclusive. Ticking one unticks the
        /// other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WareneingangAppCheckedChanged(object caller, EventArgs e)
        {
            // Setting Checked raises the other box's CheckedChanged handler. That handler only
            // unticks this box when its own box is checked, so the two handlers do not bounce back
            // and forth.
            if (yfnr09yhQxL.Checked && KdDr0NACHvN.Enabled)
            {
                if (KdDr0NACHvN.Checked)
                {
                    KdDr0NACHvN.Checked = false;
                }
            }

            if (yfnr09yhQxL.Checked)
            {
                // A missing licence only produces a warning. The box stays ticked.
                if (!melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.APP_WMS_RK))
                {
                    cylatroMessageBox.Show("Ihre Wareneingang-App Lizenz ist nicht vollständig!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarenausgangAppCheckedChanged(object caller, EventArgs e)
        {
            // Mirror of the goods-in handler. The Enabled test leaves a disabled goods-in box
            // untouched.
            if (KdDr0NACHvN.Checked &&  yfnr09yhQxL.Enabled && yfnr09yhQxL.Checked)
            {
                yfnr09yhQxL.Checked = false;
            }

            if (KdDr0NACHvN.Checked)
            {
                // Warning only, as for goods-in. The selection is not reverted.
                if (!melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.APP_WMS_VB))
                {
                    cylatroMessageBox.Show("Ihre Warenausgang-App Lizenz ist nicht vollständig!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Chooses the next page from the main page. Setting e.Page overrides the wizard's default
        /// target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainPageNext(object caller, PageEventArgs e)
        {
            // If no app process is ticked, the user is kept on the main page.
            if (!dN2r0V2JHuN.Checked && !KdDr0NACHvN.Checked && !yfnr09yhQxL.Checked)
            {
                MessageBoxButtons Mbuttons = MessageBoxButtons.OK;
                MessageBoxIcon Micon = MessageBoxIcon.Hand;
                cylatroMessageBox.Show("Wenn Sie keine Appprozesse verwenden möchten, können Sie den Assistenten verlassen.", Mbuttons, Micon, MessageBoxDefaultButton.Button1);
                e.Page = vtcrRhdONbS;
            }
            else
            {
                // The goods-out page is shown only while its checkbox is ticked and fWHr04xWfkl is
                // not.
                if (dN2r0V2JHuN.Checked && !fWHr04xWfkl.Checked)
                {
                    e.Page = sjarRtcuwvq;
                }
                else
                {
                    // Priority when several are ticked: goods-out app page, then goods-in app
                    // page, then the MDE page.
                    if (KdDr0NACHvN.Checked)
                        e.Page = smprRXc39oZ;
                    else
                    {
                        if (yfnr09yhQxL.Checked)
                            e.Page = K8prRqyerp3;
                        else
                            e.Page = S7srR9HKSq5;
                    }
                }
            }
        }

        /// <summary>
        /// Same priority as the end of MainPageNext, so both paths reach the same next page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarenausgangPageNext(object caller, PageEventArgs e)
        {
            if (KdDr0NACHvN.Checked)
                e.Page = smprRXc39oZ;
            else
            {
                if (yfnr09yhQxL.Checked)
                    e.Page = K8prRqyerp3;
                else
                    e.Page = S7srR9HKSq5;
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarenausgangAppPageNext(object caller, PageEventArgs e)
        {
            // A storage location is required. The user stays on this page until one is entered,
            // and whitespace counts as empty.
            if (string.IsNullOrWhiteSpace(iK3r6tJkM55.Text))
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                cylatroMessageBox.Show("Bitte einen Speicherort angeben!", buttons, icon, MessageBoxDefaultButton.Button1);
                e.Page = smprRXc39oZ;
                return;
            }

            e.Page = S7srR9HKSq5;
        }

        /// <summary>
        /// Sends the user back to the main page whenever the goods-out page would not have been
        /// shown. This is the inverse of the condition in MainPageNext.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReturnToMainIfNoWarenausgang(object caller, PageEventArgs e)
        {
            if (!dN2r0V2JHuN.Checked || fWHr04xWfkl.Checked)
            {
                e.Page = vtcrRhdONbS;
            }
        }

        /// <summary>
        /// Same rule as ReturnToMainIfNoWarenausgang, used as a second page handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReturnToMainIfNoWarenausgang2(object caller, PageEventArgs e)
        {
            if (!dN2r0V2JHuN.Checked || fWHr04xWfkl.Checked)
            {
                e.Page = vtcrRhdONbS;
            }
        }

        /// <summary>
        /// Going back from the MDE page reverses the forward order. It returns to the last page
        /// that MainPageNext would have shown before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MdePageBack(object caller, PageEventArgs e)
        {
            if (KdDr0NACHvN.Checked)
                e.Page = smprRXc39oZ;
            else
            {
                if (yfnr09yhQxL.Checked)
                    e.Page = K8prRqyerp3;
                else
                {
                    // Reaching this point means neither app is ticked, so the previous page is the
                    // goods-out page if it was shown, otherwise the main page.
                    if (!fWHr04xWfkl.Checked)
                    {
                        e.Page = sjarRtcuwvq;
                    }
                    else
                    {
                        e.Page = vtcrRhdONbS;
                    }
                }
            }
        }

        /// <summary>
        /// fWHr04xWfkl only has a meaning while dN2r0V2JHuN is ticked. It is cleared when
        /// dN2r0V2JHuN is unticked so the navigation checks see a consistent state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarenausgangCheckedChanged(object caller, EventArgs e)
        {
            if (!dN2r0V2JHuN.Checked)
            {
                fWHr04xWfkl.Checked = false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MdeAppCheckedChanged(object caller, EventArgs e)
        {
            // The chained assignment enables all three dependent controls together with the MDE
            // checkbox.
            ftRr0S4rqWk.Enabled = AIAr01xk4a1.Enabled = X0Jr0o69FDK.Enabled = WfDr0mupl4t.Checked;

            if (WfDr0mupl4t.Checked)
            {
                // A missing MDE licence only produces a warning. The box stays ticked.
                if (!melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.APP_WMS_MDE))
                {
                    cylatroMessageBox.Show("Ihre MDE-App Lizenz ist nicht vollständig!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateBilderInfo(object caller, EventArgs e)
        {
            // Shares the info label with UpdateTransportboxenInfo, so whichever handler ran last
            // decides the text.
            KjPr6K8jD2B.Text = string.Format("Es werden insgesamt {0} Bilder geladen!\nFunktions-Code für VLaserApp:{1}", uRGr63QboCP.Value, ar2r6MdJBWk.Text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WareneingangAppPageNext(object caller, PageEventArgs e)
        {
            // Both the function code and a positive picture count are required. Otherwise the user
            // stays on this page.
            if (string.IsNullOrWhiteSpace(ar2r6MdJBWk.Text) || uRGr63QboCP.Value <= 0)
            {
                cylatroMessageBox.Show("Der Funktions-Code und die Bilderanzahl müssen eingegeben werden!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Page = K8prRqyerp3;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MdePageNext(object caller, PageEventArgs e)
        {
            // The function code is required only while the MDE app is ticked. The return shows
            // just one message at a time.
            if (string.IsNullOrWhiteSpace(X0Jr0o69FDK.Text) && WfDr0mupl4t.Checked)
            {
                cylatroMessageBox.Show("Bitte geben Sie den Funktions-Code maßgebend für die Warenausgang an!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Page = S7srR9HKSq5;
                return;
            }

            // The transport-box function code is required only while its option is ticked.
            if (string.IsNullOrWhiteSpace(GS6r6aMXonf.Text) && UJ0r6llPk6T.Checked)
            {
                cylatroMessageBox.Show("Bitte geben Sie den Funktions-Code maßgebend für die Transportboxenlänge an!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Page = S7srR9HKSq5;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowArtikelBildOptionen(object sender, EventArgs e)
        {
            // Opens the options dialog modally. The form blocks until the dialog closes.
            new ArtikelAnzeigeOptionen(ArtikelAnzeigeOptionen.WMS_Verwendung.ArtikelBild).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowAuftragsDetailsOptionen(object sender, EventArgs e)
        {
            new ArtikelAnzeigeOptionen(ArtikelAnzeigeOptionen.WMS_Verwendung.AuftragsDetails).ShowDialog();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WareneingangOptionenCheckedChanged(object sender, EventArgs e)
        {
            // Both dependent controls follow the one checkbox.
            EbYr0s5YVpE.Enabled = n31r6TeLvbg.Checked;
            eyFr67dNbbt.Enabled = n31r6TeLvbg.Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TransportboxenCheckedChanged(object sender, EventArgs e)
        {
            // The function-code box is editable only while the transport-box option is ticked.
            // This matches the check in MdePageNext.
            GS6r6aMXonf.Enabled = UJ0r6llPk6T.Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateTransportboxenInfo(object sender, EventArgs e)
        {
            // Reuses the picture count and function-code inputs as the box count and number
            // length. It writes to the same label as UpdateBilderInfo.
            KjPr6K8jD2B.Text = string.Format("Es werden insgesamt {0} Transportboxen mit der {1}-stelligen späteren Boxennummer geladen!", uRGr63QboCP.Value, ar2r6MdJBWk.Text);
        }
    }

    #endregion
}
