/*
 * Shows a modal dialog in which the user picks a start and an end date. Both pickers' ValueChanged
 * events lead to UpdateZeitraum. It enables OK only for a valid range and rewrites the summary
 * label. The label's designer text, captured once in the constructor, serves as the format
 * template. The public properties read and write the pickers directly, so they reflect whatever
 * the user left selected. OK closes with DialogResult.OK and cancel closes with Abort.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using btFy13pd5uf4WC4h18;
using cJxwT5Abi5ieaPFhYb;
using talteNor.cylatroForm;
using privaNix;

namespace melveFen.Forms.Einkaufsverwaltung.Bestellvorschlagsliste.Alt
{
    public class BestellVorschlaegeEinstellungen : cylatroForm
    {
        /// <summary>
        /// Holds the summary template. It stays empty until the constructor copies it from
        /// labelZeitraum, and after that UpdateZeitraum formats every valid range with it.
        /// </summary>
        private string zeitraumFormat;
        private IContainer components;
        private cylatroDialogHeader dialogHeader;
        private cylatroDialogFooter dialogFooter;
        private Label labelStart;
        private Label labelEnde;
        private DateTimePicker dateTimePickerStart;
        private DateTimePicker dateTimePickerEnde;
        private Label labelZeitraum;

        /// <summary>
        /// End minus start including time of day; Days truncates, so 30 days and 23 hours reads as
        /// 30.
        /// </summary>
        public TimeSpan Zeitraum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dateTimePickerEnde.Value - dateTimePickerStart.Value; }
        }

        /// <summary>
        /// Assigning a different value raises the picker's ValueChanged, so the OK button and the
        /// summary label are recomputed at once.
        /// </summary>
        public DateTime DateTimeStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dateTimePickerStart.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { dateTimePickerStart.Value = value; }
        }

        public DateTime DateTimeEnde
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dateTimePickerEnde.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { dateTimePickerEnde.Value = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BestellVorschlaegeEinstellungen()
        {
            VGBw0HDkD6ecRxNgrT.eQ0wbr4ziwVcW();
            zeitraumFormat = "";
            InitializeComponent();
            // The designer text of labelZeitraum is kept as the format string, so it must hold
            // placeholders {0} start date, {1} end date and {2} day count; it has to be read after
            // InitializeComponent and before any picker change overwrites the label.
            zeitraumFormat = labelZeitraum.Text;
            // Setting the pickers raises ValueChanged, so UpdateZeitraum already runs here with
            // zeitraumFormat filled in.
            dateTimePickerStart.Value = DateTime.Now.AddDays(-30);
            // End is taken from a second DateTime.Now, a moment after the start's, so the default
            // span is 30 whole days.
            dateTimePickerEnde.Value = DateTime.Now;
            dialogFooter.getButton(cylatroFooterType.Abbrechen).Click += Abbrechen_Click;
            dialogFooter.getButton(cylatroFooterType.Ok).Click += Ok_Click;
            // This runs after InitializeComponent, so it replaces the empty HelpUrl that the
            // designer code set.
            dialogHeader.HelpUrl = kgbOBx7BanbFa22Hp9.ol99ukmDA(601000);
        }

        /// <summary>
        /// Replaces the header title and description loaded by InitializeComponent; without a call
        /// the designer values remain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHeaderText(string cText, string cDiscription)
        {
            dialogHeader.Text = cText;
            dialogHeader.Description = cDiscription;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dateTimePickerStart_ValueChanged(object sender, EventArgs e)
        {
            UpdateZeitraum();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dateTimePickerEnde_ValueChanged(object sender, EventArgs e)
        {
            UpdateZeitraum();
        }

        /// <summary>
        /// Click fires only while UpdateZeitraum leaves OK enabled, so an OK result means the last
        /// check saw start &lt;= end and an end not in the future.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Ok_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Abbrechen_Click(object sender, EventArgs e)
        {
            // Cancel yields DialogResult.Abort, not Cancel, so callers must check for OK.
            base.DialogResult = DialogResult.Abort;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateZeitraum()
        {
            // OK is enabled only when start <= end and end is not later than the current
            // time, matching the two message branches below.
            dialogFooter.getButton(cylatroFooterType.Ok).Enabled = dateTimePickerStart.Value <= dateTimePickerEnde.Value && dateTimePickerEnde.Value <= DateTime.Now;
            if (dateTimePickerEnde.Value > DateTime.Now)
            {
                // The future-end check comes first, so when both rules fail only this message is
                // shown.
                labelZeitraum.Text = kgbOBx7BanbFa22Hp9.ol99ukmDA(1954346);
            }
            else if (dateTimePickerStart.Value > dateTimePickerEnde.Value)
            {
                labelZeitraum.Text = kgbOBx7BanbFa22Hp9.ol99ukmDA(1954442);
            }
            else
            {
                // For example, start 1 March 10:00 and end 31 March 09:00 give 29 days 23 hours,
                // so {2} shows 29. Both dates print in the current culture's short date form.
                labelZeitraum.Text = string.Format(zeitraumFormat, DateTimeStart.ToShortDateString(), DateTimeEnde.ToShortDateString(), Zeitraum.Days);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; the base class is
            // called either way.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ValueChanged handlers are attached here, but the pickers get their values only later
        /// in the constructor. So UpdateZeitraum first runs once labelZeitraum.Text has been read
        /// as the template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BestellVorschlaegeEinstellungen));
            dialogFooter = new privaNix.cylatroDialogFooter();
            dialogHeader = new privaNix.cylatroDialogHeader();
            labelStart = new System.Windows.Forms.Label();
            labelEnde = new System.Windows.Forms.Label();
            dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            dateTimePickerEnde = new System.Windows.Forms.DateTimePicker();
            labelZeitraum = new System.Windows.Forms.Label();
            SuspendLayout();
            dialogFooter.BackColor = SystemColors.Control;
            dialogFooter.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject(kgbOBx7BanbFa22Hp9.ol99ukmDA(1561030)));
            dialogFooter.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject(kgbOBx7BanbFa22Hp9.ol99ukmDA(1561068)));
            dialogFooter.Dock = DockStyle.Bottom;
            dialogFooter.Location = new Point(0, 163);
            dialogFooter.Name = kgbOBx7BanbFa22Hp9.ol99ukmDA(931612);
            dialogFooter.Size = new Size(584, 45);
            dialogFooter.TabIndex = 1;
            dialogFooter.Text = kgbOBx7BanbFa22Hp9.ol99ukmDA(51120);
            dialogHeader.BackColor = Color.White;
            dialogHeader.Description = kgbOBx7BanbFa22Hp9.ol99ukmDA(1954532);
            dialogHeader.Dock = DockStyle.Top;
            dialogHeader.HelpText = kgbOBx7BanbFa22Hp9.ol99ukmDA(599174);
            dialogHeader.HelpUrl = "";
            dialogHeader.Location = new Point(0, 0);
            dialogHeader.Margin = new Padding(0);
            dialogHeader.Name = kgbOBx7BanbFa22Hp9.ol99ukmDA(520928);
            dialogHeader.Size = new Size(584, 50);
            dialogHeader.TabIndex = 0;
            dialogHeader.Text = kgbOBx7BanbFa22Hp9.ol99ukmDA(1954718);
            dialogHeader.HelpText = kgbOBx7BanbFa22Hp9.ol99ukmDA(84018);
            labelStart.AutoSize = true;
            labelStart.Location = new Point(12, 62);
            labelStart.Name = kgbOBx7BanbFa22Hp9.ol99ukmDA(84738);
            labelStart.Size = new Size(112, 13);
            labelStart.TabIndex = 2;
            labelStart.Text = kgbOBx7BanbFa22Hp9.ol99ukmDA(1954800);
            labelEnde.AutoSize = true;
            labelEnde.Location = new Point(12, 96);
            labelEnde.Name = kgbOBx7BanbFa22Hp9.ol99ukmDA(514218);
            labelEnde.Size = new Size(107, 13);
            labelEnde.TabIndex = 2;
            labelEnde.Text = kgbOBx7BanbFa22Hp9.ol99ukmDA(1954848);
            dateTimePickerStart.Location = new Point(130, 58);
            dateTimePickerStart.Name = kgbOBx7BanbFa22Hp9.ol99ukmDA(1119714);
            dateTimePickerStart.Size = new Size(200, 20);
            dateTimePickerStart.TabIndex = 3;
            dateTimePickerStart.ValueChanged += dateTimePickerStart_ValueChanged;
            dateTimePickerEnde.Location = new Point(130, 93);
            dateTimePickerEnde.Name = kgbOBx7BanbFa22Hp9.ol99ukmDA(1119672);
            dateTimePickerEnde.Size = new Size(200, 20);
            dateTimePickerEnde.TabIndex = 3;
            dateTimePickerEnde.ValueChanged += dateTimePickerEnde_ValueChanged;
            labelZeitraum.AutoSize = true;
            labelZeitraum.Location = new Point(12, 131);
            labelZeitraum.Name = kgbOBx7BanbFa22Hp9.ol99ukmDA(1954896);
            labelZeitraum.Size = new Size(422, 13);
            labelZeitraum.TabIndex = 4;
            labelZeitraum.Text = kgbOBx7BanbFa22Hp9.ol99ukmDA(1954922);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(584, 208);
            Controls.Add(labelZeitraum);
            Controls.Add(dateTimePickerEnde);
            Controls.Add(dateTimePickerStart);
            Controls.Add(labelEnde);
            Controls.Add(labelStart);
            Controls.Add(dialogFooter);
            Controls.Add(dialogHeader);
            MinimumSize = new Size(600, 246);
            Name = kgbOBx7BanbFa22Hp9.ol99ukmDA(1955102);
            Text = kgbOBx7BanbFa22Hp9.ol99ukmDA(1955168);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
