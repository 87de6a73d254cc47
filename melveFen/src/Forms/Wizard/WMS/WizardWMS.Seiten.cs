/*
 * Drives a multi-page setup wizard for warehouse app processes and a live preview of a code layout
 * built from up to five configurable rows. UpdateVorschau rebuilds three sample codes from the row
 * checkboxes, lengths, separators and character-set combos, and AppendixValidating re-runs it
 * after checking a separator box. The CheckedChanged handlers keep dependent controls in step,
 * keep checkBoxPage4Option2 and checkBoxPage4Option3 from both staying ticked while enabled, and
 * warn when a licence is missing. The PageNext and back handlers pick the next wizard page by
 * setting PageEventArgs.Page from the page-4 checkboxes, or set the current page again to hold the
 * user there. Navigation only stays consistent if the exclusion and reset handlers have run before
 * these routing checks read the checkboxes.
 */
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
        /// Rebuilds the three preview labels from scratch on every call and reads only control
        /// state, so callers such as AppendixValidating can pass null for both arguments. Each
        /// ticked row adds one segment to every label, in row order 1 to 5. For example, row 1
        /// ticked with numericRow1 = 3 and textBoxRow1 = "-", plus row 2 ticked with numericRow2 =
        /// 2 and no later row ticked, gives each label 3 random characters, then "-", then 2 random
        /// characters: 6 characters in all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateVorschau(object sender, EventArgs e)
        {
            // Character pool indexed by the random draws below. Index 0 to 24 holds only letters,
            // and index 26 onward holds "b", "n", "m" followed by the digits, so each index range
            // gives a different kind of sample.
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

            // One generator is shared by all rows and all three samples, so each label gets its
            // own random content. A new instance is created on each call, so the preview changes
            // every time it is refreshed.
            var r = new Random();

            // The labels are cleared first because every row below only appends with +=. Without
            // this, repeated refreshes would pile up old segments.
            labelPage3LegendValue1.Text = "";
            labelPage3LegendValue2.Text = "";
            labelPage3LegendValue3.Text = "";

            int randomChar;

            // Row 1 is the leftmost segment. Its separator depends on whether any later row is
            // ticked, so rows 2 to 5 are each checked in the condition below.
            if (checkBoxRow1.Checked == true)
            {
                // c selects which of the three preview labels the samples built in this pass are
                // appended to. Three passes give three independent samples.
                for (int c = 1; c <= 3; c++)
                {
                    string txtCasecode = "";
                    string txtCasecodeGross = "";
                    string txtCasecodeKlein = "";

                    // All three candidate strings are built at once, one character each per step,
                    // so the combo selection below only has to pick one of them. A row length of 0
                    // leaves all three empty.
                    for (int i = 1; i <= numericRow1.Value; i++)
                    {
                        // Random.Next treats its upper bound as exclusive, so this draw returns
                        // indices 0 through chars.Length - 2, which is 0 through 34.
                        randomChar = r.Next(0, chars.Length - 1);
                        txtCasecode += chars[randomChar];

                        // With the exclusive upper bound, this returns indices 0 through 24, which
                        // are letters only.
                        randomChar = r.Next(0, 25);
                        txtCasecodeGross += chars[randomChar];

                        // Returns indices 26 through 34, so this variant is drawn only from "b",
                        // "n", "m" and the digits up to "5".
                        randomChar = r.Next(26, chars.Length - 1);
                        txtCasecodeKlein += chars[randomChar];
                    }

                    // The row's separator text is appended only when some later row follows, so it
                    // always sits between two segments and never trails at the end. Its textbox is
                    // enabled or disabled to match, which also greys it out while it has no
                    // effect.
                    if (checkBoxRow2.Checked == true || checkBoxRow3.Checked == true || checkBoxRow4.Checked == true || checkBoxRow5.Checked == true)
                    {
                        txtCasecode += textBoxRow1.Text;
                        txtCasecodeGross += textBoxRow1.Text;
                        txtCasecodeKlein += textBoxRow1.Text;
                        textBoxRow1.Enabled = true;
                    }
                    else
                    {
                        textBoxRow1.Enabled = false;
                    }


                    // The combo index maps to a variant: 0 uses the full pool, 1 uses indices 26
                    // to 34, and 2 uses indices 0 to 24. Any other index, such as -1 when nothing
                    // is selected, appends nothing for this row.
                    switch (comboBoxRow1Right.SelectedIndex)
                    {

                        case 0:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtCasecode;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtCasecode;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtCasecode;
                                    break;
                            }
                            break;

                        // The cases are ordered 0, 2, 1 here and 0, 1, 2 in the other rows. The
                        // index-to-variant mapping is the same in all five rows.
                        case 2:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtCasecodeGross;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtCasecodeGross;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtCasecodeGross;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtCasecodeKlein;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtCasecodeKlein;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtCasecodeKlein;
                                    break;
                            }
                            break;
                    }
                }
            }
            // Row 2 follows the same steps as row 1. Its separator only considers rows 3 to 5,
            // because row 1 always comes before it.
            if (checkBoxRow2.Checked == true)
            {
                for (int c = 1; c <= 3; c++)
                {
                    string txtCabildcode = "";
                    string txtCabildcodeGross = "";
                    string txtCabildcodeKlein = "";

                    for (int i = 1; i <= numericRow2.Value; i++)
                    {
                        randomChar = r.Next(0, chars.Length - 1);
                        txtCabildcode += chars[randomChar];

                        randomChar = r.Next(0, 25);
                        txtCabildcodeGross += chars[randomChar];

                        randomChar = r.Next(26, chars.Length - 1);
                        txtCabildcodeKlein += chars[randomChar];
                    }

                    // Only later rows decide whether this separator is used. A ticked row 1 has no
                    // effect on it.
                    if (checkBoxRow3.Checked == true || checkBoxRow4.Checked == true || checkBoxRow5.Checked == true)
                    {
                        txtCabildcode += textBoxRow2.Text;
                        txtCabildcodeGross += textBoxRow2.Text;
                        txtCabildcodeKlein += textBoxRow2.Text;
                        textBoxRow2.Enabled = true;
                    }
                    else
                    {
                        textBoxRow2.Enabled = false;
                    }

                    switch (comboBoxRow2Right.SelectedIndex)
                    {
                        case 0:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtCabildcode;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtCabildcode;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtCabildcode;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtCabildcodeKlein;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtCabildcodeKlein;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtCabildcodeKlein;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtCabildcodeGross;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtCabildcodeGross;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtCabildcodeGross;
                                    break;
                            }
                            break;
                    }

                }
            }

            // Row 3 follows the same pattern, and its separator depends only on rows 4 and 5.
            if (checkBoxRow3.Checked == true)
            {

                for (int c = 1; c <= 3; c++)
                {
                    string txtVendorID = "";
                    string txtVendorIDGross = "";
                    string txtVendorIDKlein = "";

                    for (int i = 1; i <= numericRow3.Value; i++)
                    {
                        randomChar = r.Next(0, chars.Length - 1);
                        txtVendorID += chars[randomChar];

                        randomChar = r.Next(0, 25);
                        txtVendorIDGross += chars[randomChar];

                        randomChar = r.Next(26, chars.Length - 1);
                        txtVendorIDKlein += chars[randomChar];
                    }

                    if (checkBoxRow4.Checked == true || checkBoxRow5.Checked == true)
                    {
                        txtVendorID += textBoxRow3.Text;
                        txtVendorIDGross += textBoxRow3.Text;
                        txtVendorIDKlein += textBoxRow3.Text;
                        textBoxRow3.Enabled = true;
                    }
                    else
                    {
                        textBoxRow3.Enabled = false;
                    }

                    switch (comboBoxRow3Right.SelectedIndex)
                    {
                        case 0:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtVendorID;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtVendorID;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtVendorID;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtVendorIDKlein;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtVendorIDKlein;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtVendorIDKlein;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtVendorIDGross;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtVendorIDGross;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtVendorIDGross;
                                    break;
                            }
                            break;
                    }
                }
            }

            // Row 4 follows the same pattern. Only row 5 can come after it, so a single checkbox
            // decides its separator.
            if (checkBoxRow4.Checked == true)
            {
                for (int c = 1; c <= 3; c++)
                {
                    string txtAuftragsID = "";
                    string txtAuftragsIDGross = "";
                    string txtAuftragsIDKlein = "";

                    for (int i = 1; i <= numericRow4.Value; i++)
                    {
                        randomChar = r.Next(0, chars.Length - 1);
                        txtAuftragsID += chars[randomChar];

                        randomChar = r.Next(0, 25);
                        txtAuftragsIDGross += chars[randomChar];

                        randomChar = r.Next(26, chars.Length - 1);
                        txtAuftragsIDKlein += chars[randomChar];
                    }


                    if (checkBoxRow5.Checked == true)
                    {
                        txtAuftragsID += textBoxRow4.Text;
                        txtAuftragsIDGross += textBoxRow4.Text;
                        txtAuftragsIDKlein += textBoxRow4.Text;
                        textBoxRow4.Enabled = true;
                    }
                    else
                    {
                        textBoxRow4.Enabled = false;
                    }

                    switch (comboBoxRow4Right.SelectedIndex)
                    {
                        case 0:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtAuftragsID;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtAuftragsID;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtAuftragsID;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtAuftragsIDKlein;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtAuftragsIDKlein;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtAuftragsIDKlein;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtAuftragsIDGross;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtAuftragsIDGross;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtAuftragsIDGross;
                                    break;
                            }
                            break;
                    }
                }
            }

            // Row 5 is always the last segment, so it never gets a separator appended.
            if (checkBoxRow5.Checked == true)
            {
                for (int c = 1; c <= 3; c++)
                {
                    string txtDispatchID = "";
                    string txtDispatchIDGross = "";
                    string txtDispatchIDKlein = "";

                    for (int i = 1; i <= numericRow5.Value; i++)
                    {
                        randomChar = r.Next(0, chars.Length - 1);
                        txtDispatchID += chars[randomChar];

                        randomChar = r.Next(0, 25);
                        txtDispatchIDGross += chars[randomChar];

                        randomChar = r.Next(26, chars.Length - 1);
                        txtDispatchIDKlein += chars[randomChar];
                    }

                    // The separator box of the last row is disabled whenever row 5 is ticked,
                    // because no segment can follow it.
                    textBoxRow5.Enabled = false;

                    switch (comboBoxRow5Right.SelectedIndex)
                    {
                        case 0:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtDispatchID;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtDispatchID;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtDispatchID;
                                    break;
                            }
                            break;

                        case 1:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtDispatchIDKlein;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtDispatchIDKlein;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtDispatchIDKlein;
                                    break;
                            }
                            break;

                        case 2:
                            switch (c)
                            {
                                case 1:
                                    labelPage3LegendValue1.Text += txtDispatchIDGross;
                                    break;
                                case 2:
                                    labelPage3LegendValue2.Text += txtDispatchIDGross;
                                    break;
                                case 3:
                                    labelPage3LegendValue3.Text += txtDispatchIDGross;
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Validating handler for the separator textboxes. It casts sender, so it must only be
        /// attached to TextBox controls. It never sets e.Cancel, so focus can always leave the box,
        /// even after a message.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AppendixValidating(object sender, CancelEventArgs e)
        {
            TextBox tbx = (TextBox)sender;
            // Text longer than two characters is replaced by "e" after a message. "e" is in the
            // accepted list below, so such input ends up as "e" rather than being cleared. Text of
            // exactly two characters is not shortened here and is cleared by the default branch
            // instead.
            if (tbx.Text.Length > 2)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                cylatroMessageBox.Show("Abgeschnitten e", buttons, icon, MessageBoxDefaultButton.Button1);
                tbx.Text = "e";
            }

            // Only the five single letters listed or an empty box are kept. Anything else is
            // reported and emptied, so after this handler the box always holds one of those six
            // values.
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

            // Refreshes the preview so it shows the separator as corrected above. The null
            // arguments are fine because UpdateVorschau does not read them.
            UpdateVorschau(null, null);

        }

        /// <summary>
        /// Runs when checkBoxPage4Option3 changes. Ticking it clears checkBoxPage4Option2, but only
        /// while that box is enabled, which keeps the two app choices from being ticked together.
        /// WarenausgangAppPageNext depends on that, because it goes straight to wizardPage8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WareneingangAppCheckedChanged(object caller, EventArgs e)
        {
            if (checkBoxPage4Option3.Checked && checkBoxPage4Option2.Enabled)
            {
                if (checkBoxPage4Option2.Checked)
                {
                    checkBoxPage4Option2.Checked = false;
                }
            }

            // The licence check only warns. The checkbox stays ticked and navigation is not
            // blocked.
            if (checkBoxPage4Option3.Checked)
            {
                if (!melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.APP_WMS_RK))
                {
                    cylatroMessageBox.Show("Ihre Wareneingang-App Lizenz ist nicht vollständig!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Mirror of WareneingangAppCheckedChanged for checkBoxPage4Option2. Ticking it clears
        /// checkBoxPage4Option3 while that box is enabled, then checks the APP_WMS_VB licence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarenausgangAppCheckedChanged(object caller, EventArgs e)
        {
            // The clearing only happens while checkBoxPage4Option3 is enabled. A disabled
            // checkBoxPage4Option3 keeps its ticked state, so both boxes can then be ticked at
            // once.
            if (checkBoxPage4Option2.Checked &&  checkBoxPage4Option3.Enabled && checkBoxPage4Option3.Checked)
            {
                checkBoxPage4Option3.Checked = false;
            }

            if (checkBoxPage4Option2.Checked)
            {
                if (!melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.APP_WMS_VB))
                {
                    cylatroMessageBox.Show("Ihre Warenausgang-App Lizenz ist nicht vollständig!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Next handler for wizardPage4. It chooses the first page that applies, in the order
        /// wizardPage5, wizardPage6, wizardPage7, wizardPage8. For example, checkBoxPage4Option1
        /// and checkBoxPage4Option1Sub both ticked with checkBoxPage4Option3 ticked skips
        /// wizardPage5 and goes to wizardPage7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainPageNext(object caller, PageEventArgs e)
        {
            // With no app process chosen, the wizard stays on page 4 by setting the current page
            // as the target. The message tells the user they can leave the wizard instead.
            if (!checkBoxPage4Option1.Checked && !checkBoxPage4Option2.Checked && !checkBoxPage4Option3.Checked)
            {
                MessageBoxButtons Mbuttons = MessageBoxButtons.OK;
                MessageBoxIcon Micon = MessageBoxIcon.Hand;
                cylatroMessageBox.Show("Wenn Sie keine Appprozesse verwenden möchten, können Sie den Assistenten verlassen.", Mbuttons, Micon, MessageBoxDefaultButton.Button1);
                e.Page = wizardPage4;
            }
            else
            {
                // The goods-out page is shown only while its checkbox is ticked and checkBoxPage4Option1Sub is
                // not.
                if (checkBoxPage4Option1.Checked && !checkBoxPage4Option1Sub.Checked)
                {
                    e.Page = wizardPage5;
                }
                else
                {
                    // Reached when wizardPage5 is skipped. The rest of the chain is the same as in
                    // WarenausgangPageNext, so both routes reach the same page for the same
                    // checkbox state.
                    if (checkBoxPage4Option2.Checked)
                        e.Page = wizardPage6;
                    else
                    {
                        if (checkBoxPage4Option3.Checked)
                            e.Page = wizardPage7;
                        else
                            e.Page = wizardPage8;
                    }
                }
            }
        }

        /// <summary>
        /// Next handler after wizardPage5. It continues the MainPageNext chain from wizardPage6
        /// onward, ending at wizardPage8 when neither app checkbox is ticked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarenausgangPageNext(object caller, PageEventArgs e)
        {
            if (checkBoxPage4Option2.Checked)
                e.Page = wizardPage6;
            else
            {
                if (checkBoxPage4Option3.Checked)
                    e.Page = wizardPage7;
                else
                    e.Page = wizardPage8;
            }

        }

        /// <summary>
        /// Next handler for wizardPage6. A blank or whitespace-only storage location keeps the user
        /// on the page. Otherwise it goes straight to wizardPage8 and skips wizardPage7, because
        /// the CheckedChanged handlers untick checkBoxPage4Option3 whenever checkBoxPage4Option2 is
        /// ticked while both are enabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarenausgangAppPageNext(object caller, PageEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxPage6.Text))
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Hand;
                cylatroMessageBox.Show("Bitte einen Speicherort angeben!", buttons, icon, MessageBoxDefaultButton.Button1);
                e.Page = wizardPage6;
                return;
            }

            e.Page = wizardPage8;
        }

        /// <summary>
        /// Redirects to wizardPage4 in exactly the cases where MainPageNext skips wizardPage5. When
        /// wizardPage5 does apply, e.Page is left as the wizard set it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReturnToMainIfNoWarenausgang(object caller, PageEventArgs e)
        {
            if (!checkBoxPage4Option1.Checked || checkBoxPage4Option1Sub.Checked)
            {
                e.Page = wizardPage4;
            }
        }

        /// <summary>
        /// Same condition and effect as ReturnToMainIfNoWarenausgang, as a separate method so it
        /// can be attached to another page event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReturnToMainIfNoWarenausgang2(object caller, PageEventArgs e)
        {
            if (!checkBoxPage4Option1.Checked || checkBoxPage4Option1Sub.Checked)
            {
                e.Page = wizardPage4;
            }
        }

        /// <summary>
        /// Back handler for wizardPage8. It walks the MainPageNext chain in reverse and returns to
        /// the latest page that was shown. For example, with neither app checkbox ticked,
        /// checkBoxPage4Option1Sub ticked means wizardPage5 was skipped, so it goes back to
        /// wizardPage4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MdePageBack(object caller, PageEventArgs e)
        {
            if (checkBoxPage4Option2.Checked)
                e.Page = wizardPage6;
            else
            {
                if (checkBoxPage4Option3.Checked)
                    e.Page = wizardPage7;
                else
                {
                    // checkBoxPage4Option1 itself is not tested here. WarenausgangCheckedChanged
                    // clears checkBoxPage4Option1Sub whenever checkBoxPage4Option1 is unticked, so
                    // with checkBoxPage4Option1 unticked this branch picks wizardPage5.
                    if (!checkBoxPage4Option1Sub.Checked)
                    {
                        e.Page = wizardPage5;
                    }
                    else
                    {
                        e.Page = wizardPage4;
                    }
                }
            }
        }

        /// <summary>
        /// checkBoxPage4Option1Sub only has a meaning while checkBoxPage4Option1 is ticked. It is cleared when
        /// checkBoxPage4Option1 is unticked so the navigation checks see a consistent state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WarenausgangCheckedChanged(object caller, EventArgs e)
        {
            // Only the unticking direction is handled. Ticking checkBoxPage4Option1 again leaves
            // checkBoxPage4Option1Sub as it was.
            if (!checkBoxPage4Option1.Checked)
            {
                checkBoxPage4Option1Sub.Checked = false;
            }
        }

        /// <summary>
        /// The chained assignment enables the info label, its caption and the function-code textbox
        /// together with checkBoxPage8Option1. MdePageNext only requires that textbox to be filled
        /// while this box is ticked. As with the other app checkboxes, a missing APP_WMS_MDE
        /// licence only produces a warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MdeAppCheckedChanged(object caller, EventArgs e)
        {
            labelPage8Info.Enabled = labelPage8TextBox.Enabled = textBoxPage8.Enabled = checkBoxPage8Option1.Checked;

            if (checkBoxPage8Option1.Checked)
            {
                if (!melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.APP_WMS_MDE))
                {
                    cylatroMessageBox.Show("Ihre MDE-App Lizenz ist nicht vollständig!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Writes the image summary into KjPr6K8jD2B from the count in numericPage7 and the code in
        /// textBoxPage7. UpdateTransportboxenInfo writes the same label from the same two controls,
        /// so whichever handler runs last decides the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateBilderInfo(object caller, EventArgs e)
        {
            KjPr6K8jD2B.Text = string.Format("Es werden insgesamt {0} Bilder geladen!\nFunktions-Code für VLaserApp:{1}", numericPage7.Value, textBoxPage7.Text);
        }

        /// <summary>
        /// Next handler for wizardPage7. A blank function code or an image count of zero or less
        /// keeps the user on the page. Otherwise e.Page is left unchanged, so the wizard's own next
        /// page applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WareneingangAppPageNext(object caller, PageEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxPage7.Text) || numericPage7.Value <= 0)
            {
                cylatroMessageBox.Show("Der Funktions-Code und die Bilderanzahl müssen eingegeben werden!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Page = wizardPage7;
            }
        }

        /// <summary>
        /// Next handler for wizardPage8. Each field is required only while its checkbox is ticked.
        /// The first check returns early, so at most one message is shown per attempt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MdePageNext(object caller, PageEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxPage8.Text) && checkBoxPage8Option1.Checked)
            {
                cylatroMessageBox.Show("Bitte geben Sie den Funktions-Code maßgebend für die Warenausgang an!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Page = wizardPage8;
                return;
            }

            // comboBoxPage8.Text covers both typed text and a selected item.
            // TransportboxenCheckedChanged disables the combo whenever this check cannot apply.
            if (string.IsNullOrWhiteSpace(comboBoxPage8.Text) && checkBoxPage8Option2.Checked)
            {
                cylatroMessageBox.Show("Bitte geben Sie den Funktions-Code maßgebend für die Transportboxenlänge an!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                e.Page = wizardPage8;
            }
        }

        /// <summary>
        /// Opens the shared display-options dialog in its ArtikelBild mode. ShowDialog blocks until
        /// it closes, and using disposes it afterwards. The dialog result is not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowArtikelBildOptionen(object sender, EventArgs e)
        {
            using (var dlg = new ArtikelAnzeigeOptionen(ArtikelAnzeigeOptionen.WMS_Verwendung.ArtikelBild)) dlg.ShowDialog();
        }

        /// <summary>
        /// Same dialog as ShowArtikelBildOptionen, opened in its AuftragsDetails mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowAuftragsDetailsOptionen(object sender, EventArgs e)
        {
            using (var dlg = new ArtikelAnzeigeOptionen(ArtikelAnzeigeOptionen.WMS_Verwendung.AuftragsDetails)) dlg.ShowDialog();
        }


        /// <summary>
        /// EbYr0s5YVpE and eyFr67dNbbt are enabled only while checkBoxPage5Main is ticked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WareneingangOptionenCheckedChanged(object sender, EventArgs e)
        {
            EbYr0s5YVpE.Enabled = checkBoxPage5Main.Checked;
            eyFr67dNbbt.Enabled = checkBoxPage5Main.Checked;
        }

        /// <summary>
        /// Keeps the combo usable only while checkBoxPage8Option2 is ticked, which matches the
        /// condition MdePageNext uses for requiring its text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TransportboxenCheckedChanged(object sender, EventArgs e)
        {
            comboBoxPage8.Enabled = checkBoxPage8Option2.Checked;
        }

        /// <summary>
        /// Uses the same two inputs and the same target label as UpdateBilderInfo, but wording
        /// about transport boxes. The value from textBoxPage7 is placed as the digit count of the
        /// box number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateTransportboxenInfo(object sender, EventArgs e)
        {
            KjPr6K8jD2B.Text = string.Format("Es werden insgesamt {0} Transportboxen mit der {1}-stelligen späteren Boxennummer geladen!", numericPage7.Value, textBoxPage7.Text);
        }
    }

    #endregion
}
