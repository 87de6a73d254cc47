/*
 * Shows and edits two free-text fields of a sales-process detail: a customer comment (the
 * Sonstiges text box) and notes (Anmerkungen), each with its own edit and save button. Assigning
 * DataSource fills both boxes. Each text change is copied into one shared HinweiseÄndernAction,
 * which is then handed again to both element actions bound to the save buttons. Editing is a
 * cycle: a Bearbeiten click unlocks a box only when a data source is set, and the owner relocks it
 * through SonstigesBearbeitenEnabled or AnmerkungenBearbeitenEnabled.
 */
using melveFen.Forms.Verkaufsverwaltung.Resources;
using talteNor.Actions;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts;
using privaNix;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Forms
{
    public class AbonnementHinweiseControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Bound to the customer-comment save button; its predicate holds only when the element is
        /// non-null and has a DataSource.
        /// </summary>
        private readonly ElementAction<HinweiseÄndernAction> _hinweisBearbeitenAction;
        /// <summary>
        /// Same predicate as above, bound to the notes save button.
        /// </summary>
        private readonly ElementAction<HinweiseÄndernAction> _anmerkungenBearbeitenAction;

        private IVerkaufsvorgangDetail _dataSource;
        /// <summary>
        /// Single instance shared by both element actions; it carries the data source plus the
        /// current Hinweis and Anmerkungen text.
        /// </summary>
        private readonly HinweiseÄndernAction _hinweiseÄndernAction;
        private IContainer components;
        private SplitContainer splitContainer;
        private GroupBox groupBoxKundenkommentar;
        private TextBox textBoxSonstiges;
        private TableLayoutPanel tableLayoutPanelKundenkommentar;
        private Button buttonKundenkommentarBearbeiten;
        private TableLayoutPanel tableLayoutPanelKundenkommentarButtons;
        private Button buttonKundenkommentarSpeichern;
        private GroupBox groupBoxAnmerkungen;
        private TableLayoutPanel tableLayoutPanelAnmerkungen;
        private TextBox textBoxAnmerkungen;
        private TableLayoutPanel tableLayoutPanelAnmerkungenButtons;
        private Button buttonAnmerkungenBearbeiten;
        private Button buttonAnmerkungenSpeichern;

        public AbonnementHinweiseControl()
        {
            _hinweisBearbeitenAction = ActionFactory.Create<HinweiseÄndernAction>(ha => ha?.DataSource != null);
            _anmerkungenBearbeitenAction = ActionFactory.Create<HinweiseÄndernAction>(ha => ha?.DataSource != null);
            _hinweiseÄndernAction = new HinweiseÄndernAction();

            // Must run before InitializeActions, which binds to buttons created here; localization
            // then overwrites the designer's literal texts.
            InitializeComponent();
            InitializeActions();
            InitializeLocalizations();
        }

        public IVerkaufsvorgangDetail DataSource
        {
            get => _dataSource;
            set
            {
                if (value != null)
                {
                    _dataSource = value;
                    // Set before the text boxes so that the TextChanged handlers fired by the next
                    // two lines already see the new data source on the shared action.
                    _hinweiseÄndernAction.DataSource = value;
                    textBoxAnmerkungen.Text = value.Anmerkung;
                    textBoxSonstiges.Text = value.Sonstiges;
                }
                else
                {
                    _dataSource = null;
                    _hinweiseÄndernAction.DataSource = null;
                    // Clearing a non-empty box fires TextChanged, so the shared action's fields
                    // become empty strings too.
                    textBoxAnmerkungen.Clear();
                    textBoxSonstiges.Clear();
                }
            }
        }

        internal bool ButtonVisible
        {
            // True only when all four buttons are visible; one hidden button makes it false.
            get => buttonKundenkommentarBearbeiten.Visible && buttonKundenkommentarSpeichern.Visible && buttonAnmerkungenBearbeiten.Visible && buttonAnmerkungenSpeichern.Visible;
            set
            {
                buttonKundenkommentarBearbeiten.Visible = buttonKundenkommentarSpeichern.Visible = buttonAnmerkungenBearbeiten.Visible = buttonAnmerkungenSpeichern.Visible =
                                                                                      value;
            }
        }

        internal string Sonstiges
        {
            get => textBoxSonstiges.Text;
            set => textBoxSonstiges.Text = value;
        }

        internal string Anmerkungen
        {
            get => textBoxAnmerkungen.Text;
            set => textBoxAnmerkungen.Text = value;
        }

        public IElementAction<HinweiseÄndernAction> HinweisBearbeitenAction => _hinweisBearbeitenAction;

        public IElementAction<HinweiseÄndernAction> AnmerkungenBearbeitenAction => _anmerkungenBearbeitenAction;

        private void InitializeActions()
        {
            _hinweisBearbeitenAction.Bind(buttonKundenkommentarSpeichern);
            _anmerkungenBearbeitenAction.Bind(buttonAnmerkungenSpeichern);

            UpdateActions();
        }

        private void ButtonKundenkommentarBearbeiten_Click(object sender, EventArgs e)
        {
            // Without a data source the click does nothing and the box stays read-only.
            if (_dataSource != null)
            {
                textBoxSonstiges.ReadOnly = false;
                buttonKundenkommentarBearbeiten.Enabled = false;
                buttonKundenkommentarSpeichern.Enabled = true;
            }
        }

        private void ButtonAnmerkungenBearbeiten_Click(object sender, EventArgs e)
        {
            if (_dataSource != null)
            {
                textBoxAnmerkungen.ReadOnly = false;
                buttonAnmerkungenBearbeiten.Enabled = false;
                buttonAnmerkungenSpeichern.Enabled = true;
            }
        }

        public bool SonstigesBearbeitenEnabled
        {
            // Write-only: always relocks the box and disables save, and enables the edit button
            // only when value is true, e.g. after a save or on loading a record.
            set
            {
                textBoxSonstiges.ReadOnly = true;
                buttonKundenkommentarBearbeiten.Enabled = value;
                buttonKundenkommentarSpeichern.Enabled = false;
            }
        }

        public bool AnmerkungenBearbeitenEnabled
        {
            set
            {
                textBoxAnmerkungen.ReadOnly = true;
                buttonAnmerkungenBearbeiten.Enabled = value;
                buttonAnmerkungenSpeichern.Enabled = false;
            }
        }

        private void TextBoxAnmerkungen_TextChanged(object sender, EventArgs e)
        {
            _hinweiseÄndernAction.Anmerkungen = textBoxAnmerkungen.Text;
            UpdateActions();
        }

        private void TextBoxSonstiges_TextChanged(object sender, EventArgs e)
        {
            // The customer-comment box feeds the action's Hinweis field, not a field named
            // Sonstiges.
            _hinweiseÄndernAction.Hinweis = textBoxSonstiges.Text;
            UpdateActions();
        }

        private void UpdateActions()
        {
            // Both actions receive the same instance again after every change, so each sees the
            // latest Hinweis and Anmerkungen values.
            _hinweisBearbeitenAction.Element = _hinweiseÄndernAction;
            _anmerkungenBearbeitenAction.Element = _hinweiseÄndernAction;
        }

        /// <summary>
        /// Public as part of ILocalizable, so it can be called again later to refresh the labels.
        /// </summary>
        public void InitializeLocalizations()
        {
            groupBoxAnmerkungen.Text = VerkaufsverwaltungResources.Verkauf_AbonnementHinweiseControl_Groupbox_Anmerkungen;
            buttonAnmerkungenBearbeiten.Text =
                VerkaufsverwaltungResources.Verkauf_AbonnementHinweiseControl_Button_Anmerkungen_Bearbeiten;
            buttonAnmerkungenSpeichern.Text =
                VerkaufsverwaltungResources.Verkauf_AbonnementHinweiseControl_Button_Anmerkungen_Speichern;
            groupBoxKundenkommentar.Text =
                VerkaufsverwaltungResources.Verkauf_AbonnementHinweiseControl_Groupbox_Kundenkommentar;
            buttonKundenkommentarBearbeiten.Text =
                VerkaufsverwaltungResources.Verkauf_AbonnementHinweiseControl_Button_Kundenkommentar_Bearbeiten;
            buttonKundenkommentarSpeichern.Text =
                VerkaufsverwaltungResources.Verkauf_AbonnementHinweiseControl_Button_Kundenkommentar_Speichern;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a vertical split, customer comment on the left (splitter at 540 of 1148) and
        /// notes on the right, each a multiline read-only box above two buttons; all four buttons
        /// start disabled, and only the Bearbeiten buttons get Click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            splitContainer = new SplitContainer();
            groupBoxKundenkommentar = new GroupBox();
            tableLayoutPanelKundenkommentar = new TableLayoutPanel();
            textBoxSonstiges = new TextBox();
            tableLayoutPanelKundenkommentarButtons = new TableLayoutPanel();
            buttonKundenkommentarBearbeiten = new Button();
            buttonKundenkommentarSpeichern = new Button();
            groupBoxAnmerkungen = new GroupBox();
            tableLayoutPanelAnmerkungen = new TableLayoutPanel();
            textBoxAnmerkungen = new TextBox();
            tableLayoutPanelAnmerkungenButtons = new TableLayoutPanel();
            buttonAnmerkungenBearbeiten = new Button();
            buttonAnmerkungenSpeichern = new Button();
            ((ISupportInitialize) splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            groupBoxKundenkommentar.SuspendLayout();
            tableLayoutPanelKundenkommentar.SuspendLayout();
            tableLayoutPanelKundenkommentarButtons.SuspendLayout();
            groupBoxAnmerkungen.SuspendLayout();
            tableLayoutPanelAnmerkungen.SuspendLayout();
            tableLayoutPanelAnmerkungenButtons.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer
            // 
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(0, 0);
            splitContainer.Name = "L3hps2RFcGF";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(groupBoxKundenkommentar);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(groupBoxAnmerkungen);
            splitContainer.Size = new System.Drawing.Size(1148, 282);
            splitContainer.SplitterDistance = 540;
            splitContainer.TabIndex = 4;
            // 
            // groupBoxKundenkommentar
            // 
            groupBoxKundenkommentar.AutoSize = true;
            groupBoxKundenkommentar.Controls.Add(tableLayoutPanelKundenkommentar);
            groupBoxKundenkommentar.Dock = DockStyle.Fill;
            groupBoxKundenkommentar.Location = new System.Drawing.Point(0, 0);
            groupBoxKundenkommentar.Name = "Dx6psxyH2Qq";
            groupBoxKundenkommentar.Size = new System.Drawing.Size(540, 282);
            groupBoxKundenkommentar.TabIndex = 1;
            groupBoxKundenkommentar.TabStop = false;
            groupBoxKundenkommentar.Text = "Kundenkommentar";
            // 
            // tableLayoutPanelKundenkommentar
            // 
            tableLayoutPanelKundenkommentar.ColumnCount = 1;
            tableLayoutPanelKundenkommentar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelKundenkommentar.Controls.Add(textBoxSonstiges, 0, 0);
            tableLayoutPanelKundenkommentar.Controls.Add(tableLayoutPanelKundenkommentarButtons, 0, 1);
            tableLayoutPanelKundenkommentar.Dock = DockStyle.Fill;
            tableLayoutPanelKundenkommentar.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanelKundenkommentar.Name = "HospsVIpFJo";
            tableLayoutPanelKundenkommentar.RowCount = 2;
            tableLayoutPanelKundenkommentar.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelKundenkommentar.RowStyles.Add(new RowStyle());
            tableLayoutPanelKundenkommentar.Size = new System.Drawing.Size(534, 263);
            tableLayoutPanelKundenkommentar.TabIndex = 1;
            // 
            // textBoxSonstiges
            // 
            textBoxSonstiges.Dock = DockStyle.Fill;
            textBoxSonstiges.Location = new System.Drawing.Point(3, 3);
            textBoxSonstiges.Multiline = true;
            textBoxSonstiges.Name = "x2jpswWVSod";
            textBoxSonstiges.ReadOnly = true;
            textBoxSonstiges.ScrollBars = ScrollBars.Both;
            textBoxSonstiges.Size = new System.Drawing.Size(528, 222);
            textBoxSonstiges.TabIndex = 0;
            textBoxSonstiges.TextChanged += TextBoxSonstiges_TextChanged;
            // 
            // tableLayoutPanelKundenkommentarButtons
            // 
            tableLayoutPanelKundenkommentarButtons.AutoSize = true;
            tableLayoutPanelKundenkommentarButtons.ColumnCount = 2;
            tableLayoutPanelKundenkommentarButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelKundenkommentarButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelKundenkommentarButtons.Controls.Add(buttonKundenkommentarBearbeiten, 0, 0);
            tableLayoutPanelKundenkommentarButtons.Controls.Add(buttonKundenkommentarSpeichern, 1, 0);
            tableLayoutPanelKundenkommentarButtons.Location = new System.Drawing.Point(3, 231);
            tableLayoutPanelKundenkommentarButtons.Name = "rSapsXeBMqp";
            tableLayoutPanelKundenkommentarButtons.RowCount = 1;
            tableLayoutPanelKundenkommentarButtons.RowStyles.Add(new RowStyle());
            tableLayoutPanelKundenkommentarButtons.Size = new System.Drawing.Size(162, 29);
            tableLayoutPanelKundenkommentarButtons.TabIndex = 2;
            // 
            // buttonKundenkommentarBearbeiten
            // 
            buttonKundenkommentarBearbeiten.AutoSize = true;
            buttonKundenkommentarBearbeiten.Enabled = false;
            buttonKundenkommentarBearbeiten.Location = new System.Drawing.Point(3, 3);
            buttonKundenkommentarBearbeiten.Name = "DVMps62RvfA";
            buttonKundenkommentarBearbeiten.Size = new System.Drawing.Size(68, 23);
            buttonKundenkommentarBearbeiten.TabIndex = 1;
            buttonKundenkommentarBearbeiten.Text = "Bearbeiten";
            buttonKundenkommentarBearbeiten.UseVisualStyleBackColor = true;
            buttonKundenkommentarBearbeiten.Click += ButtonKundenkommentarBearbeiten_Click;
            // 
            // buttonKundenkommentarSpeichern
            // 
            buttonKundenkommentarSpeichern.Enabled = false;
            buttonKundenkommentarSpeichern.Location = new System.Drawing.Point(84, 3);
            buttonKundenkommentarSpeichern.Name = "zZKpsn1WgbR";
            buttonKundenkommentarSpeichern.Size = new System.Drawing.Size(75, 23);
            buttonKundenkommentarSpeichern.TabIndex = 2;
            buttonKundenkommentarSpeichern.Text = "Speichern";
            buttonKundenkommentarSpeichern.UseVisualStyleBackColor = true;
            // 
            // groupBoxAnmerkungen
            // 
            groupBoxAnmerkungen.AutoSize = true;
            groupBoxAnmerkungen.Controls.Add(tableLayoutPanelAnmerkungen);
            groupBoxAnmerkungen.Dock = DockStyle.Fill;
            groupBoxAnmerkungen.Location = new System.Drawing.Point(0, 0);
            groupBoxAnmerkungen.Name = "kZUpsRaj8sC";
            groupBoxAnmerkungen.Size = new System.Drawing.Size(604, 282);
            groupBoxAnmerkungen.TabIndex = 3;
            groupBoxAnmerkungen.TabStop = false;
            groupBoxAnmerkungen.Text = "Anmerkungen";
            // 
            // tableLayoutPanelAnmerkungen
            // 
            tableLayoutPanelAnmerkungen.ColumnCount = 1;
            tableLayoutPanelAnmerkungen.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelAnmerkungen.Controls.Add(textBoxAnmerkungen, 0, 0);
            tableLayoutPanelAnmerkungen.Controls.Add(tableLayoutPanelAnmerkungenButtons, 0, 1);
            tableLayoutPanelAnmerkungen.Dock = DockStyle.Fill;
            tableLayoutPanelAnmerkungen.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanelAnmerkungen.Name = "WD1psZyqIuw";
            tableLayoutPanelAnmerkungen.RowCount = 2;
            tableLayoutPanelAnmerkungen.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelAnmerkungen.RowStyles.Add(new RowStyle());
            tableLayoutPanelAnmerkungen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelAnmerkungen.Size = new System.Drawing.Size(598, 263);
            tableLayoutPanelAnmerkungen.TabIndex = 1;
            // 
            // textBoxAnmerkungen
            // 
            textBoxAnmerkungen.Dock = DockStyle.Fill;
            textBoxAnmerkungen.Location = new System.Drawing.Point(3, 3);
            textBoxAnmerkungen.Multiline = true;
            textBoxAnmerkungen.Name = "bP1psCcjKqE";
            textBoxAnmerkungen.ReadOnly = true;
            textBoxAnmerkungen.ScrollBars = ScrollBars.Both;
            textBoxAnmerkungen.Size = new System.Drawing.Size(592, 222);
            textBoxAnmerkungen.TabIndex = 0;
            textBoxAnmerkungen.TextChanged += TextBoxAnmerkungen_TextChanged;
            // 
            // tableLayoutPanelAnmerkungenButtons
            // 
            tableLayoutPanelAnmerkungenButtons.AutoSize = true;
            tableLayoutPanelAnmerkungenButtons.ColumnCount = 2;
            tableLayoutPanelAnmerkungenButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelAnmerkungenButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelAnmerkungenButtons.Controls.Add(buttonAnmerkungenBearbeiten, 0, 0);
            tableLayoutPanelAnmerkungenButtons.Controls.Add(buttonAnmerkungenSpeichern, 1, 0);
            tableLayoutPanelAnmerkungenButtons.Location = new System.Drawing.Point(3, 231);
            tableLayoutPanelAnmerkungenButtons.Name = "F5EpsjwI71t";
            tableLayoutPanelAnmerkungenButtons.RowCount = 1;
            tableLayoutPanelAnmerkungenButtons.RowStyles.Add(new RowStyle());
            tableLayoutPanelAnmerkungenButtons.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tableLayoutPanelAnmerkungenButtons.Size = new System.Drawing.Size(162, 29);
            tableLayoutPanelAnmerkungenButtons.TabIndex = 2;
            // 
            // buttonAnmerkungenBearbeiten
            // 
            buttonAnmerkungenBearbeiten.Enabled = false;
            buttonAnmerkungenBearbeiten.Location = new System.Drawing.Point(3, 3);
            buttonAnmerkungenBearbeiten.Name = "rN6psOy9ssq";
            buttonAnmerkungenBearbeiten.Size = new System.Drawing.Size(69, 23);
            buttonAnmerkungenBearbeiten.TabIndex = 1;
            buttonAnmerkungenBearbeiten.Text = "Bearbeiten";
            buttonAnmerkungenBearbeiten.UseVisualStyleBackColor = true;
            buttonAnmerkungenBearbeiten.Click += ButtonAnmerkungenBearbeiten_Click;
            // 
            // buttonAnmerkungenSpeichern
            // 
            buttonAnmerkungenSpeichern.Enabled = false;
            buttonAnmerkungenSpeichern.Location = new System.Drawing.Point(84, 3);
            buttonAnmerkungenSpeichern.Name = "Vdsps8PXhrF";
            buttonAnmerkungenSpeichern.Size = new System.Drawing.Size(75, 23);
            buttonAnmerkungenSpeichern.TabIndex = 2;
            buttonAnmerkungenSpeichern.Text = "Speichern";
            buttonAnmerkungenSpeichern.UseVisualStyleBackColor = true;
            // 
            // AbonnementHinweiseControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer);
            Name = "AbonnementHinweiseControl";
            Size = new System.Drawing.Size(1148, 282);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.Panel2.PerformLayout();
            ((ISupportInitialize) splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            groupBoxKundenkommentar.ResumeLayout(false);
            tableLayoutPanelKundenkommentar.ResumeLayout(false);
            tableLayoutPanelKundenkommentar.PerformLayout();
            tableLayoutPanelKundenkommentarButtons.ResumeLayout(false);
            tableLayoutPanelKundenkommentarButtons.PerformLayout();
            groupBoxAnmerkungen.ResumeLayout(false);
            tableLayoutPanelAnmerkungen.ResumeLayout(false);
            tableLayoutPanelAnmerkungen.PerformLayout();
            tableLayoutPanelAnmerkungenButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
