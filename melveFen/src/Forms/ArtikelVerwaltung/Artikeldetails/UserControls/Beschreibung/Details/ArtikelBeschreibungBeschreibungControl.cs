/*
 * Lets a user edit an article's short and long description in two watermarked text boxes bound to
 * an IArtikelBeschreibungVm view model through a SimpleObjectBinder. Setting DataSource moves the
 * PropertyChanged subscription to the new model, copies its watermarks into the boxes and runs the
 * empty-text checks. Later model changes refresh the watermark and re-run the check for the field
 * they touch. Every text change updates a character-count label, and leaving the long box on the
 * listed Amazon platforms warns when the text looks like HTML. The two HTML editor buttons only
 * fire public actions, and whoever subscribes does the editing.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung.Details
{
    using System;
    using System.ComponentModel;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using talteNor.Actions;
    using talteNor.Binding;
    using privaNix;
    using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen;
    using prireTec.classes.solsaTec;
    using CYLATRO.Wawi.Contracts;
    using Resources;

    /// <summary>
    /// Represents <see cref="ArtikelBeschreibungBeschreibungControl"/>.
    /// </summary>
    public class ArtikelBeschreibungBeschreibungControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// The simple action html edit description.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public readonly SimpleAction ActionHtmlEditDescription = new SimpleAction();

        /// <summary>
        /// The simple action html edit short description.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public readonly ElementAction<IArtikelBeschreibungVm> ActionHtmlEditShortDescription = new ElementAction<IArtikelBeschreibungVm>();
        /// <summary>
        /// Created only outside design mode; DataSource and the bindings use it, so they depend on
        /// the constructor having taken that branch.
        /// </summary>
        private readonly SimpleObjectBinder<IArtikelBeschreibungVm> BindingSource;
        /// <summary>
        /// Holds the lazily built IsHtmlRegEx instance, so the compiled pattern is built once per
        /// control.
        /// </summary>
        private Regex isHtml;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpmain;
        private System.Windows.Forms.Button btnHtmlEditKurzBeschreibung;
        private Label lblKurzbeschreibungAnzahlZeichen;
        private Label lblBeschreibungAnzahlZeichen;
        private System.Windows.Forms.Button btnHtmlEditBeschreibung;
        private ArtikelBeschreibungTextBox tbBeschreibung;
        private ArtikelBeschreibungTextBox tbKurzBeschreibung;
        private System.Windows.Forms.BindingSource bsIArtikelBeschreibung;
        /// <summary>
        /// Handed to the binder, which reports its errors through it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider ep;
        /// <summary>
        /// Marks the short-description label when both the short text and its watermark are empty.
        /// </summary>
        private System.Windows.Forms.ErrorProvider epwm;
        /// <summary>
        /// Used by ValidateLongDescription to mark the long-description label when both the long
        /// text and its watermark are empty.
        /// </summary>
        private System.Windows.Forms.ErrorProvider epTooLong;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArtikelBeschreibungBeschreibungControl"/> class.
        /// </summary>
        public ArtikelBeschreibungBeschreibungControl()
        {
            // Must run first because the binder, the bindings and the localization calls below all
            // touch controls and error providers it creates.
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                this.BindingSource = new SimpleObjectBinder<IArtikelBeschreibungVm>(this, this.ep);
                this.ApplyBindings();
            }

            // Runs in design mode too; it only sets button captions and the count labels, so it
            // needs no data source.
            this.InitializeLocalizations();
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IArtikelBeschreibungVm DataSource
        {
            get => this.BindingSource.DataSource;
            set
            {
                if (this.BindingSource.DataSource != null)
                {
                    // Detaches from the outgoing model so it stops driving this control once
                    // replaced.
                    this.BindingSource.DataSource.PropertyChanged -= this.BindingSource_PropertyChanged;
                }

                this.BindingSource.DataSource = value;
                // A null source only clears the binder and the subscription. The watermarks and the
                // empty-text warnings keep whatever the previous source left.
                if (value == null)
                {
                    return;
                }

                // Removing before adding leaves exactly one handler, even when the same model is
                // assigned again.
                this.BindingSource.DataSource.PropertyChanged -= this.BindingSource_PropertyChanged;
                this.BindingSource.DataSource.PropertyChanged += this.BindingSource_PropertyChanged;
                this.tbBeschreibung.WaterMarkText = value.BeschreibungWaterMark;
                this.tbKurzBeschreibung.WaterMarkText = value.KurzbeschreibungWaterMark;
                // Both checks read the new model's watermarks, which is why they come after the
                // null return.
                this.ValidateLongDescription();
                this.ValidateShortDescription();
            }
        }

        /// <summary>
        /// Gets or sets the beschreibung.
        /// </summary>
        private string Beschreibung
        {
            // Wraps the box text; ApplyBindings uses this property as the binding target, so a
            // write through the setter also refreshes the watermark.
            get => this.tbBeschreibung.Text;
            set
            {
                this.tbBeschreibung.Text = value;
                this.OnBeschreibungChanged();
            }
        }

        /// <summary>
        /// Gets or sets the kurz beschreibung.
        /// </summary>
        private string KurzBeschreibung
        {
            get => this.tbKurzBeschreibung.Text;
            set
            {
                this.tbKurzBeschreibung.Text = value;
                this.OnKurzBeschreibungChanged();
            }
        }

        /// <summary>
        /// Gets the is html reg ex.
        /// </summary>
        private Regex IsHtmlRegEx
        {
            get
            {
                if (this.isHtml == null)
                {
                    // Needs a '>' and a later '<', optional '/', word characters and a closing
                    // '>'. Tracing "<b>x</b>": "\<*" takes "<", ".*" takes "b", "\>" takes ">",
                    // ".+" takes "x", then "</b>" closes it, so it matches; plain "hello" has no
                    // '>' and fails.
                    this.isHtml = new Regex("^\\w*\\<*.*\\>.+\\<\\/*\\w*\\>\\w*", RegexOptions.Compiled);
                }

                return this.isHtml;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is amazon plattform.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is amazon plattform; otherwise, <c>false</c>.
        /// </value>
        private bool IsAmazonPlattform
        {
            get
            {
                // A null model, a null AusgabeWeg or a key of zero or less yields false without
                // casting.
                if (this.DataSource != null && this.DataSource.AusgabeWeg != null && this.DataSource.AusgabeWeg.Pk > 0)
                {
                    // The key is read as a platform type; the ten listed values count as Amazon,
                    // and every other value, including undefined ones, falls to default.
                    switch ((cylatroPlattform.PlattformTyp)this.DataSource.AusgabeWeg.Pk)
                    {
                        case cylatroPlattform.PlattformTyp.AmazonFba:
                        case cylatroPlattform.PlattformTyp.AmazonFbaKErlaubt:
                        case cylatroPlattform.PlattformTyp.AmazonFmReusedKErlaubt:
                        case cylatroPlattform.PlattformTyp.AmazonFmReused2KErlaubt:
                        case cylatroPlattform.PlattformTyp.AmazonFmUsedKErlaubt:
                        case cylatroPlattform.PlattformTyp.AmazonFmUsed2KErlaubt:
                        case cylatroPlattform.PlattformTyp.AmazonFmRefurbKErlaubt:
                        case cylatroPlattform.PlattformTyp.AmazonFmRefurb2KErlaubt:
                        case cylatroPlattform.PlattformTyp.AmazonFmCollectibleKErlaubt:
                        case cylatroPlattform.PlattformTyp.AmazonFmCollectible2KErlaubt:
                            return true;
                        default:
                            return false;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Vanishes the html buttons.
        /// </summary>
        public void VanishHTMLButtons()
        {
            // The rows holding the buttons have absolute 30-pixel heights, so hiding them leaves
            // the space in place.
            this.btnHtmlEditBeschreibung.Visible = false;
            this.btnHtmlEditKurzBeschreibung.Visible = false;
        }

        /// <summary>
        /// Uns the vanish html buttons.
        /// </summary>
        public void UnVanishHTMLButtons()
        {
            this.btnHtmlEditBeschreibung.Visible = true;
            this.btnHtmlEditKurzBeschreibung.Visible = true;
        }

        /// <summary>
        /// Bindings the source property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void BindingSource_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A watermark change first refreshes the box's watermark. For example, if
            // KurzbeschreibungWaterMark becomes empty while the short text is empty, the watermark
            // clears here and the check below then sets the warning on epwm.
            if (e.PropertyName.Equals(nameof(IArtikelBeschreibungVm.KurzbeschreibungWaterMark)))
            {
                this.OnKurzBeschreibungChanged();
            }
            else if (e.PropertyName.Equals(nameof(IArtikelBeschreibungVm.BeschreibungWaterMark)))
            {
                this.OnBeschreibungChanged();
            }

            // Text and watermark changes both re-run the check, since the warning depends on the
            // two together.
            if (e.PropertyName.Equals(nameof(IArtikelBeschreibungVm.KurzBeschreibung)) ||
                e.PropertyName.Equals(nameof(IArtikelBeschreibungVm.KurzbeschreibungWaterMark)))
            {
                this.ValidateShortDescription();
            }
            else if (e.PropertyName.Equals(nameof(IArtikelBeschreibungVm.Beschreibung)) ||
                     e.PropertyName.Equals(nameof(IArtikelBeschreibungVm.BeschreibungWaterMark)))
            {
                this.ValidateLongDescription();
            }
        }

        /// <summary>
        /// Validates the long description.
        /// </summary>
        private void ValidateLongDescription()
        {
            // The warning shows only when both the text and the watermark are empty; a watermark
            // alone counts as content. DataSource is dereferenced unchecked, and both callers only
            // reach here with a non-null model.
            if (string.IsNullOrEmpty(this.Beschreibung) &&
                string.IsNullOrEmpty(this.DataSource.BeschreibungWaterMark))
            {
                this.epTooLong.SetError(this.lblBeschreibungAnzahlZeichen, Artikeldetails.TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_GelbesAusrufezeichen_Tooltip);
            }
            else
            {
                // Clear removes every error from this provider, which is only ever set on this one
                // label.
                this.epTooLong.Clear();
            }
        }

        /// <summary>
        /// Validates the short description.
        /// </summary>
        private void ValidateShortDescription()
        {
            if (string.IsNullOrEmpty(this.KurzBeschreibung) &&
                string.IsNullOrEmpty(this.DataSource.KurzbeschreibungWaterMark))
            {
                // Same rule as the long description, using epwm and the short-description label.
                this.epwm.SetError(this.lblKurzbeschreibungAnzahlZeichen, Artikeldetails.TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_GelbesAusrufezeichen_Tooltip);
            }
            else
            {
                this.epwm.Clear();
            }
        }

        /// <summary>
        /// Called when beschreibung changed.
        /// </summary>
        private void OnBeschreibungChanged()
        {
            // A null model gives an empty watermark rather than keeping the old one.
            this.tbBeschreibung.WaterMarkText = this.DataSource != null ? this.DataSource.BeschreibungWaterMark : string.Empty;
        }

        /// <summary>
        /// Called when kurz beschreibung changed.
        /// </summary>
        private void OnKurzBeschreibungChanged()
        {
            this.tbKurzBeschreibung.WaterMarkText = this.DataSource != null ? this.DataSource.KurzbeschreibungWaterMark : string.Empty;
        }

        /// <summary>
        /// Handles the Click event of the btnHTMLEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnHTMLEditor_Click(object sender, EventArgs e)
        {
            // Only raises the action; the control itself opens no editor.
            this.ActionHtmlEditDescription.Fire();
        }

        /// <summary>
        /// Handles the Click event of the btnHTMLEditorKBeschreibung control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnHTMLEditorKBeschreibung_Click(object sender, EventArgs e)
        {
            this.ActionHtmlEditShortDescription.Fire();
        }

        /// <summary>
        /// Applies the bindings.
        /// </summary>
        private void ApplyBindings()
        {
            // Pairs each model property with the private wrapper property and its text box.
            this.BindingSource.Bind(() => this.DataSource.Beschreibung, () => this.Beschreibung, this.tbBeschreibung);
            this.BindingSource.Bind(() => this.DataSource.KurzBeschreibung, () => this.KurzBeschreibung, this.tbKurzBeschreibung);
        }

        /// <summary>
        /// Handles the TextChanged event of the tbKurzBeschreibung control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TbKurzBeschreibung_TextChanged(object sender, EventArgs e)
        {
            // Keeps the count label in step with every text change, whether typed or set through
            // binding.
            this.SetValueKurzbeschreibungAnzahlZeichen();
        }
        
        /// <summary>
        /// Handles the TextChanged event of the tbBeschreibung control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TbBeschreibung_TextChanged(object sender, EventArgs e)
        {
            this.SetValueBeschreibungAnzahlZeichen();
        }

        /// <summary>
        /// Handles the Validating event of the tbBeschreibung control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void TbBeschreibung_Validating(object sender, CancelEventArgs e)
        {
            // Whitespace-only text skips the regex. The message is informational only, because
            // e.Cancel is never set, so focus still leaves and the text is kept.
            if (!string.IsNullOrWhiteSpace(this.tbBeschreibung.Text) &&
                this.DataSource != null &&
                this.IsAmazonPlattform &&
                this.IsHtmlRegEx.IsMatch(this.tbBeschreibung.Text))
            {
                // Shown only on the Amazon platforms listed in IsAmazonPlattform.
                cylatroMessageBox.ShowUserMessageBox(Artikeldetails.TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_HTMLInhalt_FalscheZeichen,String.Empty,"");
            }
        }

        /// <summary>
        /// Initializes the localizations.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.btnHtmlEditKurzBeschreibung.Text = Artikeldetails.TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_ButtonHTMLEditor;
            this.btnHtmlEditBeschreibung.Text = Artikeldetails.TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_ButtonHTMLEditor;
            // The boxes are still empty at construction, so both labels start with a count of 0
            // formatted through the resource text.
            this.SetValueBeschreibungAnzahlZeichen();
            this.SetValueKurzbeschreibungAnzahlZeichen();
        }

        /// <summary>
        /// Sets the value beschreibung anzahl zeichen.
        /// </summary>
        private void SetValueBeschreibungAnzahlZeichen()
        {
            // Length counts UTF-16 characters, including line breaks, so "ab" followed by a CR/LF
            // pair counts 4. The box's MaxLength of 100000 caps what can be typed.
            this.lblBeschreibungAnzahlZeichen.Text = string.Format(Artikeldetails.TabBeschreibung_GruppeRechts_TabBeschreibung_Beschreibung_Label, this.tbBeschreibung.Text.Length);
        }

        /// <summary>
        /// Sets the value kurzbeschreibung anzahl zeichen.
        /// </summary>
        private void SetValueKurzbeschreibungAnzahlZeichen()
        {
            // The short box is capped at 4255 characters by MaxLength in InitializeComponent.
            this.lblKurzbeschreibungAnzahlZeichen.Text = string.Format(Artikeldetails.TabBeschreibung_GruppeRechts_TabBeschreibung_Kurzbeschreibung_Label, this.tbKurzBeschreibung.Text.Length);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns bsIArtikelBeschreibung and the three error providers, so they are
            // disposed with this control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The nine rows are, top to bottom: short label 20, short box 150, spacer 5, button 30,
        /// spacer 5, long label 20, long box taking the rest, spacer 5, button 30. The boxes also
        /// carry Text bindings to bsIArtikelBeschreibung, whose DataSource here is only a type, so
        /// those bindings hold no object set by this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelBeschreibungBeschreibungControl));
            this.tlpmain = new System.Windows.Forms.TableLayoutPanel();
            this.btnHtmlEditKurzBeschreibung = new System.Windows.Forms.Button();
            this.lblKurzbeschreibungAnzahlZeichen = new System.Windows.Forms.Label();
            this.lblBeschreibungAnzahlZeichen = new System.Windows.Forms.Label();
            this.btnHtmlEditBeschreibung = new System.Windows.Forms.Button();
            this.tbKurzBeschreibung = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung.Details.ArtikelBeschreibungTextBox();
            this.bsIArtikelBeschreibung = new System.Windows.Forms.BindingSource(this.components);
            this.tbBeschreibung = new melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung.Details.ArtikelBeschreibungTextBox();
            this.ep = new System.Windows.Forms.ErrorProvider(this.components);
            this.epwm = new System.Windows.Forms.ErrorProvider(this.components);
            this.epTooLong = new System.Windows.Forms.ErrorProvider(this.components);
            this.tlpmain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsIArtikelBeschreibung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epwm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epTooLong)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpmain
            // 
            this.tlpmain.ColumnCount = 2;
            this.tlpmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpmain.Controls.Add(this.btnHtmlEditKurzBeschreibung, 0, 3);
            this.tlpmain.Controls.Add(this.lblKurzbeschreibungAnzahlZeichen, 0, 0);
            this.tlpmain.Controls.Add(this.lblBeschreibungAnzahlZeichen, 0, 5);
            this.tlpmain.Controls.Add(this.btnHtmlEditBeschreibung, 0, 8);
            this.tlpmain.Controls.Add(this.tbKurzBeschreibung, 0, 1);
            this.tlpmain.Controls.Add(this.tbBeschreibung, 0, 6);
            this.tlpmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpmain.Location = new System.Drawing.Point(0, 0);
            this.tlpmain.Name = "tlpmain";
            this.tlpmain.RowCount = 9;
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpmain.Size = new System.Drawing.Size(916, 421);
            this.tlpmain.TabIndex = 0;
            // 
            // btnHtmlEditKurzBeschreibung
            // 
            this.btnHtmlEditKurzBeschreibung.AutoSize = true;
            this.btnHtmlEditKurzBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHtmlEditKurzBeschreibung.Location = new System.Drawing.Point(3, 178);
            this.btnHtmlEditKurzBeschreibung.Name = "btnHtmlEditKurzBeschreibung";
            this.btnHtmlEditKurzBeschreibung.Size = new System.Drawing.Size(132, 24);
            this.btnHtmlEditKurzBeschreibung.TabIndex = 1;
            this.btnHtmlEditKurzBeschreibung.Text = "HTML-Editor";
            this.btnHtmlEditKurzBeschreibung.UseVisualStyleBackColor = true;
            this.btnHtmlEditKurzBeschreibung.Click += new System.EventHandler(this.btnHTMLEditorKBeschreibung_Click);
            // 
            // lblKurzbeschreibungAnzahlZeichen
            // 
            this.lblKurzbeschreibungAnzahlZeichen.AutoSize = true;
            this.lblKurzbeschreibungAnzahlZeichen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKurzbeschreibungAnzahlZeichen.Location = new System.Drawing.Point(3, 0);
            this.lblKurzbeschreibungAnzahlZeichen.Name = "lblKurzbeschreibungAnzahlZeichen";
            this.lblKurzbeschreibungAnzahlZeichen.Size = new System.Drawing.Size(132, 20);
            this.lblKurzbeschreibungAnzahlZeichen.TabIndex = 2;
            this.lblKurzbeschreibungAnzahlZeichen.Text = "Kurzbeschreibung (0)";
            this.lblKurzbeschreibungAnzahlZeichen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBeschreibungAnzahlZeichen
            // 
            this.lblBeschreibungAnzahlZeichen.AutoSize = true;
            this.lblBeschreibungAnzahlZeichen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBeschreibungAnzahlZeichen.Location = new System.Drawing.Point(3, 210);
            this.lblBeschreibungAnzahlZeichen.Name = "lblBeschreibungAnzahlZeichen";
            this.lblBeschreibungAnzahlZeichen.Size = new System.Drawing.Size(132, 20);
            this.lblBeschreibungAnzahlZeichen.TabIndex = 3;
            this.lblBeschreibungAnzahlZeichen.Text = "Beschreibung (0)";
            this.lblBeschreibungAnzahlZeichen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnHtmlEditBeschreibung
            // 
            this.btnHtmlEditBeschreibung.AutoSize = true;
            this.btnHtmlEditBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHtmlEditBeschreibung.Location = new System.Drawing.Point(3, 394);
            this.btnHtmlEditBeschreibung.Name = "btnHtmlEditBeschreibung";
            this.btnHtmlEditBeschreibung.Size = new System.Drawing.Size(132, 24);
            this.btnHtmlEditBeschreibung.TabIndex = 3;
            this.btnHtmlEditBeschreibung.Text = "HTML-Editor";
            this.btnHtmlEditBeschreibung.UseVisualStyleBackColor = true;
            this.btnHtmlEditBeschreibung.Click += new System.EventHandler(this.btnHTMLEditor_Click);
            // 
            // tbKurzBeschreibung
            // 
            this.tlpmain.SetColumnSpan(this.tbKurzBeschreibung, 2);
            this.tbKurzBeschreibung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIArtikelBeschreibung, "KurzBeschreibung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbKurzBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbKurzBeschreibung.Location = new System.Drawing.Point(3, 23);
            this.tbKurzBeschreibung.MaxLength = 4255;
            this.tbKurzBeschreibung.Multiline = true;
            this.tbKurzBeschreibung.MultiLineMode = true;
            this.tbKurzBeschreibung.Name = "tbKurzBeschreibung";
            this.tbKurzBeschreibung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbKurzBeschreibung.Size = new System.Drawing.Size(910, 144);
            this.tbKurzBeschreibung.TabIndex = 0;
            this.tbKurzBeschreibung.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbKurzBeschreibung.TextChanged += new System.EventHandler(this.TbKurzBeschreibung_TextChanged);
            // 
            // bsIArtikelBeschreibung
            // 
            this.bsIArtikelBeschreibung.DataSource = typeof(prireTec.classes.Models.Artikeldetails.ArtikeDetaillBeschreibung.ArtikelBeschreibung);
            // 
            // tbBeschreibung
            // 
            this.tlpmain.SetColumnSpan(this.tbBeschreibung, 2);
            this.tbBeschreibung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsIArtikelBeschreibung, "Beschreibung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBeschreibung.Location = new System.Drawing.Point(3, 233);
            this.tbBeschreibung.MaxLength = 100000;
            this.tbBeschreibung.Multiline = true;
            this.tbBeschreibung.MultiLineMode = true;
            this.tbBeschreibung.Name = "tbBeschreibung";
            this.tbBeschreibung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbBeschreibung.Size = new System.Drawing.Size(910, 150);
            this.tbBeschreibung.TabIndex = 2;
            this.tbBeschreibung.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbBeschreibung.TextChanged += new System.EventHandler(this.TbBeschreibung_TextChanged);
            this.tbBeschreibung.Validating += new System.ComponentModel.CancelEventHandler(this.TbBeschreibung_Validating);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            // 
            // epwm
            // 
            this.epwm.ContainerControl = this;
            this.epwm.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.epwm.Icon = ((System.Drawing.Icon)(resources.GetObject("epwm.Icon")));
            // 
            // epTooLong
            // 
            this.epTooLong.ContainerControl = this;
            this.epTooLong.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.epTooLong.Icon = ((System.Drawing.Icon)(resources.GetObject("epTooLong.Icon")));
            // 
            // ArtikelBeschreibungBeschreibungControl
            // 
            this.Controls.Add(this.tlpmain);
            this.Name = "ArtikelBeschreibungBeschreibungControl";
            this.Size = new System.Drawing.Size(916, 421);
            this.tlpmain.ResumeLayout(false);
            this.tlpmain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsIArtikelBeschreibung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epwm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epTooLong)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
