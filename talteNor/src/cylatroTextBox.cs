/*
 * A TextBox that works as a search box for list screens. It shows its initial value in gray as a
 * placeholder, and an embedded button at its right edge switches between a search and a cancel
 * image. Enter or losing focus scrolls the linked cylatroListViewEx to the top and calls
 * refreshData(false). The ValueChanged property controls repeat refreshes: each read that finds
 * new text stores that text as the last search. Input goes through cylatroValidation on every text
 * change, or only on blur when ValidateOnBlur is set. Errors tint the background and show a
 * balloon, and on Validating the text is rewritten in its parsed form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using System.Drawing;
using talteNor.cylatroListViewEx;

namespace talteNor
{
    /// <summary>
    /// Search box for list screens. The initial value doubles as a gray placeholder, the right-hand
    /// button switches between search and clear icons, and Enter or leaving the field refreshes the
    /// linked cylatroListViewEx list.
    /// </summary>
    public class cylatroTextBox  : TextBox
    {
        /// <summary>
        /// Its ValidationChange event drives the background colour and the error balloon, and its
        /// cParsedValue is copied out after each successful validate().
        /// </summary>
        private cylatroValidation   oValidation;
        private String          cInitialValue;
        private bool            bClearBox;
        /// <summary>
        /// Static, so one ToolTip is shared by every instance, and RemoveAll from any box clears
        /// the balloon text of all of them.
        /// </summary>
        private static ToolTip  oTooltip = new ToolTip();
        private Button          btnClear;
        private bool            bNumeric;
        private cylatroFilter       oFilter;
        private cylatroListViewEx.cylatroListViewEx lvEx;
        /// <summary>
        /// Stays false until validate() first runs, and while it is false LostFocus neither
        /// restores the placeholder nor refreshes the list.
        /// </summary>
        private Boolean         bValidationSuccessful;
        /// <summary>
        /// Changed only by a successful validate(), so after a failed input it keeps the last good
        /// value.
        /// </summary>
        public string           cParsedValue { get; private set; }
        /// <summary>
        /// Der zuletzt gültig eingegebene Wert als Zahl (0, wenn er keine Zahl ist).
        /// </summary>
        public double           dParsedValue => double.TryParse(cParsedValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out double dWert) ? dWert : 0d;
        /// <summary>
        /// The text of the last search that counted as changed; it is read and written through
        /// ValueChanged and reset to "" in TextChanged after the placeholder refresh.
        /// </summary>
        private string          cLetzteSuche;
        /// <summary>
        /// When true, the clear button only raises cylatroBeforeClearClicked, leaving the text,
        /// the colour and ClearClicked to the subscriber.
        /// </summary>
        private bool            bOnlyThrowBeforeClicked = false;
        /// <summary>
        /// Lets Enter and blur refresh the list with empty or whitespace text, bypassing both the
        /// two-character minimum and the ValueChanged check.
        /// </summary>
        private bool            bExecuteSQLOnEmptyEnter = false;
        /// <summary>
        /// When true, validate() runs on LostFocus instead of on every TextChanged.
        /// </summary>
        private bool            bValidateOnBlur = false;

        /// <summary>
        /// Nachkommastellen einer Zahleneingabe.
        /// </summary>
        public int CountDecimalPlaces { get; set; }

        public bool ValidateOnBlur
        {
            get
            {
                return bValidateOnBlur;
            }
            set
            {
                bValidateOnBlur = value;
            }
        }

        public bool ExecuteSQLOnEmptyEnter
        {
            get
            {
                return bExecuteSQLOnEmptyEnter;
            }
            set
            {
                bExecuteSQLOnEmptyEnter = value;
            }
        }

        public cylatroFilter Filter
        {
            get
            {
                return oFilter;
            }
            set
            {
                oFilter = value;
            }
        }

        public event EventHandler ClearClicked;
        public event EventHandler cylatroBeforeClearClicked;

        public cylatroTextBox() : base()
        {
            oValidation = new cylatroValidation();
            InitializeComponents();
            this.ForeColor = Color.Gray;
            // The UseClearBox setter uses btnClear, so InitializeComponents must already have
            // created it.
            this.UseClearBox = true;
            cParsedValue = string.Empty;
            oValidation.Required = false;
            oValidation.ValidationChange += new cylatroValidation.ValidationHandler(oValidation_ValidationChange);
            // Once validation has succeeded, Validating replaces non-Text input with its parsed
            // form.
            this.Validating += (sender, e) =>
                {
                    displayValidatedText();
                };
        }

        public bool OnlyThrowBeforeClicked 
        { 
            get
            {
                return bOnlyThrowBeforeClicked;
            }
            set
            {
                bOnlyThrowBeforeClicked = value;
            }
        }

        public cylatroListViewEx.cylatroListViewEx cylatroListViewEx
        {
            get
            {
                return lvEx;
            }
            set
            {
                lvEx = value;
            }
        }

        public ValidationType Validation
        {
            get
            {
                return oValidation.Validation;
            }
            set
            {
                oValidation.Validation = value;
            }
        }

        public bool Required
        {
            get
            {
                return oValidation.Required;
            }
            set
            {
                oValidation.Required = value;
            }
        }

        public bool ValidationSuccessful
        {
            get
            {
                return bValidationSuccessful;
            }
        }

        public String initialValue
        {
            get
            {
                return cInitialValue;
            }
            set
            {
                cInitialValue = value;
                // Setting Text raises TextChanged, and because Text now equals the placeholder,
                // that handler grays it and may refresh the list.
                this.Text = cInitialValue;
            }
        }

        public bool UseClearBox
        {
            get
            {
                return bClearBox;
            }
            set
            {
                bClearBox = value;
                btnClear.Visible = bClearBox;
            }
        }

        public bool Numeric 
        { 
            get
            {
                return bNumeric;
            }
            set
            {
                bNumeric = value;
            }
        }

        /// <summary>
        /// False for empty text or the placeholder, so with initialValue "Suche", "Suche" gives
        /// false and "Such" gives true.
        /// </summary>
        public bool HasSearch
        {
            get
            {
                return !(this.Text.Length == 0 || this.Text == initialValue);
            }
        }

        private void InitializeComponents()
        {
            this.SuspendLayout();
            this.Click += new EventHandler(cylatroTextBox_Click);
            this.TextChanged += new EventHandler(cylatroTextBox_TextChanged);
            this.Enter += new EventHandler(cylatroTextBox_Enter);
            this.KeyPress += new KeyPressEventHandler(cylatroTextBox_KeyPress);
            this.LostFocus += new EventHandler(cylatroTextBox_LostFocus);

            btnClear                                    = new Button();
            btnClear.Anchor                             = AnchorStyles.Right;
            btnClear.Image                              = Properties.Resources.tb_search;
            btnClear.Size                               = new Size(16, 16);
            // Placed 21 px from the right edge using the width at construction time, and the right
            // anchor keeps that distance when the box is resized.
            btnClear.Location                           = new Point(this.Width - 21, -1);
            btnClear.BackColor                          = Color.Transparent;
            btnClear.FlatAppearance.CheckedBackColor    = Color.Transparent;
            btnClear.FlatAppearance.MouseDownBackColor  = Color.Transparent;
            btnClear.FlatAppearance.MouseOverBackColor  = Color.Transparent;
            btnClear.FlatAppearance.BorderSize          = 0;
            btnClear.FlatStyle                          = FlatStyle.Flat;
            btnClear.Click  += new EventHandler(btnClear_Click);
            btnClear.MouseHover += new EventHandler(btnClear_MouseHover);
            // Stays hidden until UseClearBox is set, which the constructor does right after this
            // method.
            btnClear.Visible = false;
            btnClear.TabStop = false;
            this.Controls.Add(btnClear);
            this.ResumeLayout(false);
        }

        private void btnClear_MouseHover(object sender, EventArgs e)
        {
            btnClear.Cursor = HasSearch ? Cursors.Hand : Cursors.Default;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The before-event is raised on every click, whatever OnlyThrowBeforeClicked is set
            // to.
            if (cylatroBeforeClearClicked != null)
            {
                cylatroBeforeClearClicked(this, new EventArgs());
            }

            // Restoring the initial value raises TextChanged, which itself may refresh the list
            // (see cylatroTextBox_TextChanged).
            if (!bOnlyThrowBeforeClicked)
            {
                this.Text = cInitialValue;
                this.ForeColor = Color.Gray;
                if (ClearClicked != null)
                {
                    ClearClicked(this, new EventArgs());
                }
            }
        }

        private void cylatroTextBox_LostFocus(object sender, EventArgs e)
        {
            if (ValidateOnBlur)
            {
                validate();
            }

            // Covers both a failed validation and one that has never run.
            if (!bValidationSuccessful)
            {
                return;
            }

            if (this.Text == "")
            {
                this.Text                       = cInitialValue;
                this.ForeColor                  = Color.Gray;
                // At this point Text already holds cInitialValue, so ValueChanged and the
                // whitespace test both read the restored placeholder, not the emptied input.
                if (lvEx != null && (ValueChanged || bExecuteSQLOnEmptyEnter && string.IsNullOrWhiteSpace(this.Text)))
                {
                    if (lvEx.VirtualListSize > 0)
                    {
                        lvEx.EnsureVisible(0);
                    }
                    lvEx.refreshData(false);
                }
            }
            else if (lvEx != null && this.Text.Length >= 2 && ValueChanged)
            {
                if (lvEx.VirtualListSize > 0)
                {
                    lvEx.EnsureVisible(0);
                }
                lvEx.refreshData(false);
            }
        }

        /// <summary>
        /// Has a side effect. With the last search "ab" and Text "ab" it returns false; with Text
        /// "abc" it returns true and stores "abc", so a second read returns false. An empty last
        /// search always counts as a change.
        /// </summary>
        private bool ValueChanged
        {
            get
            {
                bool bReturn = false;

                if (String.IsNullOrEmpty(cLetzteSuche))
                {
                    bReturn = true;
                }
                else if (cLetzteSuche != this.Text)
                {
                    bReturn = true;
                }

                if (bReturn)
                {
                    cLetzteSuche = this.Text;
                }

                return bReturn;
            }
        }

        /// <summary>
        /// Runs on every text change, including those made by this class, such as restoring the
        /// placeholder or rewriting the parsed value.
        /// </summary>
        private void cylatroTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.Text == cInitialValue)
            {
                this.Text                       = cInitialValue;
                this.ForeColor                  = Color.Gray;
                btnClear.Cursor                 = Cursors.Default;
                btnClear.Image                  = Properties.Resources.tb_search;
                // Refreshes only when the placeholder itself has two or more characters.
                if (lvEx != null && this.Text.Length >= 2)
                {

                    if (lvEx.VirtualListSize > 0)
                    {
                        lvEx.EnsureVisible(0);
                    }

                    lvEx.refreshData(false);
                    // Clearing the last search makes the next Enter or blur count as a change,
                    // even if the text repeats the previous search.
                    cLetzteSuche = "";
                }
            }
            else
            {
                this.ForeColor                  = Color.Black;
                // Emptied text, as after Click or Enter on the placeholder, turns black but keeps
                // the button's current image and cursor.
                if (this.Text.Length > 0)
                {
                    btnClear.Cursor             = Cursors.Hand;
                    btnClear.Image              = Properties.Resources.tb_search_cancel;
                }
            }

            if (!ValidateOnBlur)
            {
                validate();
            }
        }

        /// <summary>
        /// The placeholder text is validated too, since TextChanged calls this whatever the text
        /// is.
        /// </summary>
        public Boolean validate()
        {
            this.bValidationSuccessful      = oValidation.validate(this.Text);

            if (bValidationSuccessful)
            {
                cParsedValue                = oValidation.cParsedValue;
            }
            return bValidationSuccessful;
        }

        void oValidation_ValidationChange(object sender, ValidationEventArgs e)
        {
            // Invalid input gets a pale yellow background, and valid input goes back to white.
            this.BackColor                  = e.Valid ? Color.White : Color.FromArgb(255, 245, 191);
            HideToolTipBalloon();

            if (!e.Valid)
            {
                ShowTooltipBalloon("Fehler", e.Error);
            }
        }

        private void HideToolTipBalloon()
        {
            oTooltip.RemoveAll(); 
        }

        private void ShowTooltipBalloon(string title, string msg)
        {
            // Called off the UI thread, it re-posts itself through BeginInvoke and returns at
            // once.
            if (this.InvokeRequired) { this.BeginInvoke((EventHandler)delegate { ShowTooltipBalloon(title, msg); }); return; }
            HideToolTipBalloon();
            oTooltip.IsBalloon = true;
            oTooltip.ToolTipIcon = ToolTipIcon.Warning;
            oTooltip.ShowAlways = true;
            oTooltip.BackColor = Color.FromArgb(255, 255, 144);
            oTooltip.ToolTipTitle = title;

            // Offsets are relative to this box, so the balloon appears at the right edge, half-way
            // down, for 5000 ms.
            int w = this.Width;
            int h = this.Height / 2;
            oTooltip.Show("", this, w, h, 5000); //to bypass the initialsize bug => mono
            oTooltip.Show(msg, this, w, h, 5000);
        }

        /// <summary>
        /// Setting Text here raises TextChanged again, which revalidates the rewritten value unless
        /// ValidateOnBlur is set.
        /// </summary>
        private void displayValidatedText()
        {
            if (this.bValidationSuccessful && !string.IsNullOrWhiteSpace(this.Text) && this.Validation != ValidationType.Text)
            {
                this.Text = cParsedValue.ToString();
            }
        }

        /// <summary>
        /// Clearing the placeholder raises TextChanged, which turns the text black for typing.
        /// </summary>
        private void cylatroTextBox_Click(object sender, EventArgs e)
        {
            if (this.Text == cInitialValue)
            {
                this.Text = "";
            }
        }

        /// <summary>
        /// Does the same as a click for keyboard focus, so tabbing into the box also clears the
        /// placeholder.
        /// </summary>
        private void cylatroTextBox_Enter(object sender, EventArgs e)
        {
            if (this.Text == cInitialValue)
            {
                this.Text = "";
            }
        }

        private void cylatroTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the top-level form, but only when that control is a Form, and the key
            // is swallowed in both cases.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Control oForm = this.TopLevelControl;

                if (oForm is Form)
                {
                    Form x = (Form)oForm;
                    x.Close();
                }
                e.Handled = true;
            }
            else if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // The parent's children are scanned below, and they include this box itself.
                Control NextControl = this.Parent;

                // With a linked list, a single character such as "a" fails this test, so it falls
                // through to the sibling scan below.
                if (lvEx != null && (this.Text.Length >= 2 || bExecuteSQLOnEmptyEnter && string.IsNullOrWhiteSpace(this.Text)))
                {
                    if (ValueChanged || (bExecuteSQLOnEmptyEnter && string.IsNullOrWhiteSpace(this.Text)))
                    {
                        if (lvEx.VirtualListSize > 0)
                        {
                            lvEx.EnsureVisible(0);
                        }
                        lvEx.refreshData(false);
                    }
                }
                else if (NextControl != null)
                {

                    foreach (Control c in NextControl.Controls)
                    {
                        // cylatroListView siblings are only focused, never refreshed.
                        if (c is cylatroListView)
                        {
                            cylatroListView x = (cylatroListView)c;
                            x.Select();
                        }
                        else if (c is cylatroListViewEx.cylatroListViewEx)
                        {
                            cylatroListViewEx.cylatroListViewEx x = (cylatroListViewEx.cylatroListViewEx)c;
                            x.Select();

                            // ValueChanged records the text on its first true read, so with
                            // several cylatroListViewEx siblings only the first refreshes, unless the
                            // empty-enter rule applies.
                            if (ValueChanged || (bExecuteSQLOnEmptyEnter && string.IsNullOrWhiteSpace(this.Text)))
                            {
                                if (x.VirtualListSize > 0)
                                {
                                    x.EnsureVisible(0);
                                }
                                x.refreshData(false);
                            }
                        }
                    }
                }

                // Marking Return as handled keeps the TextBox from processing the key as input.
                e.Handled = true;
            }
        }
    }
}
