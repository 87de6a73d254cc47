/*
 * Builds Windows Forms editing controls for field values and picks the kind of control from each
 * field's FeldTypEnum. Most builders put the input into a TableLayoutPanel from
 * CreateTableLayoutPanel: with a caption the label sits in row 0 and the input in row 1, and
 * without one the input sits alone in row 0. Each input is tied to one of the field's FeldWertAs…
 * properties, either through a WinForms Binding or through SimpleObjectBinder. Every control that
 * sets a font gets the same font instance from this generator. The tooltip is created only when
 * the date check first needs it, and Dispose releases both the font and the tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;
using talteNor.Binding;
using privaNix;
using melveFen.Forms.HTMLEdit;
using Size = System.Drawing.Size;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    /// <summary>
    /// T is any reference type implementing IFeldValue. The builders read FeldTypEnum, FeldName,
    /// IsReadonly and FeldOptions from it, and they bind to FeldWertAs… properties by string name,
    /// so those names must exist on the runtime type of feld.
    /// </summary>
    public class ArtikelFeldContainerControlGenerator<T> : IDisposable, IControlGenerator<T>
        where T : class, IFeldValue
    {
        /// <summary>
        /// Fixed height, in pixels, of the panel that CreateTextControl builds; TextBlockWidth is
        /// its fixed width.
        /// </summary>
        protected const int TextBlockHeight = 90;
        protected const int TextBlockWidth = 300;

        /// <summary>
        /// Stays null until a date entry first fails validation; the FeldContainerToolTip getter
        /// below creates it on demand.
        /// </summary>
        private ToolTip feldContainerToolTip;
        /// <summary>
        /// One font instance that all generated controls share; Dispose releases it.
        /// </summary>
        protected readonly Font _globalFont;
        /// <summary>
        /// Outer margin for the containers: 3 px left, 0 top, 4 right, 5 bottom.
        /// </summary>
        private readonly Padding _tableLayoutPanelMargin;
        private ToolTip FeldContainerToolTip => feldContainerToolTip ??= CreateFeldToolTip();

        public ArtikelFeldContainerControlGenerator() {
            // Uses the system default font family at a fixed 8.25 pt, whatever size the default
            // font has.
            _globalFont = new Font(SystemFonts.DefaultFont.FontFamily, 8.25f);
            _tableLayoutPanelMargin = new Padding(3, 0, 4, 5);
        }

        /// <summary>
        /// Runs once, on the first read of FeldContainerToolTip, and applies the global settings
        /// from talteNor.NativeMethods to the new tooltip.
        /// </summary>
        private ToolTip CreateFeldToolTip() {
            ToolTip toolTip = new ToolTip();
            talteNor.NativeMethods.SetGlobalToolTipSettings(toolTip);
            return toolTip;
        }

        /// <summary>
        /// Erstellt ein least common denominator Element für die Shopartikeldetails eines Artikels.
        /// Anhand des Feldtyps wird das passende Element bzw. eine entsprechend passende Kombination aus
        /// Elementen erstellt.
        /// </summary>
        /// <param name="feld">IFeldValue von dem das Control erstellt werden soll.</param>
        /// <returns>Das exzellent designte Control.</returns>
        public Control GenerateNewControl(T feld, bool autoGenerateLabel = true)
        {
            // A null feld throws here. Any enum value without its own case falls to default, which
            // shares the Str branch and gets the rich text control. Double and Numeric both end in
            // CreateNumberControl. Currency, Blob and Hyperlink all end in the single-line text
            // box. As written, ComboFix gets the text box with a link label, and File gets the
            // culture list.
            switch (feld.FeldTypEnum)
            {
                case FeldTyp.Int:
                    return CreateIntControl(feld, autoGenerateLabel);
                case FeldTyp.Double:
                    return CreateNumberControl(feld, autoGenerateLabel);
                default:
                case FeldTyp.Str:
                    return CreateTextControl(feld, autoGenerateLabel);
                case FeldTyp.Check:
                    return CreateCheckControl(feld, autoGenerateLabel);
                case FeldTyp.Combo:
                    return CreateComboControl(feld, autoGenerateLabel);
                case FeldTyp.ComboFix:
                    return CreateExternalFileTextControl(feld, autoGenerateLabel);
                case FeldTyp.Blob:
                    return CreateBlobControl(feld, autoGenerateLabel);
                case FeldTyp.Hyperlink:
                    return CreateHyperlinkTextControl(feld, autoGenerateLabel);
                case FeldTyp.File:
                    return CreateComboCulture(feld, autoGenerateLabel);
                case FeldTyp.Numeric:
                    return CreateDoubleControl(feld, autoGenerateLabel);
                case FeldTyp.Currency:
                    return CreateCurrencyControl(feld, autoGenerateLabel);
                case FeldTyp.Date:
                    return CreateDateControl(feld, autoGenerateLabel);
            }
        }

        /// <summary>
        /// Date entry has two parts: a masked text box for typing and a 16 px wide DateTimePicker
        /// beside it. Both sit in a 100×27 FlowLayoutPanel, which is placed under the caption (or
        /// alone) and spanned over two columns.
        /// </summary>
        private Control CreateDateControl(T feld, bool autoGenerateLabel) {
            FlowLayoutPanel pan = new FlowLayoutPanel() { Margin = _tableLayoutPanelMargin, Size = new Size(100, 27) };
            // The mask takes exactly eight digits around two fixed dots. ValidatingType makes the
            // box try to parse the text as a DateTime when it validates and then raise
            // TypeValidationCompleted.
            MaskedTextBox dateTextBox= new MaskedTextBox() {
                                                    Font = _globalFont, Dock = DockStyle.Fill, Mask = "00.00.0000", ValidatingType = typeof (DateTime),
                                                    Margin = new Padding(0),
                                                    Size = new Size(65, 20),
                                                    TabIndex = 0, TabStop = true,  ReadOnly = feld.IsReadonly
                                                };
            // DataSourceUpdateMode.OnValidation writes the text back to FeldWertAsDateTimeString
            // only when the box validates, not on every keystroke, so a half-typed date never
            // reaches the field.
            dateTextBox.DataBindings.Add(new Binding("Text", feld, "FeldWertAsDateTimeString", true, DataSourceUpdateMode.OnValidation));
            dateTextBox.TypeValidationCompleted += (sender, args) => {
                // An empty box still yields its literal dots (e.g. ". ."). Removing the dots and
                // trimming turns that into an empty string, so an empty box never counts as an
                // error. Example: "31.02.2020" fails to parse, IsValidInput is false, and the
                // tooltip is shown.
                if (dateTextBox.Text.Replace(".","").Trim()!=String.Empty && !args.IsValidInput) {
                    FeldContainerToolTip.SetToolTip(sender as Control,$"Bitte ein gültiges Datum eingeben.");
                } else {
                    // Uses the null-conditional backing field, so valid input never creates a
                    // tooltip just to clear it.
                    feldContainerToolTip?.SetToolTip(sender as Control, null);
                }
            };

            // The picker only accepts dates from 1 Jan 1970 to 31 Dec 2100. Its 16 px width leaves
            // room for little beyond the drop-down button. It is disabled rather than read-only
            // when the field is read-only.
            DateTimePicker picker = new DateTimePicker() {
                                                    Font = _globalFont,
                                                    CustomFormat = CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern,
                                                    Format = DateTimePickerFormat.Short,
                                                    Margin = new Padding(0),
                                                    MaxDate = new DateTime(2100, 12, 31),
                                                    MinDate = new DateTime(1970, 1, 1),
                                                    Size = new Size(16, 20),
                                                    TabIndex = 0, TabStop = true, Enabled = !feld.IsReadonly
                                                };
            // The picker has no binding. Choosing a date writes the short date string into the
            // text box and also sets FeldWertAsDateTime directly, so the field updates without
            // waiting for the text box to validate.
            picker.ValueChanged += (object sender, EventArgs args) => {
                                      dateTextBox.Text = picker.Value.ToShortDateString();
                                      feld.FeldWertAsDateTime = picker.Value;
                                  };
            
            pan.Controls.Add(dateTextBox);
            pan.Controls.Add(picker);
            var layout = CreateTableLayoutPanel(feld, autoGenerateLabel);
            layout.Controls.Add(pan, 0, autoGenerateLabel ? 1 : 0);
            layout.SetColumnSpan(pan,2);
            return layout;
        }

        private Control CreateDoubleControl(T feld, bool autoGenerateLabel) => CreateNumberControl(feld, autoGenerateLabel);

        /// <summary>
        /// Erstellt ein passendes Control für ein Attributfeld vom Typ 'Text'.
        /// </summary>
        /// <param name="feld">IFeldValue von dem das Kontrol erstellt werden soll.</param>
        /// <returns>Ein passendes Kontrol für ein Attributfeld des Typ 'Text'.</returns>
        protected virtual Control CreateTextControl(T feld, bool autoGenerateLabel) {
            var contentLabel = CreateDescriptionLabel(feld);

            var contentTextBox = new RichTextBox {
                Font = _globalFont, Margin = new Padding(0), Dock = DockStyle.Fill, BorderStyle = BorderStyle.None,
                TabIndex = 0, TabStop = true, ReadOnly = feld.IsReadonly
            };

            // The RichTextBox has no border of its own; this FixedSingle panel around it draws the
            // frame.
            Panel boxPanel = new Panel {
                TabStop = false,
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                BorderStyle = BorderStyle.FixedSingle, Controls = { contentTextBox }
            };

            // All four link colour states use the same colour, so the link looks the same after it
            // has been clicked.
            LinkLabel openTextDialogLabel = new LinkLabel() {
                                                        AutoSize = true, TabStop = false, Font = _globalFont, Margin = new Padding(0), Text = "mehr ▼",
                                                        Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                                                        ForeColor = ColorTranslator.FromHtml("#4978ac"),
                                                        ActiveLinkColor = ColorTranslator.FromHtml("#4978ac"),
                                                        LinkColor = ColorTranslator.FromHtml("#4978ac"),
                                                        VisitedLinkColor = ColorTranslator.FromHtml("#4978ac")
                                                    };

            TableLayoutPanel contentTableLayoutPanel = new TableLayoutPanel {
                TabStop = false,
                Margin=_tableLayoutPanelMargin,
                ColumnCount = 2,
                RowCount = 2,
                Height = TextBlockHeight,
                Width = TextBlockWidth
            };

            // Column 0 takes the remaining width and column 1 sizes to the link. Row 0 sizes to
            // the caption or link, and row 1 gets the rest of the 90 px height.
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 80f));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize, 16f));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            // Read-only fields get no link, so the HTML editor cannot overwrite a read-only value.
            if (!feld.IsReadonly) {
                contentTableLayoutPanel.Controls.Add(openTextDialogLabel, 1, 0);
            }

            contentTableLayoutPanel.Controls.Add(boxPanel, 0, 1);
            if (autoGenerateLabel) {
                contentTableLayoutPanel.Controls.Add(contentLabel, 0, 0);
            }

            contentTableLayoutPanel.SetColumnSpan(boxPanel, 2);

            // OnPropertyChanged writes FeldWertAsString on every change of Text, including the one
            // made by the editor link.
            contentTextBox.DataBindings.Add(new Binding("Text", feld, "FeldWertAsString", true,
                DataSourceUpdateMode.OnPropertyChanged));


            // Opens the HTML editor with the current text and puts the body HTML it returns into
            // the box; the binding then pushes that into the field.
            openTextDialogLabel.Click += (sender, args) =>
                contentTextBox.Text = HtmlEditorSelector.ShowHtmlEditor(contentTextBox.Text, HtmlEditReturnType.BodyHtml);

            return contentTableLayoutPanel;
        }

        /// <summary>
        /// Uses no table layout: the caption is the check box's own text, or empty without a
        /// caption. The check box sits in an 18 px high panel with 3 px left padding.
        /// </summary>
        private Control CreateCheckControl(T feld, bool autoGenerateLabel) {
            CheckBox cb = new CheckBox() {
                                             Font = _globalFont, Margin = new Padding(0), Dock = DockStyle.Fill,
                                             Text = autoGenerateLabel ? feld.FeldName : string.Empty,
                                             CheckAlign = ContentAlignment.TopLeft, TextAlign = ContentAlignment.TopLeft,
                                             TabIndex = 0, TabStop = true, Enabled = !feld.IsReadonly
                                         };

            // Checked is tied to FeldWertAsBool and written back as soon as it changes.
            cb.DataBindings.Add(new Binding("Checked", feld, "FeldWertAsBool", true,
                DataSourceUpdateMode.OnPropertyChanged));

            Panel pan = new Panel() {
                                                Dock = DockStyle.Fill,
                                                Padding = new Padding(3, 0, 0, 0), Height = 18,
                                                Controls = { cb }
                                            };
            return pan;
        }

        /// <summary>
        /// Whole numbers from -999,999,999 to 999,999,999. ReadOnly on a NumericUpDown only blocks
        /// typing and the spin arrows still work, so the control is also disabled for read-only
        /// fields.
        /// </summary>
        private Control CreateIntControl(T feld, bool autoGenerateLabel) {
            NumericUpDown numeric = new NumericUpDown() {
                                                    Font = _globalFont,
                                                    Margin = new Padding(0),
                                                    Size = new Size(150, 25),
                                                    Maximum = 999999999,
                                                    Minimum = -999999999,
                                                    DecimalPlaces = 0,
                                                    TabIndex = 0, TabStop = true, ReadOnly = feld.IsReadonly, Enabled = !feld.IsReadonly
                                                };

            // Binds Value to FeldWertAsInt. Unlike the number control, this one is not spanned
            // over both columns.
            numeric.DataBindings.Add(new Binding("Value", feld, "FeldWertAsInt", true,
                DataSourceUpdateMode.OnPropertyChanged));

            TableLayoutPanel layout = CreateTableLayoutPanel(feld, autoGenerateLabel);
            layout.Controls.Add(numeric, 0, autoGenerateLabel ? 1 : 0);
            return layout;
        }

        /// <summary>
        /// Same range and read-only handling as the int control, but with four decimal places,
        /// bound to FeldWertAsDouble and spanned over both columns.
        /// </summary>
        private Control CreateNumberControl(T feld, bool autoGenerateLabel) {
            NumericUpDown numeric = new NumericUpDown() {
                                                      Font = _globalFont,
                                                      Margin = new Padding(0),
                                                      Size = new Size(150, 25),
                                                      Maximum = 999999999,
                                                      Minimum = -999999999,
                                                      DecimalPlaces = 4,
                                                      TabIndex = 0, TabStop = true, ReadOnly = feld.IsReadonly, Enabled = !feld.IsReadonly
                                                  };

            numeric.DataBindings.Add(new Binding("Value", feld, "FeldWertAsDouble", true,
                DataSourceUpdateMode.OnPropertyChanged));

            TableLayoutPanel layout = CreateTableLayoutPanel(feld, autoGenerateLabel);
            layout.Controls.Add(numeric, 0, autoGenerateLabel ? 1 : 0);
            layout.SetColumnSpan(numeric, 2);
            return layout;
        }

        /// <summary>
        /// Currency values are edited as plain text through FeldWertAsString, with no numeric
        /// control.
        /// </summary>
        private Control CreateCurrencyControl(T feld, bool autoGenerateLabel) {
            return CreateSingleLineTextControl(feld, autoGenerateLabel);
        }

        /// <summary>
        /// Erstellt ein Control für ein Attributfeld vom Typ 'Label'.
        /// </summary>
        /// <param name="feld">IFeldValue von dem das Kontrol erstellt werden soll.</param>
        /// <returns>Ein passendes Control für ein Attributfeld vom Typ 'Label'.</returns>
        protected Label CreateDescriptionLabel(T feld) {
            return new Label() {
                Font = _globalFont,
                Margin = new Padding(0),
                Anchor = AnchorStyles.Bottom|AnchorStyles.Left,
                AutoSize = true,
                Text = $"{feld.FeldName}:"
            };
        }

        /// <summary>
        /// Used for Currency, Blob and Hyperlink. It is a single-line text box bound to
        /// FeldWertAsString, placed in row 1 (row 0 without a caption) and spanned over both
        /// columns.
        /// </summary>
        private Control CreateSingleLineTextControl(T feld, bool autoGenerateLabel) {
            TextBox attributeFeldTextBox = new TextBox() {
                                                 Font = _globalFont, Margin = new Padding(0), Dock = DockStyle.Fill,
                                                 Multiline = false, TabIndex = 0,TabStop = true,  ReadOnly = feld.IsReadonly
                                             };
            attributeFeldTextBox.DataBindings.Add(new Binding("Text", feld, "FeldWertAsString", true,
                DataSourceUpdateMode.OnPropertyChanged));

            TableLayoutPanel layout = CreateTableLayoutPanel(feld, autoGenerateLabel);
            layout.Controls.Add(attributeFeldTextBox, 0, autoGenerateLabel ? 1 : 0);
            layout.SetColumnSpan(attributeFeldTextBox, 2);
            return layout;
        }

        /// <summary>
        /// Erstellt ein Textfeld mit einem Link zum Öffnen der verknüpften Datei.
        /// </summary>
        /// <param name="feld">Das Attributfeld für das dieses Control erstellt wird.</param>
        /// <returns>Ein Control mit Textfeld und Öffnen-Link.</returns>
        private Control CreateExternalFileTextControl(T feld, bool autoGenerateLabel) {
            TextBox attributeFeldTextBox = new TextBox() { Font = _globalFont, Margin = new Padding(0), Dock = DockStyle.Fill, Multiline = false, TabIndex = 0,TabStop = true, ReadOnly = feld.IsReadonly};
            attributeFeldTextBox.DataBindings.Add(new Binding("Text", feld, "FeldWertAsString", true,
                DataSourceUpdateMode.OnPropertyChanged));

            LinkLabel openFileLabel = new LinkLabel() {
                                                  AutoSize = true, TabStop = false, Font = _globalFont,
                                                  Margin = new Padding(0),
                                                  Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                                                  ForeColor = ColorTranslator.FromHtml("#4978ac"),
                                                  ActiveLinkColor = ColorTranslator.FromHtml("#4978ac"),
                                                  LinkColor = ColorTranslator.FromHtml("#4978ac"),
                                                  VisitedLinkColor = ColorTranslator.FromHtml("#4978ac")
                                              };
            openFileLabel.DataBindings.Add(new Binding("Text", feld, "FeldWertAsString", true,
                DataSourceUpdateMode.OnPropertyChanged));
            
            // The click handler reads the target from the label's own Text, not from feld.
            openFileLabel.Click += OpenFileLabelOnClick;

            TableLayoutPanel layout = CreateTableLayoutPanel(feld, autoGenerateLabel);
            // Row 1 and column 1 of row 0 are used here whether or not a caption was requested,
            // so the single-row layout is widened to two rows and two columns.
            if (!autoGenerateLabel) {
                layout.ColumnCount = 2;
                layout.RowCount = 2;
            }
            // The text box always goes to row 1 and the link label to row 0, column 1. With a
            // caption, row 0 holds the caption on the left and the link on the right.
            layout.Controls.Add(attributeFeldTextBox, 0, 1);
            layout.SetColumnSpan(attributeFeldTextBox, 2);
            layout.Controls.Add(openFileLabel, 1, 0);
            return layout;
        }

        /// <summary>
        /// Does nothing if the sender is not a LinkLabel or its text does not parse as a relative
        /// or absolute URI. Only Win32Exception from opening the link is caught and turned into an
        /// error message; any other exception propagates.
        /// </summary>
        private void OpenFileLabelOnClick(object sender, EventArgs e) {
            LinkLabel openFileLabel = sender as LinkLabel;
            if (openFileLabel != null && Uri.TryCreate(openFileLabel.Text, UriKind.RelativeOrAbsolute, out Uri link)) {
                try {
                    link.TryOpenUriWithDefaultBrowser();
                }
                catch (Win32Exception) {
                    cylatroMessageBox.ShowError("Die verknüpfte Datei konnte nicht geöffnet werden.","Fehler beim Öffnen der Datei.");}
            }
        }

        private Control CreateBlobControl(T feld, bool autoGenerateLabel) => CreateSingleLineTextControl(feld, autoGenerateLabel);

        private Control CreateHyperlinkTextControl(T feld, bool autoGenerateLabel) => CreateSingleLineTextControl(feld, autoGenerateLabel);

        /// <summary>
        /// Lists every culture that .NET knows, sorted by display name. Each entry shows the
        /// display name and the upper-cased two-letter ISO language name, e.g. "(Ländercode: DE)"
        /// for a culture whose code is "de". DropDownList limits the choice to these entries.
        /// </summary>
        private Control CreateComboCulture(T feld, bool autoGenerateLabel) {
            ComboBox comboCulture = new ComboBox() {
                                                        Font = _globalFont, Margin = new Padding(0),
                                                        Size = new Size(250, 25), Dock = DockStyle.Fill,
                                                        DropDownStyle = ComboBoxStyle.DropDownList,
                                                        TabIndex = 0, TabStop = true,
                                                    };
            CultureInfo.GetCultures(CultureTypes.AllCultures).OrderBy(c => c.DisplayName).ToList()
                .ForEach(cul =>
                             comboCulture.Items.Add(
                                 $"{cul.DisplayName}  (Ländercode: {cul.TwoLetterISOLanguageName.ToUpper()})"));
            // Width is 250 from Size at this point, so the drop-down is 250 px wide, or as wide as
            // the widest measured entry if that is wider (e.g. 320 px).
            comboCulture.DropDownWidth = Math.Max(comboCulture.Width > 0 ? comboCulture.Width : 50, GetMaxLength(comboCulture));

            SimpleObjectBinder<T> comboCultureBinder = new SimpleObjectBinder<T>(comboCulture, new ErrorProvider());
            // Links FeldWertAsString to the combo's Text, so the field stores the whole displayed
            // entry text, not a culture code.
            comboCultureBinder.Bind(() => feld.FeldWertAsString, () => comboCulture.Text, comboCulture);
            comboCultureBinder.DataSource = feld;
            // Read-only fields get a disabled combo, since a DropDownList combo has no read-only
            // mode.
            comboCulture.Enabled = !feld.IsReadonly;
            TableLayoutPanel layout = CreateTableLayoutPanel(feld, autoGenerateLabel);
            layout.Controls.Add(comboCulture, 0, autoGenerateLabel ? 1 : 0);
            layout.SetColumnSpan(comboCulture, 2);
            return layout;
        }

        /// <summary>
        /// Measures every item's text in the combo's font and takes the widest. The extra 50 makes
        /// an empty list give 50 instead of making Max throw on an empty sequence.
        /// </summary>
        private int GetMaxLength(ComboBox comboBox) => comboBox.Items.Cast<object>().Select(obj => TextRenderer.MeasureText(obj.ToString(), comboBox.Font).Width).Concat(new[]{50}).Max();

        /// <summary>
        /// Erstellt ein Control für ein Attributfeld vom Typ 'Kombo'.
        /// </summary>
        private Control CreateComboControl(T feld, bool autoGenerateLabel) {
            ComboBox comboSelection = new ComboBox() {
                                                          Font = _globalFont, Margin = new Padding(0),
                                                          Size = new Size(195, 25), Dock = DockStyle.Fill,
                                                          DropDownStyle = ComboBoxStyle.DropDownList,
                                                          TabIndex = 0, TabStop =true
                                                          
                                                      };
            comboSelection.Items.Add("-");
            feld.FeldOptions.ForEach(item => comboSelection.Items.Add(item));
            // Same width rule as the culture combo, starting from the 195 px set in Size.
            comboSelection.DropDownWidth = Math.Max(comboSelection.Width > 0 ? comboSelection.Width : 50, GetMaxLength(comboSelection));
            SimpleObjectBinder<T> comboSelectionBinder = new SimpleObjectBinder<T>(comboSelection, new ErrorProvider());
            comboSelectionBinder.Bind(() => feld.FeldWertAsString, () => comboSelection.Text, comboSelection);
            comboSelectionBinder.DataSource = feld;
            comboSelection.Enabled = !feld.IsReadonly;
            TableLayoutPanel layout = CreateTableLayoutPanel(feld, autoGenerateLabel);
            layout.Controls.Add(comboSelection, 0, autoGenerateLabel ? 1 : 0);
            layout.SetColumnSpan(comboSelection, 2);
            return layout;
        }

        /// <summary>
        /// Erstellt ein TableLayoutPanel, das als Behälter für ein einzelnes Attributfeld dient. Anhand der übergebenen
        /// Parameter hat es 1 oder 2 Zeilen für Description und Input-Control.
        /// </summary>
        /// <param name="feld">FeldValue für das das TableLayoutPanel erstellt wird.</param>
        /// <param name="autoGenerateLabel">Bei true mit zusätzlicher Zeile für die Feldbezeichnung.</param>
        /// <returns>Das passende TableLayoutPanel-Control für die Attributfelder einer Shopartikelvariation.</returns>
        private TableLayoutPanel CreateTableLayoutPanel(T feld, bool autoGenerateLabel) {
            if (autoGenerateLabel) {
                Label contentLabel = CreateDescriptionLabel(feld);
                return new TableLayoutPanel() {
                                                        Margin = _tableLayoutPanelMargin,
                                                        AutoSize = true,
                                                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                                                        ColumnCount = 2, RowCount = 2,
                                                        Height = 50,
                                                        ColumnStyles =
                                                            {
                                                         new ColumnStyle(SizeType.AutoSize, 100f),
                                                         new ColumnStyle(SizeType.AutoSize, 100f)
                                                            },
                                                        RowStyles = {
                                                         new RowStyle(SizeType.AutoSize, 16f),
                                                         new RowStyle(SizeType.Percent, 100f)
                                                            },
                                                        Controls = { { contentLabel, 0, 0 } }
                                              };
            }

            return new TableLayoutPanel() {
                                              Margin = _tableLayoutPanelMargin,
                                              AutoSize = true,
                                              AutoSizeMode = AutoSizeMode.GrowAndShrink,
                                              ColumnCount = 1, RowCount = 1,
                                              Height = 25,
                                              ColumnStyles =
                                              {
                                                         new ColumnStyle(SizeType.Percent, 100f)
                                              },
                                              RowStyles = {
                                                         new RowStyle(SizeType.AutoSize, 16f)
                                              }
                                          };
        }

        /// <summary>
        /// Erstellt die Controls für die IFeldValues.
        /// </summary>
        /// <param name="felder">IFeldValues von denen die Controls erstellt werden sollen.</param>
        /// <returns>Eine passende Control-Liste für eine Shopartikelvariation.</returns>
        public List<Control> GenerateNewControls(IEnumerable<T> felder, bool autoGenerateLabel = true) {
            // ToList enumerates the input exactly once before any control is built. The result
            // holds one control per field in input order, and an empty input gives an empty list.
            return new List<Control>(felder.ToList().Select(feld => GenerateNewControl(feld, autoGenerateLabel)));
        }

        /// <summary>Dispose.</summary>
        public void Dispose() {
            // Releases the font that every generated control uses, and the tooltip only if one was
            // ever created.
            _globalFont?.Dispose();
            feldContainerToolTip?.Dispose();
        }

    }
}
